/*
 * Defines the two numbered status codes that DIGEST-MD5 authentication can report.
 */
namespace Imap.Authentication 
{
    internal enum DigestMd5Status
    {
        InsufficientEncoding = 1,

        NoQopValueRecognized = 2
    }
}
