/*
 * Two extra ValidationOptions values made by casting single-bit integers: bit 16 (0x10000) and bit
 * 17 (0x20000).
 */
using Rebex.Security.Certificates;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace gnyis
{
    internal static class InternalValidationOptions
    {
        public const ValidationOptions ExtraOption1 = ((ValidationOptions)0x00010000);

        public const ValidationOptions ExtraOption2 = ((ValidationOptions)0x00020000);

    }

}
