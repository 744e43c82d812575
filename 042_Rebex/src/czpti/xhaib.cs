/*
 * Writes the string array held in a fxkxl's usjdw as String elements in the Exchange types
 * namespace, wrapped in a btflv element when btflv is set; slnlq returns the instance registered
 * under mife and name, creating and registering one first if none is found.
 */
using System;
using System.Xml;
using Rebex;

namespace czpti
{
	// Structure schema:

	// <xs:complexType name="ArrayOfStringsType">
	// 	<xs:sequence>
	// 		<xs:element minOccurs="0" maxOccurs="unbounded" name="String" type="xs:string"/>
	// 	</xs:sequence>
	// </xs:complexType>

	internal class xhaib : ymjif<czpti.fxkxl>
	{
		public static czpti.xhaib slnlq(string name, string mife)
		{
			// The lookup key joins mife and name with a slash, so "t" and "Tags" give "t/Tags".
			czpti.xhaib data = swofx.rmcfm<czpti.xhaib>(mife + "/" + name);
			
			if (data == null)
			{
				data = new czpti.xhaib(name, mife);
				swofx.myyhn(data);
			}

			return data;
		}

		public xhaib(string name, string mife)
			: base(name, mife)
		{
		}

		public override void usqsj(XmlWriter writer, czpti.fxkxl source)
		{
			if (this.btflv != null)
			{
				writer.WriteStartElement(aaccz.surnw(this.hakfi), this.btflv, this.hakfi);
			}

			// A null array writes no String elements, leaving only the wrapper, if any.
			if (source.usjdw != null)
			{
				for (int i = 0; i < source.usjdw.Length; i++)
				{
					string value = source.usjdw[i];
					hjlpm.dcfpi(writer, value, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ugggb.pyxfi);
				}
			}

			// This must repeat the check above so the start and end elements stay balanced.
			if (this.btflv != null)
			{
				writer.WriteEndElement();
			}

		}
	}
}
