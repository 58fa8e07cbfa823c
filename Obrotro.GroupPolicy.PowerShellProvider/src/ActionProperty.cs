/*
 * Exposes a value as a PowerShell property whose reads and writes go through delegates rather than
 * a stored value. The delegates are either passed in directly or bound to a PropertyDescriptor on
 * one item. A null setter makes the property read-only: IsSettable reports false and assigning
 * Value throws. Copy shares the same delegates, so a copy still reads and writes the same
 * underlying item.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Management.Automation;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    public class ActionProperty<T> : PSNoteProperty
    {
        Func<T> _getter;
        Action<T> _setter;

        public ActionProperty(string name, Func<T> getter, Action<T> setter)
            : base(name, null)
        {
            _getter = getter;
            _setter = setter;
        }

        public ActionProperty(PropertyDescriptor descriptor, object item)
            : base(descriptor.Name, null)
        {
            // The cast to T throws if the descriptor yields a value of another type, and the
            // setter stays null for read-only descriptors.
            _getter = () => (T) descriptor.GetValue(item);
            if (!descriptor.IsReadOnly)
                _setter = (T o) => descriptor.SetValue(item, o);
        }

        public override object Value
        {
            get { return _getter(); }
            set
            {
                if (_setter == null) throw new InvalidOperationException();
                // The assigned object is converted to T with Utilities.Convert before it reaches
                // the setter.
                _setter(Utilities.Convert<T>(value));
            }
        }

        public override string TypeNameOfValue { get { return typeof(T).FullName; } }
        public override bool IsGettable { get { return _getter != null; } }
        public override bool IsSettable { get { return _setter != null; } }
        public override PSMemberTypes MemberType { get { return PSMemberTypes.CodeProperty; } }

        public override PSMemberInfo Copy()
        {
            return new ActionProperty<T>(Name, _getter, _setter);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(TypeNameOfValue);
            builder.Append(" ");
            builder.Append(Name);
            builder.Append("=");
            // Reading Value here runs the getter, so the text reflects the item's current value,
            // as in "System.Int32 Count=5".
            builder.Append(Value);
            return builder.ToString();
        }
    }
}
