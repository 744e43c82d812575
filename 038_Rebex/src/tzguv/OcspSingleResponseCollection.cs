/*
 * Lists OcspSingleResponse items: each nested element read appends a new empty response to pnlnd
 * and returns it to be filled.
 */
namespace tzguv
{
	public class OcspSingleResponseCollection : sjczh<OcspSingleResponse>, xlbgj
	{
		public OcspSingleResponseCollection()
			: base(xkjxt.fcdgo)
		{
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			OcspSingleResponse item = new OcspSingleResponse();
			pnlnd.Add(item);
			return item;
		}
	}
}
