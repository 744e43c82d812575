/*
 * Enumerates message data states; None, the first member, is the default zero value.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace txwed
{
    internal enum ImapMessageDataState
    {
        None,
        Partial,
        Complete,
        Error
    }
}
