/*
 * Reads only the Order child of an aggregation and maps its text through
 * SearchDirectionHelper.FromString; every other node is passed over. Serializers for derived types
 * create it with a null element name and call it from their fallback branches to fill the
 * Aggregation part of their own objects.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class AggregationType : SerializerBase
	{
		public static AggregationType Create( string elementName )
		{
			AggregationType item = SerializerFactory.Get< AggregationType >( elementName );
			if ( item == null )
			{
				item = new AggregationType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public AggregationType( string elementName ) : base( elementName )
		{
		}

		public void Deserialize( System.Xml.XmlReader reader, Aggregation instance )
		{
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					if ( reader.LocalName == "Order" )
					{
						string textValue = reader.ReadContentAsString();
						instance.Order = Rebex.Net.Ews.SearchDirectionHelper.FromString( textValue ); 
					}
				}

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
