using System;
using System.Text;

namespace tvxml;

/// <summary>
/// Helper class for bearer token authentication.
/// </summary>
internal class OAuthHelper
{
    /// <summary>
    /// Builds the login string for bearer token authentication.
    /// </summary>
    /// <param name="userName">User name.</param>
    /// <param name="password">Access token.</param>
    /// <returns>Base64-encoded login string, or the token alone when no user name is given.</returns>
    /// <exception cref="ArgumentException">The access token is null or empty.</exception>
    public static String CreateBearerString(String userName, String password)
    {
        // A missing token is rejected before the user name is looked at.
        if (string.IsNullOrEmpty(password))
            throw new ArgumentException("Access token cannot be null or empty.", nameof(password));

        if (string.IsNullOrEmpty(userName))
            return password; // pure token

        // Fields are separated by 0x01 and the string ends with two 0x01 bytes, e.g.
        // "user=a\x01auth=Bearer t\x01\x01" before Base64.
        string LoginElementsString = "user=" + userName + '\x01' + "auth=Bearer " + password + '\x01' + '\x01';
        // ASCII encoding turns any non-ASCII character into '?'.
        return Convert.ToBase64String(Encoding.ASCII.GetBytes(LoginElementsString));
    }
}
