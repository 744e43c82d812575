/*
 * Public interface with a string and an int property. pvjlu takes a byte buffer, offset and count,
 * and kasub takes a pgsvb and a name.
 */
namespace grcdc
{
	public interface ydmtz
	{
		string imsgn { get; }

		int smwat { get; }

		void wtrfl(string name, int first, int second);

		void kasub(pgsvb channel, string name);

		void qtscj();

		void pvjlu(byte[] buffer, int offset, int count);

		void nkxea();

		void mukvm();
	}
}
