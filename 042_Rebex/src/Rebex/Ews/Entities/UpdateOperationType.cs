using System;
using System.Xml;

namespace Rebex.Ews.Entities
{
	internal class UpdateOperationType : XmlSerializerBase
	{

		/// <summary>
		/// Gets an instance of this <see cref="T:UpdateOperationType" />.
		/// </summary>
		public static UpdateOperationType GetInstance(string name, string namespaceUri)
		{
			// The cache key joins namespace and name, so each pair shares one serializer.
			UpdateOperationType a = SerializerCache.Find<UpdateOperationType>(namespaceUri + "/" + name);
			if (a == null)
			{
				a = new UpdateOperationType(name, namespaceUri);
				SerializerCache.Add(a);
			}
			return a;
		}
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="T:UpdateOperationType" /> class.
		/// </summary>
		public UpdateOperationType(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Writes the element fields (or element attributes) of the object <see cref="T:UpdateOperationType" /> to the XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="obj">Object to write.</param>
		public void WriteElements(XmlWriter writer, UpdateOperation obj)
		{
			// With a null element name no wrapping element is written, so the StartDate child
			// lands directly inside whatever element the caller has open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			XmlWriterHelper.WriteElement(writer, obj.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeSerializers.Date);
			// This check must mirror the one above so start and end elements stay balanced.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
