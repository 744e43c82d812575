/*
 * Names two ASN.1 numbers: a tag bound of 15 and the SEQUENCE tag number 0x10.
 */
using System.Diagnostics.CodeAnalysis;


namespace xmsdr
{
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    internal static class Asn1Constants
    {
        internal const int TagLimit = 15;

        internal const int SequenceTag = 0x10;
    }
}
