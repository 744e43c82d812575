/*
 * Reads an update-item response element into an UpdateItemResponseMessage. ConflictResults is read
 * by ConflictResultsConverter, and every other element goes to the GetItemResponseItemsConverter
 * fetched in the constructor, which reads Items and passes anything else on to
 * ResponseMessageConverter.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class UpdateItemResponseConflictResultsConverter : ObjectConverter<UpdateItemResponseMessage>
	{
		private GetItemResponseItemsConverter _itemsResponseConverter;
		private ConflictResultsConverter _conflictResultsConverter;

		public static UpdateItemResponseConflictResultsConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<UpdateItemResponseConflictResultsConverter>(elementName);
			if (result == null)
			{
				result = new UpdateItemResponseConflictResultsConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public UpdateItemResponseConflictResultsConverter(string elementName)
			: base(elementName)
		{
			// The fallback is the get-item converter rather than the response-message converter,
			// so an Items child is also read into this object.
			_itemsResponseConverter = GetItemResponseItemsConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, UpdateItemResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:ConflictResults
					if (reader.LocalName == "ConflictResults")
					{
						_conflictResultsConverter = ConflictResultsConverter.Create("ConflictResults");
						// The result of ConflictResultsConverter, which reads only Count, replaces
						// any earlier ConflictResults.
						value.ConflictResults = _conflictResultsConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "ConflictResults");
					}
					else
					{
						// Everything else is passed to the get-item converter with the same reader
						// and target.
						_itemsResponseConverter.ReadXml(reader, value);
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
