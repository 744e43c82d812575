/*
 * Writes an optional wrapper element around a search-folder descriptor's start order and picks one
 * of three URI element writers by the order's exact runtime type. Instance returns a shared object
 * from ElementCache for each namespace and name pair. Each call stores the writer it used in a
 * field of that shared object.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Elements
{
	internal class X_Order_Instructions_Set : X_Container
	{
		private X_IndexedFieldURI _indexedFieldURI;
		private X_ExtendedFieldURI _extendedFieldURI;
		private X_FieldURI _fieldURI;

		public static X_Order_Instructions_Set Instance(string name, string @namespace)
		{
			// The cache key joins namespace and name with a slash, so "Order" in namespace "ns" is
			// looked up as "ns/Order".
			X_Order_Instructions_Set ret = ElementCache.FindCachedInstance<X_Order_Instructions_Set>(@namespace + "/" + name);

			if (ret == null)
			{
				ret = new X_Order_Instructions_Set(name, @namespace);
				ElementCache.RegisterInstance(ret);
			}

			return ret;
		}

		public X_Order_Instructions_Set(string name, string @namespace)
			: base(name, @namespace)
		{
		}

		public void On_ElementXML(XmlWriter xw, SearchFolderElementDescriptor element)
		{
			// A null nodeName writes no wrapper, and the children go into the current element; the
			// matching check below keeps start and end tags balanced.
			if (this.nodeName != null)
			{
				xw.WriteStartElement(NamespacePrefixes.Resolve(this.nodeNamespace), this.nodeName, this.nodeNamespace);
			}
			if (element.StartOrder!=null)
			{
				// GetType() is compared exactly, so a subclass of these order types matches no
				// branch and writes nothing inside.
				if (element.StartOrder.GetType()==typeof(FieldOrder))
				{
					_indexedFieldURI=X_IndexedFieldURI.Instance("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
					_indexedFieldURI.On_ElementXML(xw,(FieldOrder)(object)element.StartOrder);
				}
				if (element.StartOrder.GetType()==typeof(ExtendedFieldOrder))
				{
					_extendedFieldURI=X_ExtendedFieldURI.Instance("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
					_extendedFieldURI.On_ElementXML(xw,(ExtendedFieldOrder)(object)element.StartOrder);
				}
				if (element.StartOrder.GetType()==typeof(AggregateFieldOrder))
				{
					_fieldURI=X_FieldURI.Instance("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
					_fieldURI.On_ElementXML(xw,(AggregateFieldOrder)(object)element.StartOrder);
				}
			}
			if (this.nodeName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
