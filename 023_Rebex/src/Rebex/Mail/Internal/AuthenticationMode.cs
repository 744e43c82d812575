/*
 * Lists authentication modes as enum members with fixed integer values; no member has the value 3.
 */
namespace Rebex.Mail.Internal
{
    enum AuthenticationMode
    {
        Plain = 0,

        CramMd5 = 1,

        Ntlm = 2,

        NtlmV2 = 4,

        OAuth = 5,

        OAuthIntegrated = 6,
    }
}
