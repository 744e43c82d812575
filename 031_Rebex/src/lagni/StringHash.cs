/*
 * Computes a 32-bit FNV-1a hash over the string's UTF-16 chars, not bytes; null yields 0.
 */
namespace lagni {
	internal sealed class StringHash {
		internal static uint ComputeFnv1a(string text) {
			uint a = 0;
			if (text != null) {
				a = 2166136261u;
				for (int i = 0; i < text.Length; i++) {
					// Each char is XORed in before multiplying; the product wraps modulo 2^32
					// unless compiled checked.
					a = ((uint)text[i] ^ a) * 16777619u;
				}
			}
			return a;
		}
	}
}
