/*
 * Each decoded child becomes a new ebkgu appended to chbin.
 */
namespace przdo
{
	public class sxrxx : uoenu<ebkgu>, xhzls
	{
		public sxrxx() : base(ydwri.ghauf)
		{
		}
		
		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			ebkgu rr = new ebkgu();
			chbin.Add(rr);
			return rr;
		}
	}
}
