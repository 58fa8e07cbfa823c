/*
 * Both constructors give the binding the same setup: setter exceptions become validation errors,
 * and those errors raise Validation.Error on the target.
 */
using System.Windows.Data;

namespace Obrotro.GroupPolicy.Management.StudioUI.FilterEditors
{
    public class ValidatedBinding : Binding
    {
        public ValidatedBinding()
        {
            InitializeBinding();
        }

        public ValidatedBinding(string path) : base(path)
        {
            InitializeBinding();
        }

        void InitializeBinding()
        {
            ValidatesOnExceptions = true;
            NotifyOnValidationError = true;
            // Exceptions thrown inside a property setter reached through reflection arrive wrapped
            // in TargetInvocationException, so the inner message is shown instead of the
            // wrapper's.
            UpdateSourceExceptionFilter += (exp, e) => e is System.Reflection.TargetInvocationException ? e.InnerException.Message : e.Message;
        }
    }
}
