using System;
using System.Linq.Expressions;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Extension methods used by view models.
    /// </summary>
    public static class ViewModelExtensions
    {
        /// <summary>Evaluates whether there is an error for a supplied property, and returns the string
        /// for that error. </summary>
        /// <param name="propertyReference">A reference to the property to test for an error</param>
        /// <typeparam name="TViewModel">The type of the viewmodel</typeparam>
        /// <typeparam name="TProperty">The type of the property</typeparam>
        /// <returns>The error string</returns>
        public static string EvaluateError<TViewModel, TProperty>(this TViewModel model, Expression<Func<TViewModel, TProperty>> propertyReference)
            where TViewModel : ViewModelBase
        {
            // Only forwards to the view model's internal evaluation, so the error text comes
            // entirely from ViewModelBase.
            return model.EvaluateErrorInternal(propertyReference);
        }

        /// <summary>
        /// Evalutes a UI error collection for a specified property
        /// </summary>
        public static void EvaluateError<TViewModel, TProperty>(this TViewModel model, UIErrorCollection errors, Expression<Func<TViewModel, TProperty>> property) where TViewModel : ViewModelBase
        {
            // Adds to the collection the caller supplies. The model's own error state is handled
            // by InternalEvaluateError.
            model.InternalEvaluateError(errors, property);
        }
    }
}
