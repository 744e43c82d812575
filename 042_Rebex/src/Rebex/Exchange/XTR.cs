/*
 * Reads an HGJ from XML: one item id, a list of field updates, a list of attachments and a
 * MakeItemImmutable flag. The two lists are built from subtree readers; each child is parsed by a
 * reader fetched for its element name and added in document order. Elements not named here are
 * passed to a shared ResponseMessage reader that writes onto the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class XTR : PA<HGJ> {
	#region private data members

	// 0 -> ResponseMessage
	private ResponseMessage.Reader baseReader;
	// 3 -> ItemId
	private ItemId.Reader itemIdReader;
	// 4 -> Updates
	private AppendToItemField.Reader appendToItemFieldReader;
	/// <summary>
	/// The three update readers are replaced on each matching child, so each field holds the last
	/// one fetched.
	/// </summary>
	private DeleteItemField.Reader deleteItemFieldReader;
	private SetItemField.Reader setItemFieldReader;
	// 5 -> Attachments
	private ItemAttachment.Reader itemAttachmentReader;
	/// <summary>
	/// The ItemAttachment and FileAttachment readers are likewise fetched again for each child.
	/// </summary>
	private FileAttachment.Reader fileAttachmentReader;
	// 6 -> MakeItemImmutable

	#endregion private data members

	public XTR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static XTR Acquire( string id ) {
		XTR r = ObjectPool.Take<XTR>( id );
		if ( r == null ) {
			r = new XTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	public override void FromXmlInternal( XmlReader reader, HGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "ItemId":
						itemIdReader = ItemId.Reader.Acquire( "ItemId" );
						// A single ItemId subtree becomes VC; a repeated ItemId element replaces
						// it.
						obj.VC = itemIdReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "ItemId" );
						break;
					// AppendToItemField, DeleteItemField and SetItemField entries can be mixed and
					// keep their document order in HZ; other child names are dropped.
					case "Updates":
						XmlReader children = reader.ReadSubtree();
						List<HMJ> items = new List<HMJ>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name1 = children.LocalName;
								{
									switch ( name1 ) {
										case "AppendToItemField":
											appendToItemFieldReader = AppendToItemField.Reader.Acquire( "AppendToItemField" );
											items.Add( appendToItemFieldReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "AppendToItemField" );
											break;
										case "DeleteItemField":
											deleteItemFieldReader = DeleteItemField.Reader.Acquire( "DeleteItemField" );
											items.Add( deleteItemFieldReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "DeleteItemField" );
											break;
										case "SetItemField":
											setItemFieldReader = SetItemField.Reader.Acquire( "SetItemField" );
											items.Add( setItemFieldReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "SetItemField" );
											break;
									}
								}
							}
							ReadWithAttributes( children );
						}
						obj.HZ = items.ToArray();
						break;
					// Item and file attachments go into one MEK array in document order; an empty
					// Attachments element gives an empty array.
					case "Attachments":
						XmlReader children2 = reader.ReadSubtree();
						List<MEK> items2 = new List<MEK>();
						while ( SkipUntilElement( children2 ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name1 = children2.LocalName;
								{
									switch ( name1 ) {
										case "ItemAttachment":
											itemAttachmentReader = ItemAttachment.Reader.Acquire( "ItemAttachment" );
											items2.Add( itemAttachmentReader.FromXmlInternal( children2.ReadSubtree() ) );
											ReadToEndOf( reader, "ItemAttachment" );
											break;
										case "FileAttachment":
											fileAttachmentReader = FileAttachment.Reader.Acquire( "FileAttachment" );
											items2.Add( fileAttachmentReader.FromXmlInternal( children2.ReadSubtree() ) );
											ReadToEndOf( reader, "FileAttachment" );
											break;
									}
								}
							}
							ReadWithAttributes( children2 );
						}
						obj.TY = items2.ToArray();
						break;
					case "MakeItemImmutable":
						// An empty MakeItemImmutable element has no text to read, so PZ and BZ
						// keep their previous values.
						if ( reader.IsEmptyElement )
							break;
						reader.Read();
						// Worked values: "True" lowers to "true" and gives true, "0" gives false,
						// and "yes" makes XmlConvert.ToBoolean throw FormatException.
						String value = reader.Value;
						// XmlConvert.ToBoolean takes "true", "false", "1" and "0"; lowered first.
						obj.PZ = XmlConvert.ToBoolean( value.ToLowerInvariant() );
						// BZ records that MakeItemImmutable was present, separately from its value
						// in PZ.
						obj.BZ = true;
						break;
					default:
						// Unnamed elements reach the ResponseMessage reader with the same obj.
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
