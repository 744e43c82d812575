using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Represents a IndexedPageView_IndexedPageViewBase_PageView element in EWS WebApi.
	/// </summary>
	/// <remarks>
	/// Instances are shared through the static Create method.
	/// </remarks>
	/// <exclude/>
	internal class IndexedPageView_IndexedPageViewBase_PageView : ElementBase
	{
		/// <summary>
		/// Creates a new instance of the IndexedPageView_IndexedPageViewBase_PageView.
		/// </summary>
		/// <param name="localName">Local XML element name.</param>
		/// <param name="namespaceUri">Namespace URI.</param>
		public static IndexedPageView_IndexedPageViewBase_PageView Create(string localName, string namespaceUri)
		{
			// One object is shared for each "namespace/localName" key, so every request using that
			// element name gets the same instance.
			var item = ElementCache.GetItem<IndexedPageView_IndexedPageViewBase_PageView>(namespaceUri + "/" + localName);
			if (item == null)
			{
				item = new IndexedPageView_IndexedPageViewBase_PageView(localName, namespaceUri);
				ElementCache.Insert(item);
			}
			return item;
		}

		/// <summary>
		/// Initializes a new instance of the IndexedPageView_IndexedPageViewBase_PageView.
		/// </summary>
		/// <param name="localName">Local XML element name.</param>
		/// <param name="namespaceUri">Namespace URI.</param>
		public IndexedPageView_IndexedPageViewBase_PageView(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the element to the specified <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">EWS object.</param>
		public void WriteValue(XmlWriter writer, ViewBase value)
		{
			// The element has no content, so only its start and end tags are written, which
			// XmlWriter emits as one empty tag.
			if (_localName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(_namespaceUri), _localName, _namespaceUri);

			// This must use the same test as the start tag so the tags stay balanced; a null name
			// writes nothing.
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
