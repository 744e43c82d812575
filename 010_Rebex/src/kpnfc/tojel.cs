/*
 * Adds tojel, an oiboi subclass that also implements zlvzx.
 */
namespace kpnfc
{
	class tojel :
		 oiboi, zlvzx
	{
		/// <summary>
		/// Passes every argument unchanged to oiboi's constructor.
		/// </summary>
		public tojel(csvjg p0, xyjzp p1, zlvzx p2, qymat p3 = null) :
			 base(p0, p1, p2, p3)
		{
		}
	}
}
