// Written from its callers (UserAccount, UserStore.2).
namespace Rebex.SftpServer.Users
{
    /// <summary>
    /// Messages of the argument exceptions thrown by the user classes.
    /// </summary>
    internal static class ExceptionMessages
    {
        public const string EmptyString = "The value cannot be an empty string.";

        public static class PasswordHashing
        {
            public const string NoneSpecifiedForComparison = "No hashing algorithm is specified for the comparison.";
        }
    }
}
