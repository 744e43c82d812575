/*
 * Kinds of POP3 server, with Unknown as the zero default.
 */
namespace Rebex.Net
{
    internal enum Pop3ServerType
    {
        Unknown = 0,
        Gmail,
        Exchange,
        OutlookCom
    }
}
