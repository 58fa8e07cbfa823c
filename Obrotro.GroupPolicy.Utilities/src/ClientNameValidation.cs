using System;
using System.Linq;
using Obrotro.GroupPolicy.Utilities.Properties;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Checks a client name filter: a computer name or a wildcard pattern of one, made of letters,
    /// digits and the characters - _ . * ?
    /// </summary>
    public static class ClientNameValidation
    {
        private const string OtherValidCharacters = "-_.*?";

        public static void Validate(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new InvalidOperationException(Resources.ClientNameErrorEmptyName);

            if (!name.All(c => char.IsLetterOrDigit(c) || OtherValidCharacters.IndexOf(c) >= 0))
                throw new InvalidOperationException(Resources.ClientNameErrorInvalidName + Resources.ClientNameValidCharacters);
        }
    }
}
