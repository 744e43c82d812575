/*
 * Parses a list by appending a fresh ucroe for every nested element, whatever its tag.
 */
namespace ikljy
{
	public class editc : wrygo<ucroe>, nsmvg
	{
		public editc()
			: base(vzntz.iuxbd)
		{
		}

		nsmvg nsmvg.fucwr(vzntz type, bool constructed, int tag)
		{
			ucroe response = new ucroe();
			base.wcicx.Add(response);
			return response;
		}
	}
}
