// ReSharper disable ArrangeThisQualifier
// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantBaseQualifier


namespace swhhl
{
    internal sealed class StringHash
    {
        /// <summary>
        /// FNV-1a over UTF-16 chars; a null text and any non-null text take separate paths.
        /// </summary>
        internal static uint ComputeFnv1a(string text)
        {
            uint hash = default(uint);
            // Null yields 0. Any other text, even an empty one, starts from the FNV offset basis.
            if (text != null)
            {
                hash = 0x811C9DC5;
                for (int i = 0; i < text.Length; i++)
                {
                    // Each char is XORed in whole, not byte by byte. The multiply wraps mod 2^32
                    // and would throw under checked arithmetic. Example: "a" gives 0xE40C292C.
                    hash = (text[i] ^ hash) * 16777619;
                }
            }
            return hash;
        }
    }
}
