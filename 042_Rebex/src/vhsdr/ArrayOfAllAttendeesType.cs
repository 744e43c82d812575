using System.Xml;

namespace vhsdr
{
	/// <summary>
	/// Represents the EWS <see href="http://msdn.microsoft.com/en-us/library/exchange/aa579770(v=exchg.150).aspx" cat="web service element" qname="ArrayOfAllAttendeesType"/> element.
	/// </summary>
	internal class ArrayOfAllAttendeesType : ArrayOfAttendeesType
	{
		/// <summary>
		/// Creates or retrieves the cached type of this ews element.
		/// </summary>
		public static ArrayOfAllAttendeesType FromName(string name, string value)
		{
			// The cache key is the namespace, a slash, then the local name, so namespace "urn:a"
			// with name "B" looks up "urn:a/B".
			ArrayOfAllAttendeesType etype = EwsElement.FindCachedType<ArrayOfAllAttendeesType>(value + "/" + name);

			if (etype == null)
			{
				etype = new ArrayOfAllAttendeesType(name, value);
				EwsElement.AddType(etype);
			}

			return etype;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ArrayOfAllAttendeesType"/> element.
		/// </summary>
		/// <param name="name">The local name of the element.</param>
		/// <param name="value">The namespace of the element.</param>
		public ArrayOfAllAttendeesType(string name, string value)
			: base(name, value)
		{
		}

		#region implementation

		/// <summary>
		/// Serializes the element using the given XmlWriter.
		/// </summary>
		public void WriteContentTo(System.Xml.XmlWriter writer, EwsRequest request)
		{
			// With a null local name nothing is written. Start and end are guarded by the same
			// test, so they always pair up into an empty element.
			if (LocalName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
