/*
 * Enumerates search term kinds; Simple, the first member, is the default zero value.
 */
using Rebex.Net;

namespace txwed
{
    internal enum ImapSearchTermKind
    {
        Simple,
        Compound,
        Negated
    }
}
