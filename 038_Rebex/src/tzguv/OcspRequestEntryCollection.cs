/*
 * Lists OcspRequestEntry items: each nested element read adds a new empty entry to pnlnd and
 * returns it to be filled.
 */
namespace tzguv
{
	public class OcspRequestEntryCollection : sjczh<OcspRequestEntry>, xlbgj
	{
		public OcspRequestEntryCollection()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			OcspRequestEntry item = new OcspRequestEntry();
			pnlnd.Add(item);
			return item;
		}
	}
}
