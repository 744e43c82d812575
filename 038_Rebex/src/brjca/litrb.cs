/*
 * Lists mchuv entries; every child read appends a new entry, whatever its tag.
 */
namespace brjca
{
	public class litrb : hijrq<mchuv>, ykcyj {
		public litrb()
			: base(igzvh.ihglb)
		{
		}

		ykcyj ykcyj.lviev(igzvh type, bool constructed, int tag)
		{
			mchuv response = new mchuv();
			pxctx.Add(response);
			return response;
		}
	}
}
