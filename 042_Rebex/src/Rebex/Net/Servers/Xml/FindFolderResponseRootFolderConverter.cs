/*
 * Reads a find-folder response element into a FindFolderResponseMessage. The RootFolder child goes
 * to RootFolderConverter, which expands folders and paging values, and every other element goes to
 * the ResponseMessageConverter fetched once in the constructor.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class FindFolderResponseRootFolderConverter : ObjectConverter<FindFolderResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private RootFolderConverter _rootFolderConverter;

		public static FindFolderResponseRootFolderConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<FindFolderResponseRootFolderConverter>(elementName);
			if (result == null)
			{
				result = new FindFolderResponseRootFolderConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public FindFolderResponseRootFolderConverter(string elementName)
			: base(elementName)
		{
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, FindFolderResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:RootFolder
					if (reader.LocalName == "RootFolder")
					{
						_rootFolderConverter = RootFolderConverter.Create("RootFolder");
						// RootFolderConverter reads from a subtree reader limited to the
						// RootFolder element, and ReadEndElement is then called on the outer
						// reader for that element's closing tag.
						value.RootFolder = _rootFolderConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "RootFolder");
					}
					else
					{
						// Any other element fills the same object through the shared
						// response-message converter.
						_responseMessageConverter.ReadXml(reader, value);
					}
				}
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
