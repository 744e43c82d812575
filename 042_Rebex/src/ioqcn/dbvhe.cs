/*
 * Writes a ckrqg value inside an optional vxinq wrapper. The jpbbc base content comes first, then
 * the kgxja array as a Members list, then the hpxcw array as an Owners list.
 */
using System.Xml;

namespace ioqcn
{
	internal class dbvhe : pxlqg<ckrqg>
	{
		private jpbbc baseSerializer;

		private rukfu identityDetailsSerializer;

		/// <summary>
		/// Returns the serializer registered under namespace + "/" + element name, creating and
		/// registering it on a miss.
		/// </summary>
		public static dbvhe qflwk(string elementName, string xmlNamespace)
		{
			dbvhe serializer = ewxuc.lthpa<dbvhe>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new dbvhe(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public dbvhe(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name under this serializer's
			// namespace.
			baseSerializer = jpbbc.fpwmi(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, ckrqg value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			baseSerializer.iatmg(xmlWriter, value);
			// A null array omits the list element entirely, while an empty array still writes an
			// empty Members element.
			if (value.kgxja != null)
			{
				xmlWriter.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
				xwogp[] array = value.kgxja;
				foreach (xwogp member in array)
				{
					// Each entry becomes an IdentityDetails element in the types namespace. The
					// list element itself uses the messages namespace with prefix "m".
					identityDetailsSerializer = rukfu.ksmpc("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identityDetailsSerializer.iatmg(xmlWriter, member);
				}
				xmlWriter.WriteEndElement();
			}
			if (value.hpxcw != null)
			{
				xmlWriter.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
				xwogp[] array = value.hpxcw;
				foreach (xwogp owner in array)
				{
					identityDetailsSerializer = rukfu.ksmpc("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identityDetailsSerializer.iatmg(xmlWriter, owner);
				}
				xmlWriter.WriteEndElement();
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
