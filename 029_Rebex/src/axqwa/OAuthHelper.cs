using System;
using System.Text;

namespace axqwa {

/// <summary>
/// Provides methods for OAuth authentication.
/// </summary>
internal class OAuthHelper {

    /// <summary>
    /// Creates the Base64-encoded SASL XOAUTH2 string.
    /// </summary>
    public static string GetXOAuth2String(string username, string accessToken) {

        // The parameter name reported is "password", not "accessToken".
        if (string.IsNullOrEmpty(accessToken)) {
            throw new ArgumentException("Access token cannot be null or empty.", "password");
        }

        // Without a user name the token is returned unchanged and not Base64-encoded.
        if (string.IsNullOrEmpty(username)) {
            return accessToken;
        }

        string aws = kmhqr.gqwxe("user={0}{1}auth=Bearer {2}{1}{1}", username, '\u0001', accessToken);


        return Convert.ToBase64String(Encoding.ASCII.GetBytes(aws));
    }
}

}
