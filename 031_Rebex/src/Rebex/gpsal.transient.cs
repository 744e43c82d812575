/*
 * Computes a 32-bit FNV-1a hash over a string's UTF-16 code units, and returns 0 for null.
 */
namespace Rebex {
    internal sealed class StringHash {
        internal static uint Compute(string value) {
            uint num = 0u;
            if (value != null) {
                num = 2166136261u;
                int i = 0;
                while (i < value.Length) {
                    // Int multiplication wraps in an unchecked context, so the result stays a
                    // 32-bit value.
                    num = (uint)(((int)value[i] ^ (int)num) * 16777619);
                    i++;
                }
            }
            return num;
        }
    }
}
