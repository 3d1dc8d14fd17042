using System.Linq;

namespace App
{
    /// <summary>
    /// Keeps the account's user name and client secret in SessionState, for the lifetime of the
    /// process.
    /// </summary>
    internal sealed class CredentialStore
    {
        /// <summary>
        /// The stored credentials.
        /// </summary>
        internal static readonly CredentialStore Current = new CredentialStore();

        internal string UserName
        {
            get { return SessionState.CurrentUser; }
        }

        internal string ClientSecret
        {
            get { return SessionState.CurrentSecret; }
        }

        /// <summary>
        /// A client secret has the form of an OAuth client secret: letters, digits, '-' and '_',
        /// nothing else. Null or empty is not valid.
        /// </summary>
        internal static bool IsValidSecret(string secret)
        {
            return !string.IsNullOrEmpty(secret)
                && secret.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_');
        }

        internal static void StoreUserName(string userName)
        {
            SessionState.CurrentUser = userName;
        }

        internal static void StoreClientSecret(string secret)
        {
            SessionState.CurrentSecret = secret;
        }
    }
}
