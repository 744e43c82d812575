/*
 * Reads an NGJ from XML: a target folder id, a list of item ids and a ReturnNewItemIds flag, with
 * any other element passed to a shared ResponseMessage reader on the same object. ITR and UTR both
 * hand all of their elements to a GTR, so changing the cases here also changes what those readers
 * fill.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class GTR : PA<NGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 1 -> ToFolderId
	private FolderId.Reader folderIdReader;
	// 2 -> ItemIds
	private OccurrenceItemId.Reader occurrenceItemIdReader;
	private RecurringMasterItemId.Reader recurringMasterItemIdReader;
	private ItemId.Reader itemIdReader;
	private RecurringMasterItemIdRanges.Reader recurringMasterItemIdRangesReader;
	// 3 -> ReturnNewItemIds

	#endregion private data members

	public GTR( string id ) : base( id ) {
		// Acquired once with a null id and reused for every element the switch does not name.
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static GTR Acquire( string id ) {
		GTR r = ObjectPool.Take<GTR>( id );
		if ( r == null ) {
			r = new GTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, NGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "ToFolderId":
						folderIdReader = FolderId.Reader.Acquire( "ToFolderId" );
						obj.DZ = folderIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "ToFolderId" );
						break;
					case "ItemIds":
						XmlReader children = reader.ReadSubtree();
						// Children are gathered in document order; the four id kinds can be mixed,
						// and an ItemIds element with none of them yields an empty array.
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
										case "RecurringMasterItemId":
											recurringMasterItemIdReader = RecurringMasterItemId.Reader.Acquire( "RecurringMasterItemId" );
											items.Add( recurringMasterItemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "RecurringMasterItemId" );
											break;
										case "ItemId":
											itemIdReader = ItemId.Reader.Acquire( "ItemId" );
											items.Add( itemIdReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemId" );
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
					case "ReturnNewItemIds":
						// An empty ReturnNewItemIds element has no text node to read, so CZ and YZ
						// are left unchanged.
						if ( reader.IsEmptyElement )
							break;
						// Moves onto the text node; "1" and "0" are read first, and
						// Convert.ToBoolean accepts only "True" or "False" in any letter case.
						reader.Read();
						// Worked values: " 1 " trims to "1" and gives true; "0" gives false
						// without calling Convert.ToBoolean; "TRUE" gives true; "yes" makes
						// Convert.ToBoolean throw FormatException.
						String value = reader.Value.Trim();
						obj.CZ = value == "1" || ( value != "0" && Convert.ToBoolean( value ) );
						// YZ records that the flag was supplied, separately from its value in CZ.
						obj.YZ = true;
						break;
					default:
						// Everything else, including unrecognised names, reaches the
						// ResponseMessage reader.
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
