/*
 * Holds a file name and its text content as values in the inherited property bag, whose change
 * notifications ObjectWithPropertyBag forwards as PropertyChanged.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using Obrotro.Console.Common;
using System;

namespace Obrotro.Console.Common
{
    public class FileNameAndContentModel : ModelBase, ICloneable
    {
        public FileNameAndContentModel(string fileName, string content)
        {
            this.FileName = fileName;
            this.Content = content;
        }

        public string FileName
        {
            [DebuggerStepThrough]
            get { return this.PropertyBag.Get(() => FileName); }
            set { this.PropertyBag.Set(() => FileName, value); }
        }

        public string Content
        {
            [DebuggerStepThrough]
            get { return this.PropertyBag.Get(() => Content); }
            set { this.PropertyBag.Set(() => Content, value); }
        }

        public object Clone()
        {
            // The copy gets its own property bag and no PropertyChanged subscribers, so handlers
            // on the original do not see changes made to the copy.
            return this.CloneObjectWithPropertyBag();
        }
    }
}
