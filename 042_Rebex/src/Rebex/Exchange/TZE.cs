/*
 * Writes a QVW source's D as one field reference chosen by its exact runtime type: DCT becomes
 * IndexedFieldURI, TCT ExtendedFieldURI and JCT FieldURI, each through that writer type's YB in
 * the Exchange types namespace, inside an outer element only when ElementName is set.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class TZE : ITE
	{
		public TZE (string name, string xmlNamespace): base(name, xmlNamespace)
		{}

		public static TZE YB(string name, string xmlNamespace)
		{
			TZE instance = HO.Q<TZE>(xmlNamespace + "/" + name);
			if (instance == null)
			{
				instance = new TZE(name, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}
		private ADE indexedFieldWriter;
		private UDE extendedFieldWriter;
		private ODE fieldWriter;

		public void JB(XmlWriter writer, QVW source)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			if (source.D != null)
			{
				// GetType equality means a subclass of these types matches no branch; then, as
				// with a null D, only the outer element, if any, is written.
				if (source.D.GetType() == typeof(DCT))
				{
					indexedFieldWriter = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldWriter.JB(writer, (DCT)(object)source.D);
				}
				if (source.D.GetType() == typeof(TCT))
				{
					extendedFieldWriter = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldWriter.JB(writer, (TCT)(object)source.D);
				}
				if (source.D.GetType() == typeof(JCT))
				{
					fieldWriter = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldWriter.JB(writer, (JCT)(object)source.D);
				}
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
