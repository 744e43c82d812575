/*
 * Computes the 32-bit FNV-1a hash over a string's UTF-16 code units: each char is XORed in, then
 * multiplied by the prime 16777619. Null gives 0, and an empty string gives the offset basis
 * 2166136261.
 */
#pragma warning disable CS1591, CS0419
namespace ityul
{
    internal sealed class rqhaz
    {
        internal static uint ComputeStringHash(string value)
        {
            uint hash = default;
            if (value != null)
            {
                hash = 2166136261u;
                for (int i = 0; i < value.Length; i++)
                {
                    // The whole 16-bit char is XORed at once, so non-ASCII text hashes differently
                    // from byte-wise FNV-1a over an encoding.
                    hash = (value[i] ^ hash) * 16777619u;
                }
            }

            return hash;
        }
    }
}
#pragma warning restore
