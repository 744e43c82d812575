/*
 * Writes a PathContainer as an XML element whose single child depends on the runtime type of its
 * Path: IndexedFieldURI, ExtendedFieldURI or FieldURI, each in the Exchange types namespace. The
 * child writer for the matched type is fetched from the shared wrapper cache, kept in a field and
 * then used to write the path.
 */
using Rebex.Mail;
using System.Xml;

namespace Rebex.Ews.SpecializedXmlWrappers
{
	internal class PropertyPathWrapper: XmlElementWrapper
	{
		/// <summary>
		/// These fields are reassigned on every Write that reaches a matching path type and keep
		/// the last wrapper used.
		/// </summary>
		private IndexedFieldUriWrapper indexedFieldUriWrapper;
		private ExtendedFieldUriWrapper extendedFieldUriWrapper;
		private FieldUriWrapper fieldUriWrapper;
		public static PropertyPathWrapper GetInstance(string localName, string namespaceUri)
		{
			PropertyPathWrapper instance = WrapperCache.Get<PropertyPathWrapper>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new PropertyPathWrapper(localName, namespaceUri);
				WrapperCache.Add(instance);
			}
			return instance;
		}
		public PropertyPathWrapper(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, PathContainer container)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), this.ElementName, this.NamespaceUri);
			}
			// A null Path yields only the outer element, or nothing at all if ElementName is also
			// null.
			if (container.Path != null)
			{
				// GetType() equality matches exact types only, so at most one branch runs, and a
				// subclass of any of these path types writes no child.
				if (container.Path.GetType() == typeof(IndexedFieldUri))
				{
					this.indexedFieldUriWrapper = IndexedFieldUriWrapper.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldUriWrapper.Write(writer, (IndexedFieldUri)(object)container.Path);
				}
				if (container.Path.GetType() == typeof(ExtendedFieldUri))
				{
					this.extendedFieldUriWrapper = ExtendedFieldUriWrapper.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldUriWrapper.Write(writer, (ExtendedFieldUri)(object)container.Path);
				}
				if (container.Path.GetType() == typeof(FieldUri))
				{
					this.fieldUriWrapper = FieldUriWrapper.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldUriWrapper.Write(writer, (FieldUri)(object)container.Path);
				}
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
