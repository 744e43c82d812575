/*
 * Looks up or creates container references keyed by id and type, and writes one as XML inside an
 * optional wrapping element.
 */
using System.Xml;

namespace dkywv
{
	/// <summary>
	/// Reference to an addressable container.
	/// </summary>
	internal class AddressableContainerReference : lyawt
	{
		/// <exclude/>
		public static AddressableContainerReference GetOrCreate(string baseUnderlineType, string id)
		{
			AddressableContainerReference retval;
			// The lookup key joins id and type with a slash, so id "a" and type "b" give "a/b".
			retval = akrzm.anxlf<AddressableContainerReference>(id + "/" + baseUnderlineType);
			if (retval == null)
			{
				retval = new AddressableContainerReference(baseUnderlineType, id);
				akrzm.hibxv(retval);
			}
			return retval;
		}

		public AddressableContainerReference(string underlineText, string mimeType) : base(underlineText, mimeType)
		{
		}

		/// <exclude/>
		public void WriteXml(XmlWriter writer, fujmj options)
		{
			if (rarcx != null)
			{
				writer.WriteStartElement(yuyiy.cyjca(qyuod), rarcx, qyuod);
			}
			iywxh.rehhf(writer, options.ohnrv, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", pystd.inhhv);
			// Close the wrapper only if it was opened above, so start and end elements stay
			// paired.
			if (rarcx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
