/*
 * Defines two element writers with one shared get-or-create pattern. A static factory looks an
 * instance up by namespace, slash and name, and builds and registers one only when that lookup
 * returns null, so later calls with the same pair return the same object. WriteTo opens a wrapper
 * element when dflue is non-null and closes it under the same test. The start-date writer puts a
 * StartDate child between the two.
 */
using System.Xml;

namespace ewnwp
{
	internal class EwsEmptyParentElement : ewsdx
	{
		public static EwsEmptyParentElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// For element name Item and namespace urn:x, the lookup key is "urn:x/Item".
			EwsEmptyParentElement element = rlezu.oufux<EwsEmptyParentElement>(xmlNamespace + "/" + elementName);
			if ((element == null))
			{
				element = new EwsEmptyParentElement(elementName, xmlNamespace);
				rlezu.gxebf(element);
			}
			return element;
		}

		public EwsEmptyParentElement(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public void WriteTo(XmlWriter writer, rjgzj value)
		{
			string text = this.dflue;
			if ((text != null))
			{
				writer.WriteStartElement(xfnry.siroo(this.oqxnw), this.dflue, this.oqxnw);
			}

			// This repeats the test above, so an end tag is written only when a start tag was.
			if ((this.dflue != null))
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class EwsStartDateParentElement : ewsdx
	{
		public static EwsStartDateParentElement GetOrCreate(string elementName, string xmlNamespace)
		{
			EwsStartDateParentElement element = rlezu.oufux<EwsStartDateParentElement>(xmlNamespace + "/" + elementName);
			if ((element == null))
			{
				element = new EwsStartDateParentElement(elementName, xmlNamespace);
				rlezu.gxebf(element);
			}
			return element;
		}

		public EwsStartDateParentElement(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
		}

		public void WriteTo(XmlWriter writer, lylum value)
		{
			string text = this.dflue;
			if ((text != null))
			{
				writer.WriteStartElement(xfnry.siroo(this.oqxnw), this.dflue, this.oqxnw);
			}

			// This is written even when no wrapper was opened, so StartDate then lands inside
			// whatever element the writer already has open.
			jrjsg.uppqp(writer, value.nukdn, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", jzomp.cesgr);
			if ((this.dflue != null))
			{
				writer.WriteEndElement();
			}
		}
	}
}
