/*
 * Collects txuym entries, appending a fresh one to pnlnd for each child element reported.
 */
namespace tzguv
{
	public class dmfca : sjczh<txuym>, xlbgj
	{
		public dmfca()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt type, bool constructed, int tag)
		{
			txuym txuym = new txuym();
			pnlnd.Add(txuym);
			return txuym;
		}

		void xlbgj.hkgcg()
		{
		}
	}
}
