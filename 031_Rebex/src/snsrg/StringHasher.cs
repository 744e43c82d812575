/*
 * Computes a 32-bit FNV-1a hash of a string, processing one UTF-16 char at a time rather than
 * bytes.
 */
namespace snsrg {
    internal sealed class StringHasher {
        internal static uint GetFnvHash(string value) {
            uint num = 0u;
            // A null string hashes to 0, and an empty string hashes to the offset basis
            // 2166136261.
            if (value != null) {
                num = 2166136261u;
                for (int i = 0; i < value.Length; i++) {
                    num = (((uint)value[i] ^ num) * 16777619u);
                }
            }
            return num;
        }
    }
}
