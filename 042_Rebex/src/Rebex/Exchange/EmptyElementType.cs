/*
 * Represents an element written as an empty start-and-end pair, obtained through GetOrCreate by a
 * namespace-and-name key.
 */
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Bodyless item type.
	/// </summary>
	internal class EmptyElementType : VPR
	{

	#region Constructors

		public EmptyElementType(string name, string xmlNamespace) : base(name, xmlNamespace)
		{
		}

		public static EmptyElementType GetOrCreate(string name, string xmlNamespace)
		{
			// The key joins namespace and name with a slash: "ns" and "Item" give "ns/Item".
			EmptyElementType result = NA.Z<EmptyElementType>(xmlNamespace + "/" + name);
			if (result == null)
			{
				// A new instance is built and passed to NA.T only when nothing comes back for the
				// key.
				result = new EmptyElementType(name, xmlNamespace);
				NA.T(result);
			}
			return result;
		}

	#endregion Constructors

		public void WriteElement(XmlWriter writer, GXK request)
		{
			// If ElementName is null, nothing is written.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), this.ElementName, XmlNamespace);
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
