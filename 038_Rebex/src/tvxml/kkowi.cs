/*
 * Contract whose ntahn returns another kkowi, beside methods taking atnky, a byte array with two
 * ints, and watet.
 */
namespace tvxml
{
	internal interface kkowi
	{
		void eactw(atnky dsxdl, bool ydjll, int mlgws);
		kkowi ntahn(atnky bvcpp, bool evwja, int yrhaa);
		void weyzg(byte[] vavky, int wetgi, int ovedg);
		void gtsor();
		void xbpmg(watet nepjh);
	}
}
