/*
 * Builds one contact line for a user from name, company and e-mail, dropping each null part and
 * returning null when all three are null.
 */
using Rebex.DorviFen.Shared;

namespace przdo
{
    /// <summary>
    /// Extension methods for <see cref="IUser"/>.
    /// </summary>
    public static class UserExtensions
    {
        public static string GetContactString(this IUser user) =>
            (UserExtensions.CombineName(user.FirstName, user.LastName), user.CompanyName, user.Email) switch
            {
                (null, null, null) => null,
                (null, null, var c) => c,
                (var b, null, null) => b,
                (var b, null, var c) => $"{b} <{c}>",
                (null, var a, null) => a,
                (null, var a, var c) => $"{a} <{c}>",
                (var b, var a, null) => $"{a} <{b}>",
                (var b, var a, var c) => $"{a} <{b} - {c}>"
            };
        /// <summary>
        /// Only null drops a part, so an empty string still counts.
        /// </summary>
        internal static string CombineName(string first, string last) => (first, last) switch { (null, null) => null, (null, _) => last, (_, null) => first, _ => $"{first} {last}" };
    }
}
