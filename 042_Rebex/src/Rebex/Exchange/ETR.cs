/*
 * Reads a BGJ from XML: known elements fill its folder id, its items value and two enum settings,
 * and every other element goes to a shared ResponseMessage reader that writes onto the same
 * object.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class ETR : PA<BGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 1 -> SavedItemFolderId
	private FolderId.Reader folderIdReader;
	// 2 -> Items
	private AttachmentId.Reader attachmentIdReader;
	// 3 -> MessageDisposition
	// 4 -> SendMeetingInvitations

	#endregion private data members

	public ETR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static ETR Acquire( string id ) {
		ETR r = ObjectPool.Take<ETR>( id );
		if ( r == null ) {
			r = new ETR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, BGJ obj ) {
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
					case "Items":
						// The whole Items subtree is parsed by an AttachmentId reader fetched
						// under the name Items and yields one QZ value, not a list.
						attachmentIdReader = AttachmentId.Reader.Acquire( "Items" );
						obj.QZ = attachmentIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "Items" );
						break;
					case "MessageDisposition":
						string MessageDisposition1 = reader.ReadContentAsString();
						// ExtEnum.Parse turns the element text into a MessageDispositionType; IZ
						// then records that the element was present, and nothing here sets it back
						// to false.
						obj.UZ = ExtEnum.Parse<MessageDispositionType>(  MessageDisposition1 );
						obj.IZ = true;
						break;
					case "SendMeetingInvitations":
						string SendMeetingInvitations1 = reader.ReadContentAsString();
						// Same pairing as MessageDisposition: EZ gets the parsed value and WT
						// marks it as given.
						obj.EZ = ExtEnum.Parse<CalendarItemCreateOrDeleteOperation>(  SendMeetingInvitations1 );
						obj.WT = true;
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
