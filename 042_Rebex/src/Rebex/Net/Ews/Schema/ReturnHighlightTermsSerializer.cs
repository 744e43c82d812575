/*
 * Reads a ReturnHighlightTermsType from the current element. Three boolean children are parsed
 * with ReadContentAsBoolean, which follows xs:boolean rules, so 1 and 0 count as well as true and
 * false. Any text node met along the way is stored as instance.Value.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class ReturnHighlightTermsSerializer : ReflectionSerializer< ReturnHighlightTermsType >
	{
		public static ReturnHighlightTermsSerializer Create( string elementName )
		{
			ReturnHighlightTermsSerializer item = SerializerFactory.Get< ReturnHighlightTermsSerializer >( elementName );
			if ( item == null )
			{
				item = new ReturnHighlightTermsSerializer( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public ReturnHighlightTermsSerializer( string elementName ) : base( elementName )
		{
		}

		public override void Deserialize( System.Xml.XmlReader reader, ReturnHighlightTermsType instance )
		{
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "ResetCache":
							instance.ResetCache = reader.ReadContentAsBoolean();
							// Each boolean sets its matching Specified flag to true, which marks
							// that the value came from this element.
							instance.ResetCacheSpecified = true;
							break;

						case "ReturnHighlightTerms":
							instance.ReturnHighlightTerms = reader.ReadContentAsBoolean();
							instance.ReturnHighlightTermsSpecified = true;
							break;

						case "ReturnDeletedItems":
							instance.ReturnDeletedItems = reader.ReadContentAsBoolean();
							instance.ReturnDeletedItemsSpecified = true;
							break;
					}
				}

				// Checked on every pass, outside the element switch; if several text nodes are
				// met, the last one sets Value.
				if ( reader.NodeType == System.Xml.XmlNodeType.Text )
					instance.Value = reader.Value;

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
