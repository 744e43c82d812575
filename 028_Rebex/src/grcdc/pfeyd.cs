/*
 * Thirteen methods: seven take a name string and five take nothing and return arrays. sorzs
 * returns a bool and passes back an mleht through an out parameter, and hjaty returns a nullable
 * int.
 */
namespace grcdc
{
	internal interface pfeyd
	{
		string[] kekox(string name);

		tlhek rtfgy(string name);

		bool sorzs(int id, out mleht result);

		int[] tzwkm();

		string[] wmspd();

		hgwnv rnxiz(string name);

		string[] tmrbn();

		gwppu hjgew(string name, bool flag);

		string[] jcnbr(string name);

		ohffl huvqn(string name);

		string[] drzuk();

		int? hjaty(string name);

		string[] okpzm();
	}
}
