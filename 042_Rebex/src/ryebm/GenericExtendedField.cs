using System.Xml;

namespace ryebm
{
	/// <summary>
	/// Represents generic extended field.
	/// </summary>
	internal class GenericExtendedField : zhnmx
	{
		#region Static Methods and Fields

		public static GenericExtendedField GetOrCreate(string name, string distinguishedAs)
		{
			// The lookup key is the namespace and name joined by a slash, so "ns" and "Color" give
			// "ns/Color".
			GenericExtendedField result = rzkcu.djmqq<GenericExtendedField>(distinguishedAs + "/" + name);
			if (result == null)
			{
				result = new GenericExtendedField(name, distinguishedAs);
				rzkcu.kofnn(result);
			}
			return result;
		}
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the GenericExtendedField class for a custom extended field specified by its name and namespace.
		/// </summary>
		/// <param name="name">Name of the extended property.</param>
		/// <param name="distinguishedAs">Base representation of field URI: common namespace and type.</param>
		public GenericExtendedField(string name, string distinguishedAs) : base(name, distinguishedAs)
		{
		}
		#endregion

		#region Internal Methods and Properties

		// writes extended field URI

		public void WriteFieldUri(System.Xml.XmlWriter writer, ujpdm options)
		{
			if (uuadb != null)
			{
				writer.WriteStartElement(xlhnr.trxjy(xvyjy), uuadb, xvyjy);
			}
			// This uses the same check as the start element, so the end element is written only
			// when a start element was opened, and nothing is written when uuadb is null.
			if (uuadb != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
