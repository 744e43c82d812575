/*
 * Reads a PGJ from XML: a saved-item folder id, a list of ItemChange entries, conflict and
 * disposition enums and a read-receipt flag. Other elements are passed to a shared ResponseMessage
 * reader that writes onto the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class QTR : PA<PGJ> {
	#region private data members

	private ResponseMessage.Reader baseReader;
	// 0 -> SavedItemFolderId
	private FolderId.Reader folderIdReader;
	// 1 -> ItemChanges
	private ItemChange.Reader itemChangeReader;
	// 2 -> ConflictResolution
	// 3 -> MessageDisposition
	// 4 -> SendMeetingInvitationsOrCancellations
	// 5 -> SuppressReadReceipts

	#endregion private data members

	public QTR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static QTR Acquire( string id ) {
		QTR r = ObjectPool.Take<QTR>( id );
		if ( r == null ) {
			r = new QTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, PGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "SavedItemFolderId":
						folderIdReader = FolderId.Reader.Acquire( "SavedItemFolderId" );
						obj.JZ = folderIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "SavedItemFolderId" );
						break;
					// Each ItemChange child is parsed by its own reader and added in document
					// order; other child names are skipped, and an empty ItemChanges element
					// yields an empty OZ array.
					case "ItemChanges":
						XmlReader children = reader.ReadSubtree();
						List<LMJ> items = new List<LMJ>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name = children.LocalName;
								{
									switch ( name ) {
										case "ItemChange":
											itemChangeReader = ItemChange.Reader.Acquire( "ItemChange" );
											items.Add( itemChangeReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemChange" );
											break;
									}
								}
							}
							ReadWithAttributes( children );
						}
						obj.OZ = items.ToArray();
						break;
					case "ConflictResolution":
						string ConflictResolution1 = reader.ReadContentAsString();
						// GZ is set without a presence flag, unlike the three fields below.
						obj.GZ = ExtEnum.Parse<ConflictResolutionType>(  ConflictResolution1 );
						break;
					case "MessageDisposition":
						string MessageDisposition1 = reader.ReadContentAsString();
						obj.UZ = ExtEnum.Parse<MessageDispositionType>(  MessageDisposition1 );
						// IZ, XZ and MZ below each mark that their element was present, and they
						// are only ever set to true here.
						obj.IZ = true;
						break;
					case "SendMeetingInvitationsOrCancellations":
						string SendMeetingInvitationsOrCancellations1 = reader.ReadContentAsString();
						obj.VZ = ExtEnum.Parse<CalendarItemUpdateOperationType>(  SendMeetingInvitationsOrCancellations1 );
						obj.XZ = true;
						break;
					case "SuppressReadReceipts":
						// The value goes to WJ, and MZ records that the element was given.
						obj.WJ = reader.ReadContentAsBoolean();
						obj.MZ = true;
						break;
					default:
						// Elements not named above, including any with unknown names, go to the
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
