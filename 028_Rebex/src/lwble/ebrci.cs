/*
 * Declares a contract whose qylrj returns two strings, a string array and a bool array, all as out
 * parameters.
 */
using rkmwx;


namespace lwble
{
	internal interface ebrci {
		void qylrj(out string path, out string newPath, out string[] rejectedPaths, out bool[] replacePath);

		btpha yzink();

		bool bbpjp(string[] keys);

		void mlbfm();
	}
}
