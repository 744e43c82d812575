/*
 * Reads a YGJ from XML: shape, paging view, grouping, restriction, sort order, parent folders,
 * query string and traversal. Each single-valued element is parsed by a reader fetched for that
 * element name. SortOrder and ParentFolderIds are walked through subtree readers and collected
 * into arrays in document order. Elements it does not name go to a shared ResponseMessage reader
 * that writes onto the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
namespace Rebex.Exchange {
internal class PTR : PA<YGJ> {
	#region private data members

	/// <summary>
	/// Acquired once in the constructor with a null id and used for every element the switch does
	/// not name.
	/// </summary>
	private ResponseMessage.Reader baseReader;
	// 0 -> ItemShape
	private ItemShape.Reader itemShapeReader;
	// 1 -> FractionalPageItemView
	private FractionalPageItemView.Reader fractionalPageItemViewReader;
	// 2 -> IndexedPageItemView
	private IndexedPageItemView.Reader indexedPageItemViewReader;
	// 3 -> ContactsView
	private ContactsView.Reader contactsViewReader;
	// 4 -> CalendarView
	private CalendarView.Reader calendarViewReader;
	// 5 -> SeekToConditionPageItemView
	private SeekToConditionPageItemView.Reader seekToConditionPageItemViewReader;
	// 6 -> GroupBy
	private GroupBy.Reader groupByReader;
	// 7 -> DistinguishedGroupBy
	private DistinguishedGroupBy.Reader distinguishedGroupByReader;
	// 8 -> Restriction
	private Restriction.Reader restrictionReader;
	// 9 -> SortOrder
	private SortOrder.Reader fieldOrderReader;
	// 10 -> ParentFolderIds
	private DistinguishedFolderId.Reader distinguishedFolderIdReader;
	private ParentFolderId.Reader folderIdReader;
	// 11 -> QueryString
	private QueryString.Reader queryStringReader;
	// 12 -> Traversal

	#endregion private data members

	public PTR( string id ) : base( id ) {
		baseReader = ResponseMessage.Reader.Acquire( null );
	}

	public static PTR Acquire( string id ) {
		PTR r = ObjectPool.Take<PTR>( id );
		if ( r == null ) {
			r = new PTR( id );
			ObjectPool.Add( r );
		}
		return r;
	}


	#region override FromXmlInternal


	/// <summary>
	/// Fields are set as their elements appear, so a later element overwrites an earlier value for
	/// the same field.
	/// </summary>
	public override void FromXmlInternal( XmlReader reader, YGJ obj ) {
		if ( Match( reader ) )
			ReadWithAttributes( reader );

		do {
			if ( ( reader.NodeType == XmlNodeType.Element ) ||
				( reader.NodeType == XmlNodeType.Attribute ) ) {
				switch ( reader.LocalName ) {
					case "ItemShape":
						itemShapeReader = ItemShape.Reader.Acquire( "ItemShape" );
						obj.HK = itemShapeReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "ItemShape" );
						break;
					// FractionalPageItemView and the four view cases after it all write AC, so
					// when more than one is present the last one in the document wins.
					case "FractionalPageItemView":
						fractionalPageItemViewReader = FractionalPageItemView.Reader.Acquire( "FractionalPageItemView" );
						obj.AC = fractionalPageItemViewReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "FractionalPageItemView" );
						break;
					case "IndexedPageItemView":
						indexedPageItemViewReader = IndexedPageItemView.Reader.Acquire( "IndexedPageItemView" );
						obj.AC = indexedPageItemViewReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "IndexedPageItemView" );
						break;
					case "ContactsView":
						contactsViewReader = ContactsView.Reader.Acquire( "ContactsView" );
						obj.AC = contactsViewReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "ContactsView" );
						break;
					case "CalendarView":
						calendarViewReader = CalendarView.Reader.Acquire( "CalendarView" );
						obj.AC = calendarViewReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "CalendarView" );
						break;
					case "SeekToConditionPageItemView":
						seekToConditionPageItemViewReader = SeekToConditionPageItemView.Reader.Acquire( "SeekToConditionPageItemView" );
						obj.AC = seekToConditionPageItemViewReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "SeekToConditionPageItemView" );
						break;
					// GroupBy and DistinguishedGroupBy share KZ in the same way; the later element
					// replaces the earlier one.
					case "GroupBy":
						groupByReader = GroupBy.Reader.Acquire( "GroupBy" );
						obj.KZ = groupByReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "GroupBy" );
						break;
					case "DistinguishedGroupBy":
						distinguishedGroupByReader = DistinguishedGroupBy.Reader.Acquire( "DistinguishedGroupBy" );
						obj.KZ = distinguishedGroupByReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "DistinguishedGroupBy" );
						break;
					case "Restriction":
						restrictionReader = Restriction.Reader.Acquire( "Restriction" );
						obj.OY = restrictionReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "Restriction" );
						break;
					// Only FieldOrder children are kept; each is parsed by a SortOrder reader
					// fetched under the name FieldOrder and added in document order.
					case "SortOrder":
						XmlReader children = reader.ReadSubtree();
						List<YMJ> items = new List<YMJ>();
						while ( SkipUntilElement( children ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name = children.LocalName;
								{
									switch ( name ) {
										case "FieldOrder":
											fieldOrderReader = SortOrder.Reader.Acquire( "FieldOrder" );
											items.Add( fieldOrderReader.FromXmlInternal( children.ReadSubtree() ) );
											ReadToEndOf( reader, "FieldOrder" );
											break;
									}
								}
							}
							ReadWithAttributes( children );
						}
						// UK is replaced on every SortOrder element and becomes an empty array
						// when SortOrder has no FieldOrder child.
						obj.UK = items.ToArray();
						break;
					case "ParentFolderIds":
						// DistinguishedFolderId and FolderId children can be mixed and land in one
						// GXK array in the order they appear.
						XmlReader children2 = reader.ReadSubtree();
						List<GXK> items2 = new List<GXK>();
						while ( SkipUntilElement( children2 ) ) {
							if ( reader.NodeType == XmlNodeType.Element ) {
								string name = children2.LocalName;
								{
									switch ( name ) {
										case "DistinguishedFolderId":
											distinguishedFolderIdReader = DistinguishedFolderId.Reader.Acquire( "DistinguishedFolderId" );
											items2.Add( distinguishedFolderIdReader.FromXmlInternal( children2.ReadSubtree() ) );
											ReadToEndOf( reader, "DistinguishedFolderId" );
											break;
										case "FolderId":
											// A FolderId child is parsed by a ParentFolderId
											// reader fetched under the name FolderId.
											folderIdReader = ParentFolderId.Reader.Acquire( "FolderId" );
											items2.Add( folderIdReader.FromXmlInternal( children2.ReadSubtree() ) );
											ReadToEndOf( reader, "FolderId" );
											break;
									}
								}
							}
							ReadWithAttributes( children2 );
						}
						// An empty ParentFolderIds element leaves WY as an empty array rather than
						// null.
						obj.WY = items2.ToArray();
						break;
					case "QueryString":
						queryStringReader = QueryString.Reader.Acquire( "QueryString" );
						obj.IY = queryStringReader.FromXmlInternal( reader.ReadSubtree() );
						ReadToEndOf( reader, "QueryString" );
						break;
					case "Traversal":
						string Traversal1 = reader.ReadContentAsString();
						// No presence flag accompanies QY, unlike the enum fields in the other
						// readers.
						obj.QY = ExtEnum.Parse<ItemQueryTraversalType>(  Traversal1 );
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
