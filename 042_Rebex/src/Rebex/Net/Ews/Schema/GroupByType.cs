/*
 * Reads a GroupBy. A StandardGroupBy child is mapped through StandardGroupByHelper.FromString.
 * Every other element or attribute node goes to an AggregationType created in the constructor,
 * which reads Order into the same instance.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class GroupByType : ReflectionSerializer< GroupBy >
	{
		AggregationType				MyAggregationSerializer;

		public static GroupByType Create( string elementName )
		{
			GroupByType item = SerializerFactory.Get< GroupByType >( elementName );
			if ( item == null )
			{
				item = new GroupByType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public GroupByType( string elementName ) : base( elementName )
		{
			MyAggregationSerializer = AggregationType.Create( null );
		}

		public override void Deserialize( System.Xml.XmlReader reader, GroupBy instance )
		{
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					if ( reader.LocalName == "StandardGroupBy" )
					{
						// For an empty StandardGroupBy tag the property keeps its previous value.
						// Otherwise Read moves onto the first child node, and that node's Value is
						// taken as the text.
						if ( !reader.IsEmptyElement )
						{
							reader.Read();
							string textValue = reader.Value;
							instance.StandardGroupBy = Rebex.Net.Ews.StandardGroupByHelper.FromString( textValue );
						}
					}
					else
					{
						MyAggregationSerializer.Deserialize( reader, instance );
					}
				}

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
