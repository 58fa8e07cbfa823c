using System;
using System.Collections.Generic;

namespace Obrotro.GroupPolicy.Schema
{
    /// <summary>
    /// View model of <see cref="SimpleMultilineStringEdit"/>: the setting's text, or its list of
    /// strings shown one per line (empty lines are dropped).
    /// </summary>
    public class SimpleMultilineStringViewModel : SettingViewModel
    {
        public SimpleMultilineStringViewModel(object dataObject)
            : base(dataObject)
        {
        }

        public string Value
        {
            get
            {
                var values = ParameterValue as ICollection<string>;
                return values != null ? string.Join(Environment.NewLine, values) : (string)ParameterValue;
            }
            set
            {
                var values = ParameterValue as ICollection<string>;
                if (values == null)
                {
                    ParameterValue = value;
                    return;
                }

                values.Clear();
                foreach (var line in (value ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries))
                    values.Add(line);
                Enable();
            }
        }
    }
}
