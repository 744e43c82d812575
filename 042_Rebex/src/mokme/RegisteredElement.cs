using System.Xml;
using System.Xml.Serialization;

namespace mokme
{
	/// <summary>
	/// Represents the object that is serialized into an XML element.
	/// </summary>
	internal class RegisteredElement : ivqto
	{

		/// <summary>
		/// Returns the registered instance for the given values, creating and registering it when missing.
		/// </summary>
		/// <param name="uri"></param>
		/// <param name="cif"></param>
		public static RegisteredElement GetInstance(string uri, string cif)
		{
			// Key is cif, a slash, then uri; swapped arguments give a different entry.
			RegisteredElement itm = kowxr.dqoxf<RegisteredElement>(cif + "/" + uri);

			if (itm == null)
			{
				itm = new RegisteredElement(uri, cif);
				// register the new instance with the registry
				kowxr.ojirh(itm);
			}
			return itm;
		}

		public RegisteredElement(string uri, string cif) : base(uri, cif) { }
		public void WriteXml(XmlWriter writer, jjjhv context)
		{
			//
			// start of the element
			//                          
			if (vvqcy != null)
			{
				// Nothing is written when vvqcy is null; the end check must test the same field so
				// starts and ends stay paired.
				writer.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa);
			}

			//
			// end of the element
			//
			if (vvqcy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
