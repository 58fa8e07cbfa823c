namespace Obrotro.Console.Common
{
    /// <summary>
    /// Outcome of looking up one account name: the account found, or the error text.
    /// </summary>
    public class AccountLookupResult
    {
        public AccountLookupResult(string inputAccountName, ADAccountModel account)
        {
            InputAccountName = inputAccountName;
            Account = account;
        }

        public AccountLookupResult(string inputAccountName, string error)
        {
            InputAccountName = inputAccountName;
            Error = error;
        }

        /// <summary>
        /// The name as the caller gave it.
        /// </summary>
        public string InputAccountName { get; private set; }

        public ADAccountModel Account { get; private set; }

        public string Error { get; private set; }
    }
}
