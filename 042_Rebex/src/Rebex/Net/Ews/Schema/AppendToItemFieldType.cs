/*
 * Reads an AppendToItemFieldUpdate. The loop over the current element's children matches eleven
 * item kinds by local name, deserializes the matched one through its own serializer on a subtree
 * reader, and stores it in instance.Item. Any other child goes, with the same reader and instance,
 * to an ItemChangeDescriptionType, which passes it on to a ChangeDescriptionType to fill the field
 * reference. That chain compiles only because AppendToItemFieldUpdate converts to
 * DisposeguidePropertyUpdate, and that converts to ChangeDescription. Item holds one value, so if
 * a Message and then a Contact appear, the Contact is what remains.
 */
namespace Rebex.Net.Ews.Schema
{
	internal class AppendToItemFieldType : ReflectionSerializer< AppendToItemFieldUpdate >
	{
		/// <summary>
		/// Created once in the constructor under a null element name. It receives every child name
		/// the switch below does not list.
		/// </summary>
		ItemChangeDescriptionType			MyItemChangeDescriptionSerializer;
		/// <summary>
		/// The item serializers start out unset. Each is fetched from SerializerFactory by its tag
		/// only when that tag is met, and is overwritten on every later match.
		/// </summary>
		TaskSerializer						MyTaskSerializer;
		PostItemSerializer					MyPostItemSerializer;
		ItemSerializer						MyItemSerializer;
		MeetingCancellationSerializer		MyMeetingCancellationSerializer;
		MessageSerializer					MyMessageSerializer;
		CalendarItemSerializer				MyCalendarItemSerializer;
		ContactSerializer					MyContactSerializer;
		DistributionListSerializer			MyDistributionListSerializer;
		MeetingMessageSerializer			MyMeetingMessageSerializer;
		MeetingRequestSerializer			MyMeetingRequestSerializer;
		MeetingResponseSerializer			MyMeetingResponseSerializer;

		public static AppendToItemFieldType Create( string elementName )
		{
			AppendToItemFieldType item = SerializerFactory.Get< AppendToItemFieldType >( elementName );
			if ( item == null )
			{
				item = new AppendToItemFieldType( elementName );
				SerializerFactory.Register( item );
			}
			return item;
		}

		public AppendToItemFieldType( string elementName ) : base( elementName )
		{
			MyItemChangeDescriptionSerializer = ItemChangeDescriptionType.Create( null );
		}

		public override void Deserialize( System.Xml.XmlReader reader, AppendToItemFieldUpdate instance )
		{
			// An empty element is stepped over once before the loop. The first pass of the
			// do/while still runs on the node the reader then stands on.
			bool isEmpty = IsEmptyElement( reader );
			if ( isEmpty )
				ReadNext( reader );

			do
			{
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute )
				{
					switch ( reader.LocalName )
					{
						case "Task":
							MyTaskSerializer					= TaskSerializer.Create( "Task" );
							// ReadSubtree confines the nested read to this Task element, and
							// ReadToClosingNode with the same tag then realigns the outer reader.
							// Every other item case follows the same three steps with its own tag.
							instance.Item						= MyTaskSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "Task" );
							break;

						case "PostItem":
							MyPostItemSerializer				= PostItemSerializer.Create( "PostItem" );
							instance.Item						= MyPostItemSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "PostItem" );
							break;

						case "Item":
							MyItemSerializer					= ItemSerializer.Create( "Item" );
							instance.Item						= MyItemSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "Item" );
							break;

						case "MeetingCancellation":
							MyMeetingCancellationSerializer		= MeetingCancellationSerializer.Create( "MeetingCancellation" );
							instance.Item						= MyMeetingCancellationSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "MeetingCancellation" );
							break;

						case "Message":
							MyMessageSerializer					= MessageSerializer.Create( "Message" );
							instance.Item						= MyMessageSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "Message" );
							break;

						case "CalendarItem":
							MyCalendarItemSerializer			= CalendarItemSerializer.Create( "CalendarItem" );
							instance.Item						= MyCalendarItemSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "CalendarItem" );
							break;

						case "Contact":
							MyContactSerializer					= ContactSerializer.Create( "Contact" );
							instance.Item						= MyContactSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "Contact" );
							break;

						case "DistributionList":
							MyDistributionListSerializer		= DistributionListSerializer.Create( "DistributionList" );
							instance.Item						= MyDistributionListSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "DistributionList" );
							break;

						case "MeetingMessage":
							MyMeetingMessageSerializer			= MeetingMessageSerializer.Create( "MeetingMessage" );
							instance.Item						= MyMeetingMessageSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "MeetingMessage" );
							break;

						case "MeetingRequest":
							MyMeetingRequestSerializer			= MeetingRequestSerializer.Create( "MeetingRequest" );
							instance.Item						= MyMeetingRequestSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "MeetingRequest" );
							break;

						case "MeetingResponse":
							MyMeetingResponseSerializer			= MeetingResponseSerializer.Create( "MeetingResponse" );
							instance.Item						= MyMeetingResponseSerializer.Deserialize( reader.ReadSubtree() );
							ReadToClosingNode( reader, "MeetingResponse" );
							break;

						default:
							// The nested call runs its own loop, including MoveToNextChild, on
							// this same reader, so the outer loop continues from wherever that
							// loop left it.
							MyItemChangeDescriptionSerializer.Deserialize( reader, instance );
							break;
					}
				}

				if ( ReadPastChild )
					ReadNext( reader );
			}
			while ( MoveToNextChild( reader ) );
		}
	}
}
