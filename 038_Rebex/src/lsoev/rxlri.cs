/*
 * Declares yrnqq, a set of operations keyed by a path string, and the five-valued zagsj enum that
 * bwkit takes as its kind argument.
 */
namespace lsoev
{
	interface yrnqq
	{
		pvkxk qohqz(string path, string name);
		wgyny bwkit(string path, zagsj kind, xhcpr options);
		void apcps(string path);
		void tkwws(string path);
		void gghjx(string path);
		/// <summary>
		/// pphep and dxmvv read and write an xtywh value at a path.
		/// </summary>
		xtywh pphep(string path);
		void dxmvv(string path, xtywh value);
		void aztpx(string path, string target);
		void azyck(string path, string text);
		jyjgv ekxqb();
	}

	enum zagsj
	{
		tdbwm = 1,
		dhtlj = 2,
		uudix = 3,
		vvlsq = 4,
		clukk = 5,
	}
}
