/*
 * Fills archive-related response objects from XML: BTR fills a ZGJ and OTR fills a TGJ. Each
 * FromXmlInternal walks the tags one at a time and handles the elements it knows: lists of item
 * ids, a folder id and a boolean. Every other element goes to a ResponseMessage reader that writes
 * onto the same target object. An item-id list is read through a subtree reader; each recognised
 * child is parsed by a reader fetched for that child's name, and the results are gathered in
 * document order into an array. Instances come from Acquire, which reuses an ObjectPool entry for
 * the id before building a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
/// <summary>
/// Reader for a ZGJ; the nested-reader fields below are reassigned each time a matching element is
/// met rather than set once, so after a call each holds the last reader fetched.
/// </summary>
internal class BTR : PA<ZGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 1 -> ItemIds
	private RecurringMasterItemId.Reader recurringMasterItemIdReader;
	private RecurringMasterItemIdRanges.Reader recurringMasterItemIdRangesReader;
	private ItemId.Reader itemIdReader;
	private OccurrenceItemId.Reader occurrenceItemIdReader;
	// 2 -> SavedItemFolderId
	private FolderId.Reader folderIdReader;

	#endregion private data members

	public BTR( string id ) : base( id ) {
		// The ResponseMessage reader is acquired once, with a null id, and reused for every
		// element this reader does not handle itself.
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	/// <summary>
	/// ObjectPool.Take returns null when no instance is available for this id; only then is a new
	/// BTR built and handed to ObjectPool.Add.
	/// </summary>
	public static BTR Acquire( string id ) {
		BTR r = ObjectPool.Take<BTR>( id );
		if ( r == null ) {
			r = new BTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	/// <summary>
	/// When Match accepts the current node, ReadWithAttributes is called on it first; the do-while
	/// then runs once per tag and stops when ReadToNextTag returns false, so the body always gets
	/// at least one pass.
	/// </summary>
	public override void FromXmlInternal( XmlReader reader, ZGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			// Text, whitespace and end-tag nodes skip the switch and go straight to the end-tag
			// step below.
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "ItemIds":
						// ReadSubtree limits the inner loop to the ItemIds element and its
						// descendants, so the loop cannot read past the closing tag of ItemIds.
						XmlReader children = reader.ReadSubtree();
						// An ItemIds element with no recognised children still yields an empty
						// array rather than leaving JK as it was.
						List<GIK> items = new List<GIK>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name = children.LocalName;
								{
									// Child elements with any other name match no case and add
									// nothing to the list.
									switch ( name ) {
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
										case "ItemId":
											itemIdReader = ItemId.Reader.Acquire( "ItemId" );
											items.Add( itemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemId" );
											break;
										case "OccurrenceItemId":
											occurrenceItemIdReader = OccurrenceItemId.Reader.Acquire( "OccurrenceItemId" );
											items.Add( occurrenceItemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "OccurrenceItemId" );
											break;
									}
								}
							}
							ReadWithAttributes( children );
						}
						// Assignment replaces any array from an earlier ItemIds element, so if the
						// element repeats only the last one survives.
						obj.JK = items.ToArray();
						break;
					case "SavedItemFolderId":
						folderIdReader = FolderId.Reader.Acquire( "SavedItemFolderId" );
						// One FolderId value is built from the whole SavedItemFolderId subtree and
						// stored in JZ.
						obj.JZ = folderIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "SavedItemFolderId" );
						break;
					case "SaveItemToFolder":
						// Unlike the enum fields in the sibling readers, no presence flag is set
						// alongside SZ.
						obj.SZ = reader.ReadContentAsBoolean();
						break;
					default:
						// Any element not named above goes to the shared ResponseMessage reader
						// with the same obj, so both readers fill one object.
						baseReader.FromXmlInternal( reader, obj );
						break;
				}

			}


			// When DoEndTagReading is on, one more ReadWithAttributes call is made on the outer
			// reader before moving to the next tag.
			if ( DoEndTagReading )
				ReadWithAttributes( reader );

		} while ( ReadToNextTag( reader ) );
	}

	#endregion override FromXmlInternal
}//class
/// <summary>
/// Same pattern as BTR for a TGJ: it reads ArchiveSourceFolderId into FZ and ItemIds into JK, and
/// leaves everything else to the ResponseMessage reader.
/// </summary>
internal class OTR : PA<TGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 1 -> ArchiveSourceFolderId
	private FolderId.Reader folderIdReader;
	// 2 -> ItemIds
	private OccurrenceItemId.Reader occurrenceItemIdReader;
	private RecurringMasterItemId.Reader recurringMasterItemIdReader;
	private RecurringMasterItemIdRanges.Reader recurringMasterItemIdRangesReader;
	private ItemId.Reader itemIdReader;

	#endregion private data members

	public OTR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static OTR Acquire( string id ) {
		OTR r = ObjectPool.Take<OTR>( id );
		if ( r == null ) {
			r = new OTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, TGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "ArchiveSourceFolderId":
						folderIdReader = FolderId.Reader.Acquire( "ArchiveSourceFolderId" );
						obj.FZ = folderIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "ArchiveSourceFolderId" );
						break;
					case "ItemIds":
						XmlReader children = reader.ReadSubtree();
						List<GIK> items = new List<GIK>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name = children.LocalName;
								{
									switch ( name ) {
										case "ItemId":
											itemIdReader = ItemId.Reader.Acquire( "ItemId" );
											items.Add( itemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemId" );
											break;
										case "OccurrenceItemId":
											occurrenceItemIdReader = OccurrenceItemId.Reader.Acquire( "OccurrenceItemId" );
											items.Add( occurrenceItemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "OccurrenceItemId" );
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
						// Same rule as in BTR: an empty ItemIds gives an empty array, and a
						// repeated one replaces the earlier array.
						obj.JK = items.ToArray();
						break;
					default:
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
