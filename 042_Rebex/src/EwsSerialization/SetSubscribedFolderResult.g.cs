using System.Xml;

namespace EwsSerialization
{
	internal class SetSubscribedFolderResult : XmlTypeBase
	{
		public static SetSubscribedFolderResult GetOrCreate(string name, string ns)
		{
			SetSubscribedFolderResult @as = TypeCache.Get<SetSubscribedFolderResult>(ns + "/" + name);
			if (@as == null)
			{
				@as = new SetSubscribedFolderResult(name, ns);
				TypeCache.Register(@as);
			}
			return @as;
		}

		public SetSubscribedFolderResult(string name, string ns)
		  : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, SerializationContext context)
		{
			if (null != ElementName)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (null != ElementName)
			{
				writer.WriteEndElement();
			}
		}
	}
}
