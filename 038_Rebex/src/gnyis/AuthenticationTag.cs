namespace gnyis
{

    internal static class AuthenticationTag
    {
        /// <summary>
        /// An 8-byte tag is below BCryptMinTagSize, so it falls outside the range that BCrypt
        /// accepts for AES-GCM.
        /// </summary>
        public const int ShortTagSize = 8;

        /// <summary>Maximum size of the Authentication Tag.</summary>
        public const int MaxTagSize = 16;

        // Možné velikosti (délky) Authentication Tagu v AES-GCM módu, kterou nabízí BCrypt API.
        // Zdroj: https://docs.microsoft.com/windows/win32/api/bcrypt/ns-bcrypt-bcrypt_auth_tag_lengths_struct
        public const int BCryptMinTagSize = 12;

        /// <summary>
        /// BCrypt accepts AES-GCM tag lengths from 12 to 16 bytes, and this upper bound equals
        /// MaxTagSize.
        /// </summary>
        public const int BCryptMaxTagSize = 16;

        /// <summary>
        /// Shared text for the error raised when tag verification fails.
        /// </summary>
        public const string TagCheckFailedMessage = "Authentication tag check failed.";
    }
}
