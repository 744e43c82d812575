/*
 * Declares a public contract that jxjwm and ycvwz hand out; fskps takes a lwuvk, and kywee takes
 * bytes as an array, an index and a count.
 */
namespace lwble
{
	public interface sbbxb {
		string tmrve { get; }

		int wsuiz { get; }
		
		void mkhet(string path, int depth, int subinterval);
		
		void fskps(lwuvk stream, string nextPath);
		
		void egyob();

		void kywee(byte[] dictionary, int index, int count);

		void otuva();
		
		void ecdsh();
	}
}
