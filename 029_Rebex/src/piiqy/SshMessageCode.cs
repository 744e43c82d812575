/*
 * Gives byte codes to SSH message types by name.
 */
namespace piiqy;

internal enum SshMessageCode : byte
{
    Disconnect = 0,
    Ignore,
    Unimplemented,

    KeyExchangeInit = 11,

    KeyExchangeRequest = 12,
    /// <summary>
    /// Implicit values continue from 12, so KeyExchangeReply is 13 and KeyExchangeComplete is 16.
    /// </summary>
    KeyExchangeReply,
    KeyExchangeGroup,
    KeyExchangeInitDone,
    KeyExchangeComplete,

    UserAuthRequest = 20,
}
