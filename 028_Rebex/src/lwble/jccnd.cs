/*
 * Declares lookups that mostly map a name or path to a string array; sziyq.nrgcn hands it out, and
 * mbxra gives an evuki per user name.
 */
namespace lwble {
	internal interface jccnd {
		string[] mclkj(string path);

		jfcjo ltuvq(string dirName);
		/// <summary>
		/// Pairs a bool result with an out vzxvw, in the shape of the common try-get pattern.
		/// </summary>
		bool pdomw(int key, out vzxvw appliance);

		int[] nmcfx();

		string[] xvkgt();
		evuki mbxra(string userName);

		string[] brgpa();
		biygb hnulq(string name, bool module);

		string[] qzjxo(string name);

		xtidl yahqz(string name);

		string[] wwbzj();

		/// <summary>
		/// Returns a nullable int, so callers must handle null as well as a number.
		/// </summary>
		int? ylksd(string userName);
		
		string[] xteyx();
	}
}
