/*
 * Builds the 5-byte AEAD additional data from the start of the given writer: content type, fixed
 * 0x0303, then the length.
 */
namespace idwzl
{
    internal static class cvnbs
    {
        private const ushort LegacyRecordVersion = 0x0303;

        public static fybfw CreateAdditionalData(int length, gyxol contentType, hhquf writer)
        {
            writer.vwtbl = 0;
            writer.yqvca((byte)contentType);
            writer.mzeua(LegacyRecordVersion);
            writer.mzeua((ushort)length);

            return new fybfw(writer.ekhdo());
        }
    }
}
