using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Defines a collection of UIError classes
    /// </summary>
    public class UIErrorCollection : IEnumerable<string>
    {
        /// <summary>
        /// Holds strings and exceptions side by side, in the order they were added.
        /// </summary>
        private readonly ArrayList _errors;

        /// <summary>
        /// Creates a new instance of <see cref="UIErrorCollection"/>.
        /// </summary>
        public UIErrorCollection(Exception exception)
            : this()
        {
            Add(exception);
        }

        /// <summary>
        /// Creates a new instance of <see cref="UIErrorCollection"/>.
        /// </summary>
        public UIErrorCollection()
        {
            _errors = new ArrayList();
        }

        public void Add(Exception errorException)
        {
            _errors.Add(errorException);
        }

        public void Add([Localizable(true)] string errorMessage)
        {
            _errors.Add(errorMessage);
        }

        public void Add(UIErrorCollection errors)
        {
            // Copies the other collection's entries. Adding a collection to itself duplicates its
            // entries.
            _errors.AddRange(errors._errors);
        }

        /// <summary>
        /// Gets the number of errors in the collection
        /// </summary>
        public int Count { get { return _errors.Count; } }

        /// <summary>
        /// Gets whether there is only one error and this error is an Exception 
        /// </summary>
        public bool ErrorIsException { get { return _errors.Count == 1 && _errors[0] is Exception; } }

        /// <summary>
        /// Returns the one error in the list, if it is an exception; else, null
        /// </summary>
        public Exception ErrorException { get { return _errors.Count != 1 ? null : _errors[0] as Exception; } }

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through the error collection
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            // Anything that is not a string is cast to Exception. A null passed to Add(Exception)
            // also reaches this cast.
            foreach (object error in _errors)
            {
                var stringError = error as String;
                if (stringError != null)
                {
                    // The error is a string - return unmodified
                    yield return stringError;
                }
                else
                {
                    // The error must be an exception - return message only
                    yield return ExceptionHelper.GetFriendlyExceptionMessage((Exception)error);
                }
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
