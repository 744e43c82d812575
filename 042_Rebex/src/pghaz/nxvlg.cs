using System.Diagnostics.CodeAnalysis;
using Rebex;
using System.Xml;

#nullable disable

namespace pghaz
{
	/// <summary>
	/// Skeleton implementation of enumeration value employed by tns:AttachmentId
	/// </summary>
	internal class nxvlg : revbh
	{
		public static nxvlg tftyi(string value, string ns)
		{
			// Lookup key joins namespace and value with a slash, so ns "urn:a" and value "B" give
			// "urn:a/B".
			nxvlg result = eqcxy.chjjr<nxvlg>(ns + "/" + value);
			if (result == null)
			{
				// On a miss the new value is registered, so later calls with the same pair return
				// this instance.
				result = new nxvlg(value, ns);
				eqcxy.mylhb(result);
			}
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="nxvlg"/> class.
		/// </summary>
		/// <param name="value">The string representation of the value.</param>
		/// <param name="ns">The namespace.</param>
		public nxvlg(string value, string ns)
			: base(value, ns)
		{
		}

		/// <summary>
		/// Serializes data of the object to specified <see cref="System.Xml.XmlWriter"/>
		/// </summary>
		/// <param name="writer">The <see cref="System.Xml.XmlWriter"/> to which to serialize data.</param>
		/// <param name="context">The <see cref="pghaz.wsiya"/> to use during serialization.</param>
		public void xigyf(System.Xml.XmlWriter writer, wsiya context)
		{
			if (qdfsi != null)
			{
				writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk);
			}
			// Same condition as the start, keeping the element balanced; when qdfsi is null
			// nothing is written.
			if (qdfsi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
