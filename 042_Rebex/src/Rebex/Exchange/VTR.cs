/*
 * Reads an MGJ from XML: a delete type, meeting-cancellation and task-occurrence enums, a
 * read-receipt flag and a list of item ids. Elements it does not name are passed to a shared
 * ResponseMessage reader that writes onto the same object. The ItemIds list is built from a
 * subtree reader, with each of four id kinds parsed by a reader fetched for its name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class VTR : PA<MGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 1 -> DeleteType
	// 2 -> SendMeetingCancellations
	// 3 -> AffectedTaskOccurrences
	// 4 -> SuppressReadReceipts
	// 5 -> ItemIds
	private OccurrenceItemId.Reader occurrenceItemIdReader;
	/// <summary>
	/// These four reader fields are reassigned each time a matching child is met, so after a call
	/// each holds the last one fetched.
	/// </summary>
	private ItemId.Reader itemIdReader;
	private RecurringMasterItemId.Reader recurringMasterItemIdReader;
	private RecurringMasterItemIdRanges.Reader recurringMasterItemIdRangesReader;

	#endregion private data members

	public VTR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static VTR Acquire( string id ) {
		VTR r = ObjectPool.Take<VTR>( id );
		if ( r == null ) {
			r = new VTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, MGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "DeleteType":
						string DeleteType1 = reader.ReadContentAsString();
						// ZZ is set with no presence flag, unlike the next three fields.
						obj.ZZ = ExtEnum.Parse<DeleteType>(  DeleteType1 );

						break;
					case "SendMeetingCancellations":
						string SendMeetingCancellations1 = reader.ReadContentAsString();
						obj.TZ = ExtEnum.Parse<CalendarItemCreateOrDeleteOperation>(  SendMeetingCancellations1 );
						// NZ, LZ and MZ each record that their element appeared; nothing in this
						// reader sets them back to false.
						obj.NZ = true;
						break;
					case "AffectedTaskOccurrences":
						string AffectedTaskOccurrences1 = reader.ReadContentAsString();
						obj.AZ = ExtEnum.Parse<AffectedTaskOccurrencesType>(  AffectedTaskOccurrences1 );
						obj.LZ = true;
						break;
					case "SuppressReadReceipts":
						obj.WJ = reader.ReadContentAsBoolean();
						obj.MZ = true;
						break;
					// Child ids are kept in document order and may mix the four kinds; an ItemIds
					// element with none of them still yields an empty JK array, and a second
					// ItemIds replaces the first.
					case "ItemIds":
						XmlReader children = reader.ReadSubtree();
						List<GIK> items = new List<GIK>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name1 = children.LocalName;
								{
									switch ( name1 ) {
										case "OccurrenceItemId":
											occurrenceItemIdReader = OccurrenceItemId.Reader.Acquire( "OccurrenceItemId" );
											items.Add( occurrenceItemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "OccurrenceItemId" );
											break;
										case "ItemId":
											itemIdReader = ItemId.Reader.Acquire( "ItemId" );
											items.Add( itemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemId" );
											break;
										case "RecurringMasterItemId":
											recurringMasterItemIdReader = RecurringMasterItemId.Reader.Acquire( "RecurringMasterItemId" );
											items.Add( recurringMasterItemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "RecurringMasterItemId" );
											break;
										case "RecurringMasterItemIdRanges":
											recurringMasterItemIdRangesReader = RecurringMasterItemIdRanges.Reader.Acquire( "RecurringMasterItemIdRanges" );
											items.Add( recurringMasterItemIdRangesReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "RecurringMasterItemIdRanges" );
											break;
									}
								}
							}
							ReadWithAttributes( children );
						}
						obj.JK = items.ToArray();
						break;
					default:
						// Anything else, such as an unknown element name, goes to the
						// ResponseMessage reader with the same obj.
						baseReader.FromXmlInternal( reader, obj );
						break;
				}
			}


			if ( DoEndTagReading )
				ReadWithAttributes( reader );

		} while ( ReadToNextTag( reader ) );
	}

	#endregion override FromXmlInternal
}//class
}//ns
