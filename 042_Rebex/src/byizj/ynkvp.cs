/*
 * Writes a property's field reference as an IndexedFieldURI, ExtendedFieldURI or FieldURI element
 * in the Exchange types namespace, chosen by the exact runtime type of faysw and optionally inside
 * a wrapper element; instances are shared through nloyz under a type/name key.
 */
using eqssdugakfo;
using System.Xml;
using System.Xml.Serialization;

namespace byizj
{
	internal class ynkvp : jqsqg
	{
	   
		public static ynkvp rqvqw(string name, string type)
		{
			ynkvp ynkvp = nloyz.qscxq<ynkvp>(type + "/" + name);
			if (ynkvp == null)
			{
				ynkvp = new ynkvp(name, type);
				nloyz.tfbhr(ynkvp);
			}
			return ynkvp;
		}


		public ynkvp(string name, string type) : base(name, type)
		{
		}
		/// <summary>
		/// These serializer fields are rebuilt on each bqfze call that needs them and hold only the
		/// most recently used one.
		/// </summary>
		private ohnuk indexedFieldSerializer;

		private oobhl extendedFieldSerializer;
		private hwvwh fieldSerializer;

		public void bqfze(XmlWriter writer, tqsdn base_prop)
		{
			if (this.kwhil != null)
			{
				writer.WriteStartElement(kmlgl.lcngx(this.csynu), this.kwhil, this.csynu);
			}
			if (base_prop.faysw != null)
			{
				// The exact type comparison means a subclass of krjaz, fohux or yujht matches no
				// branch, so only the wrapper, if any, is written.
				if (base_prop.faysw.GetType() == typeof(krjaz))
				{
					this.indexedFieldSerializer = ohnuk.sktmz("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.vcyri(writer, (krjaz)(object)base_prop.faysw);
				}
				if (base_prop.faysw.GetType() == typeof(fohux))
				{
					this.extendedFieldSerializer = oobhl.rpupx("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.vcyri(writer, (fohux)(object)base_prop.faysw);
				}
				if (base_prop.faysw.GetType() == typeof(yujht))
				{
					this.fieldSerializer = hwvwh.bbwwl("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.vcyri(writer, (yujht)(object)base_prop.faysw);
				}
			}
			if (this.kwhil != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
