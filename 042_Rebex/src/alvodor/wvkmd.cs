/*
 * Moves through a vjndp element without storing anything: the loop only calls qqgqu, uzcoh, ibdvv
 * and ovvrv, so p1 is left unchanged. buoam returns the instance nddso.peips finds for a name, or
 * creates one and hands it to nddso.qovip.
 */
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// SeekToConditionPageItemView
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class wvkmd : loqhh<vjndp>
	{
		public static wvkmd buoam(string p0)
		{
			wvkmd checkme = nddso.peips<wvkmd>(p0);
			if (checkme == null)
			{
				checkme = new wvkmd(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public wvkmd(string p0) : base(p0)
		{
		}

		public override void uyzam(XmlReader p0, vjndp p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
