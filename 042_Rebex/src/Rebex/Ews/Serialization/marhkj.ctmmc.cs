/*
 * Rebuilds EWS request objects from XML, with one deserializer class for each request type. Each
 * class hands out instances through GetInstance, which looks them up in DeserializerCache by type
 * and name. Its ReadContent walks the nodes of the element and fills the result object the caller
 * supplies, matching child names it knows. A child with its own model type goes to another
 * deserializer over a subtree reader, a list wrapper becomes an array, and plain text is parsed in
 * place. Any other name is passed on: the delegate requests go to BaseDelegateDeserializer, which
 * passes on to BaseRequestDeserializer, and every other request goes directly to
 * BaseRequestDeserializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using _model = Rebex.Ews.Serialization;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Reads an UpdateUserReminders request: the ReminderItemActions list here, and everything else
	/// through the shared request-level deserializer.
	/// </summary>
	internal class UpdateUserRemindersDeserializer : ElementDeserializer<_model.UpdateUserReminders>
	{
		/// <summary>
		/// Fetched once in the constructor under a null name, then used for every element name this
		/// class does not match.
		/// </summary>
		private BaseRequestDeserializer baseDeserializer;
		/// <summary>
		/// Reassigned each time a ReminderItemAction child is met, so it only holds the most
		/// recently fetched instance; nothing reads it between elements.
		/// </summary>
		private ReminderItemActionDeserializer reminderItemActionDeserializer;
		/// <summary>
		/// Find first, and construct and Register only on a miss, so a later Find for the same type
		/// and name can return this instance instead of building a new one. The name is part of the
		/// key, which is why callers pass the element name they are about to read.
		/// </summary>
		public static UpdateUserRemindersDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<UpdateUserRemindersDeserializer>( name );
			if ( ret == null )
			{
				ret = new UpdateUserRemindersDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		/// <summary>
		/// The name goes to the base class; the request-level helper is taken from the cache here
		/// rather than on each read, so ReadContent can use it without a lookup.
		/// </summary>
		public UpdateUserRemindersDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		/// <summary>
		/// Fills the supplied result in place and returns nothing. A field whose element is absent
		/// keeps whatever value the caller's object already had.
		/// </summary>
		public override void ReadContent( System.Xml.XmlReader reader, _model.UpdateUserReminders result )
		{
			// This start check runs once, before the loop. Because the loop is a do/while, the
			// current node is examined before ReadSibling is consulted for the first time.
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				// Only Element and Attribute nodes are dispatched by name. Any other node type,
				// such as text or whitespace, drops straight to the AdvanceAfterElement check and
				// then to ReadSibling.
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// The wrapper's children are gathered into a list first and turned into an
					// array once the wrapper ends. For example, three ReminderItemAction children
					// become a three-element array in document order.
					case "ReminderItemActions":
						{
							// The subtree reader is limited to this wrapper and its descendants,
							// so the inner loop cannot run past the wrapper's end. The list starts
							// empty, so a wrapper with no matching children still produces a
							// zero-length array, not null.
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.ReminderItemAction> listReminderItemAction = new List<_model.ReminderItemAction>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "ReminderItemAction":
										{
											// The instance is fetched under the element name
											// "ReminderItemAction", so it is cached separately
											// from any ReminderItemActionDeserializer registered
											// under another name.
											reminderItemActionDeserializer = ReminderItemActionDeserializer.GetInstance( "ReminderItemAction" );
											// The child is parsed from its own subtree reader. The
											// outer reader is handed to EndElement only after
											// Deserialize returns, because an XmlReader should not
											// be moved while a subtree reader over it is still in
											// use.
											listReminderItemAction.Add( reminderItemActionDeserializer.Deserialize( xsubr.ReadSubtree() ) );
											EndElement( reader, "ReminderItemAction" );
										}
										break;
									}
								}
								// Runs after every child, matched or not. A child with any other
								// name is never added to the list.
								Skip( xsubr );
							}
							// Replaces the whole array each time the wrapper is read; it does not
							// append to an existing array.
							result.ReminderItemActions = ( ( _model.ReminderItemAction[] )( listReminderItemAction.ToArray() ) );
						}
						break;
					default:
						// Names not handled above, such as shared request fields, are handed to
						// the request-level reader with the same reader and result object.
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				// Checked after every node, whether it was matched, passed on to the base, or not
				// an element at all.
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetReminders request. Each of its four scalar fields comes with a Specified flag
	/// that marks whether the value was present.
	/// </summary>
	internal class GetRemindersDeserializer : ElementDeserializer<_model.GetReminders>
	{
		private BaseRequestDeserializer baseDeserializer;
		public static GetRemindersDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetRemindersDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetRemindersDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetRemindersDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetReminders result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// An empty element such as <BeginTime/> breaks out at once, leaving both
					// BeginTime and BeginTimeSpecified as they were. Otherwise Read moves from the
					// start tag to the content node, whose Value is the text.
					case "BeginTime":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_BeginTime = reader.Value;
						// Convert.ToDateTime parses the text using the current culture and throws
						// FormatException if the text is not a date. In that case the Specified
						// flag below is never set.
						result.BeginTime = Convert.ToDateTime( res_BeginTime );
						// The flag is set only after the conversion succeeds, so a true flag
						// always goes with a value that came from the XML.
						result.BeginTimeSpecified = true;
						break;
					case "EndTime":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_EndTime = reader.Value;
						result.EndTime = Convert.ToDateTime( res_EndTime );
						result.EndTimeSpecified = true;
						break;
					// For example, <MaxItems>25</MaxItems> gives the text "25", Convert.ToInt32
					// turns it into 25, and MaxItemsSpecified becomes true. Text outside the Int32
					// range throws OverflowException before the flag is set.
					case "MaxItems":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_MaxItems = reader.Value;
						result.MaxItems = Convert.ToInt32( res_MaxItems );
						result.MaxItemsSpecified = true;
						break;
					case "ReminderType":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_ReminderType = reader.Value;
						// The text is converted to the enum by ReminderTypeHelper.Parse, and the
						// flag follows only if that call returns.
						result.ReminderType = _model.ReminderTypeHelper.Parse( res_ReminderType );
						result.ReminderTypeSpecified = true;
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetRooms request, whose own child is a single RoomList email address.
	/// </summary>
	internal class GetRoomsDeserializer : ElementDeserializer<_model.GetRooms>
	{
		private BaseRequestDeserializer baseDeserializer;
		private EmailAddressDeserializer emailAddressDeserializer;
		public static GetRoomsDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetRoomsDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetRoomsDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetRoomsDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetRooms result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "RoomList":
						// EmailAddressDeserializer is looked up under "RoomList", so its cache
						// entry differs from the ones fetched under "EmailAddress" and "Mailbox"
						// elsewhere in this file, even though the type is the same.
						emailAddressDeserializer = EmailAddressDeserializer.GetInstance( "RoomList" );
						result.RoomList = emailAddressDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "RoomList" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetRoomLists request. It has no child names of its own, so every element goes to the
	/// request-level reader, and this class only adds the shared loop around it.
	/// </summary>
	internal class GetRoomListsDeserializer : ElementDeserializer<_model.GetRoomLists>
	{
		private BaseRequestDeserializer baseDeserializer;
		public static GetRoomListsDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetRoomListsDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetRoomListsDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetRoomListsDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetRoomLists result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// The switch has only a default branch, so any element name, known or not,
					// reaches ReadRequestContent.
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads an UnpinTeamMailbox request: one EmailAddress child plus the shared request fields.
	/// </summary>
	internal class UnpinTeamMailboxDeserializer : ElementDeserializer<_model.UnpinTeamMailbox>
	{
		private BaseRequestDeserializer baseDeserializer;
		private EmailAddressDeserializer emailAddressDeserializer;
		public static UnpinTeamMailboxDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<UnpinTeamMailboxDeserializer>( name );
			if ( ret == null )
			{
				ret = new UnpinTeamMailboxDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public UnpinTeamMailboxDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.UnpinTeamMailbox result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "EmailAddress":
						// Uses the "EmailAddress" cache entry for EmailAddressDeserializer;
						// SetTeamMailboxDeserializer below fetches the same type under the same
						// name.
						emailAddressDeserializer = EmailAddressDeserializer.GetInstance( "EmailAddress" );
						result.EmailAddress = emailAddressDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "EmailAddress" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a SetTeamMailbox request: an email address, a site URL string and a lifecycle state.
	/// </summary>
	internal class SetTeamMailboxDeserializer : ElementDeserializer<_model.SetTeamMailbox>
	{
		private BaseRequestDeserializer baseDeserializer;
		private EmailAddressDeserializer emailAddressDeserializer;
		public static SetTeamMailboxDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<SetTeamMailboxDeserializer>( name );
			if ( ret == null )
			{
				ret = new SetTeamMailboxDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public SetTeamMailboxDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.SetTeamMailbox result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "EmailAddress":
						emailAddressDeserializer = EmailAddressDeserializer.GetInstance( "EmailAddress" );
						result.EmailAddress = emailAddressDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "EmailAddress" );
						break;
					// The URL is stored exactly as read, with no parsing or Specified flag. An
					// empty element leaves SharePointSiteUrl unchanged.
					case "SharePointSiteUrl":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_SharePointSiteUrl = reader.Value;
						result.SharePointSiteUrl = res_SharePointSiteUrl;
						break;
					// State has no Specified flag, so an absent or empty State element cannot be
					// told apart from one whose parsed value equals what the object already held.
					case "State":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_State = reader.Value;
						result.State = _model.TeamMailboxLifecycleStateHelper.Parse( res_State );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads an UpdateUserConfiguration request, which has one UserConfiguration child.
	/// CreateUserConfigurationDeserializer below follows the same shape for its own request type.
	/// </summary>
	internal class UpdateUserConfigurationDeserializer : ElementDeserializer<_model.UpdateUserConfiguration>
	{
		private BaseRequestDeserializer baseDeserializer;
		private UserConfigurationDeserializer userConfigurationDeserializer;
		public static UpdateUserConfigurationDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<UpdateUserConfigurationDeserializer>( name );
			if ( ret == null )
			{
				ret = new UpdateUserConfigurationDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public UpdateUserConfigurationDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.UpdateUserConfiguration result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "UserConfiguration":
						// UserConfigurationDeserializer is looked up under "UserConfiguration" and
						// reads the whole child subtree, so any nested structure belongs to it and
						// not to this loop.
						userConfigurationDeserializer = UserConfigurationDeserializer.GetInstance( "UserConfiguration" );
						result.UserConfiguration = userConfigurationDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "UserConfiguration" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetUserConfiguration request: which configuration to fetch and which properties to
	/// return.
	/// </summary>
	internal class GetUserConfigurationDeserializer : ElementDeserializer<_model.GetUserConfiguration>
	{
		private BaseRequestDeserializer baseDeserializer;
		private UserConfigurationNameDeserializer userConfigurationNameDeserializer;
		public static GetUserConfigurationDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetUserConfigurationDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetUserConfigurationDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetUserConfigurationDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetUserConfiguration result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "UserConfigurationName":
						// The name object is built by UserConfigurationNameDeserializer under the
						// "UserConfigurationName" key, the same key
						// DeleteUserConfigurationDeserializer uses.
						userConfigurationNameDeserializer = UserConfigurationNameDeserializer.GetInstance( "UserConfigurationName" );
						result.UserConfigurationName = userConfigurationNameDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "UserConfigurationName" );
						break;
					case "UserConfigurationProperties":
						// The text is converted by UserConfigurationPropertiesHelper.Parse. No
						// Specified flag exists, so an empty element simply leaves the property
						// unchanged.
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_UserConfigurationProperties = reader.Value;
						result.UserConfigurationProperties = _model.UserConfigurationPropertiesHelper.Parse( res_UserConfigurationProperties );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a DeleteUserConfiguration request, whose only own child is UserConfigurationName.
	/// </summary>
	internal class DeleteUserConfigurationDeserializer : ElementDeserializer<_model.DeleteUserConfiguration>
	{
		private BaseRequestDeserializer baseDeserializer;
		private UserConfigurationNameDeserializer userConfigurationNameDeserializer;
		public static DeleteUserConfigurationDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<DeleteUserConfigurationDeserializer>( name );
			if ( ret == null )
			{
				ret = new DeleteUserConfigurationDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public DeleteUserConfigurationDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.DeleteUserConfiguration result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "UserConfigurationName":
						userConfigurationNameDeserializer = UserConfigurationNameDeserializer.GetInstance( "UserConfigurationName" );
						result.UserConfigurationName = userConfigurationNameDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "UserConfigurationName" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a CreateUserConfiguration request. The steps match
	/// UpdateUserConfigurationDeserializer, but the result type differs.
	/// </summary>
	internal class CreateUserConfigurationDeserializer : ElementDeserializer<_model.CreateUserConfiguration>
	{
		private BaseRequestDeserializer baseDeserializer;
		private UserConfigurationDeserializer userConfigurationDeserializer;
		public static CreateUserConfigurationDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<CreateUserConfigurationDeserializer>( name );
			if ( ret == null )
			{
				ret = new CreateUserConfigurationDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public CreateUserConfigurationDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.CreateUserConfiguration result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "UserConfiguration":
						userConfigurationDeserializer = UserConfigurationDeserializer.GetInstance( "UserConfiguration" );
						result.UserConfiguration = userConfigurationDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "UserConfiguration" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetSharingFolder request: two plain strings and a data type.
	/// </summary>
	internal class GetSharingFolderDeserializer : ElementDeserializer<_model.GetSharingFolder>
	{
		private BaseRequestDeserializer baseDeserializer;
		public static GetSharingFolderDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetSharingFolderDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetSharingFolderDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetSharingFolderDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetSharingFolder result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// Stored as raw text. An empty element breaks before Read, so SmtpAddress
					// keeps its prior value.
					case "SmtpAddress":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_SmtpAddress = reader.Value;
						result.SmtpAddress = res_SmtpAddress;
						break;
					// The only field here with a Specified flag. It becomes true only after
					// SharingDataTypeHelper.Parse returns.
					case "DataType":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_DataType = reader.Value;
						result.DataType = _model.SharingDataTypeHelper.Parse( res_DataType );
						result.DataTypeSpecified = true;
						break;
					// Kept as a string; no identifier parsing happens here.
					case "SharedFolderId":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_SharedFolderId = reader.Value;
						result.SharedFolderId = res_SharedFolderId;
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a RefreshSharingFolder request, whose own child is a folder identifier.
	/// </summary>
	internal class RefreshSharingFolderDeserializer : ElementDeserializer<_model.RefreshSharingFolder>
	{
		private BaseRequestDeserializer baseDeserializer;
		private FolderIdDeserializer folderIdDeserializer;
		public static RefreshSharingFolderDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<RefreshSharingFolderDeserializer>( name );
			if ( ret == null )
			{
				ret = new RefreshSharingFolderDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public RefreshSharingFolderDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.RefreshSharingFolder result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "SharingFolderId":
						// FolderIdDeserializer is keyed by "SharingFolderId" here and by
						// "IdOfFolderToShare" in GetSharingMetadataDeserializer, giving two
						// separate cache entries of one type.
						folderIdDeserializer = FolderIdDeserializer.GetInstance( "SharingFolderId" );
						result.SharingFolderId = folderIdDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "SharingFolderId" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetSharingMetadata request: the folder to share, the sender address and a list of
	/// recipient addresses.
	/// </summary>
	internal class GetSharingMetadataDeserializer : ElementDeserializer<_model.GetSharingMetadata>
	{
		private BaseRequestDeserializer baseDeserializer;
		private FolderIdDeserializer folderIdDeserializer;
		public static GetSharingMetadataDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetSharingMetadataDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetSharingMetadataDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetSharingMetadataDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetSharingMetadata result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "IdOfFolderToShare":
						folderIdDeserializer = FolderIdDeserializer.GetInstance( "IdOfFolderToShare" );
						result.IdOfFolderToShare = folderIdDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "IdOfFolderToShare" );
						break;
					case "SenderSmtpAddress":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_SenderSmtpAddress = reader.Value;
						result.SenderSmtpAddress = res_SenderSmtpAddress;
						break;
					// Recipients is a wrapper of SmtpAddress strings rather than model objects, so
					// no child deserializer is used and each address is read directly from the
					// subtree reader.
					case "Recipients":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<string> listRecipients = new List<string>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "SmtpAddress":
										// Read moves the subtree reader from the SmtpAddress start
										// tag to its content, and Value is that text. For example,
										// two SmtpAddress children give a two-string array in
										// document order.
										xsubr.Read();
										var res_SmtpAddress = xsubr.Value;
										listRecipients.Add( res_SmtpAddress );
										break;
									}
								}
								Skip( xsubr );
							}
							// Set whenever the wrapper is present, even with no SmtpAddress
							// children, in which case the array is empty.
							result.Recipients = listRecipients.ToArray();
						}
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Holds the part shared by the delegate requests. It derives from the non-generic base and
	/// exposes ReadDelegateContent, not a ReadContent override. Its parameter type
	/// BaseDelegateRequest lets each delegate request type pass itself in, with the extra fields
	/// filled by the caller.
	/// </summary>
	internal class BaseDelegateDeserializer : ElementDeserializerBase
	{
		private BaseRequestDeserializer baseDeserializer;
		/// <summary>
		/// Holds the instance fetched under "Mailbox" for the most recent Mailbox element.
		/// </summary>
		private EmailAddressDeserializer emailAddressDeserializer;
		public static BaseDelegateDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<BaseDelegateDeserializer>( name );
			if ( ret == null )
			{
				ret = new BaseDelegateDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public BaseDelegateDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		/// <summary>
		/// Runs its own start check and sibling loop on the reader it receives. It reads Mailbox
		/// itself and forwards any other name one level further, to BaseRequestDeserializer.
		/// </summary>
		public void ReadDelegateContent( System.Xml.XmlReader reader, _model.BaseDelegateRequest result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "Mailbox":
						// The delegate Mailbox is read with EmailAddressDeserializer. The
						// out-of-office classes at the end read their Mailbox with
						// MailboxDeserializer, so the two resulting objects are of different
						// types.
						emailAddressDeserializer = EmailAddressDeserializer.GetInstance( "Mailbox" );
						result.Mailbox = emailAddressDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "Mailbox" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads an AddDelegate request. Unmatched names go to BaseDelegateDeserializer, so they pass
	/// through two levels: delegate fields first, then request fields.
	/// </summary>
	internal class AddDelegateDeserializer : ElementDeserializer<_model.AddDelegate>
	{
		/// <summary>
		/// Typed as BaseDelegateDeserializer rather than BaseRequestDeserializer, so the Mailbox
		/// element is handled before the request-level reader is reached.
		/// </summary>
		private BaseDelegateDeserializer baseDeserializer;
		private DelegateUserDeserializer delegateUserDeserializer;
		public static AddDelegateDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<AddDelegateDeserializer>( name );
			if ( ret == null )
			{
				ret = new AddDelegateDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public AddDelegateDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseDelegateDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.AddDelegate result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// Collects DelegateUser children into a new array. An empty wrapper yields a
					// zero-length array, and an absent wrapper leaves DelegateUsers untouched.
					case "DelegateUsers":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.DelegateUser> listDelegateUsers = new List<_model.DelegateUser>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "DelegateUser":
										delegateUserDeserializer = DelegateUserDeserializer.GetInstance( "DelegateUser" );
										listDelegateUsers.Add( delegateUserDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "DelegateUser" );
										break;
									}
								}
								Skip( xsubr );
							}
							result.DelegateUsers = listDelegateUsers.ToArray();
						}
						break;
					// DeliverMeetingRequests is parsed by its helper, and the Specified flag
					// becomes true only after Parse returns.
					case "DeliverMeetingRequests":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_DeliverMeetingRequests = reader.Value;
						result.DeliverMeetingRequests = _model.DeliverMeetingRequestsHelper.Parse( res_DeliverMeetingRequests );
						result.DeliverMeetingRequestsSpecified = true;
						break;
					default:
						// The result is passed as a BaseDelegateRequest, so only the fields
						// declared for that level are filled there.
						baseDeserializer.ReadDelegateContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a RemoveDelegate request: a list of user identifiers plus the delegate and request
	/// fields.
	/// </summary>
	internal class RemoveDelegateDeserializer : ElementDeserializer<_model.RemoveDelegate>
	{
		private BaseDelegateDeserializer baseDeserializer;
		private UserIdDeserializer userIdDeserializer;
		public static RemoveDelegateDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<RemoveDelegateDeserializer>( name );
			if ( ret == null )
			{
				ret = new RemoveDelegateDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public RemoveDelegateDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseDelegateDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.RemoveDelegate result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// Each UserId child is read by UserIdDeserializer over its own subtree. The
					// collected identifiers replace any earlier UserIds array.
					case "UserIds":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.UserId> listUserIds = new List<_model.UserId>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "UserId":
										userIdDeserializer = UserIdDeserializer.GetInstance( "UserId" );
										listUserIds.Add( userIdDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "UserId" );
										break;
									}
								}
								Skip( xsubr );
							}
							result.UserIds = listUserIds.ToArray();
						}
						break;
					default:
						baseDeserializer.ReadDelegateContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads an UpdateDelegate request. Its list and meeting-request handling match
	/// AddDelegateDeserializer, but the result type is UpdateDelegate.
	/// </summary>
	internal class UpdateDelegateDeserializer : ElementDeserializer<_model.UpdateDelegate>
	{
		private BaseDelegateDeserializer baseDeserializer;
		private DelegateUserDeserializer delegateUserDeserializer;
		public static UpdateDelegateDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<UpdateDelegateDeserializer>( name );
			if ( ret == null )
			{
				ret = new UpdateDelegateDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public UpdateDelegateDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseDelegateDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.UpdateDelegate result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// Builds a fresh array of DelegateUser objects. Repeating the wrapper element
					// would replace the earlier array, not add to it.
					case "DelegateUsers":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.DelegateUser> listDelegateUsers = new List<_model.DelegateUser>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "DelegateUser":
										delegateUserDeserializer = DelegateUserDeserializer.GetInstance( "DelegateUser" );
										listDelegateUsers.Add( delegateUserDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "DelegateUser" );
										break;
									}
								}
								Skip( xsubr );
							}
							result.DelegateUsers = listDelegateUsers.ToArray();
						}
						break;
					// Parsed the same way as in AddDelegateDeserializer, with the Specified flag
					// set only after a successful parse.
					case "DeliverMeetingRequests":
						if ( reader.IsEmptyElement ) break;
						reader.Read();
						var res_DeliverMeetingRequests = reader.Value;
						result.DeliverMeetingRequests = _model.DeliverMeetingRequestsHelper.Parse( res_DeliverMeetingRequests );
						result.DeliverMeetingRequestsSpecified = true;
						break;
					default:
						baseDeserializer.ReadDelegateContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetDelegate request: the users to look up and whether their permissions are
	/// included.
	/// </summary>
	internal class GetDelegateDeserializer : ElementDeserializer<_model.GetDelegate>
	{
		private BaseDelegateDeserializer baseDeserializer;
		private UserIdDeserializer userIdDeserializer;
		public static GetDelegateDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetDelegateDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetDelegateDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetDelegateDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseDelegateDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetDelegate result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// Gathers UserId children exactly as RemoveDelegateDeserializer does, each
					// through the "UserId" cache entry.
					case "UserIds":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.UserId> listUserIds = new List<_model.UserId>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									case "UserId":
										userIdDeserializer = UserIdDeserializer.GetInstance( "UserId" );
										listUserIds.Add( userIdDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "UserId" );
										break;
									}
								}
								Skip( xsubr );
							}
							result.UserIds = listUserIds.ToArray();
						}
						break;
					// Read with XmlReader.ReadContentAsBoolean rather than Read plus Value, and no
					// Specified flag is set.
					case "IncludePermissions":
						result.IncludePermissions = reader.ReadContentAsBoolean();
						break;
					default:
						baseDeserializer.ReadDelegateContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a ConvertId request: a mixed list of identifiers to convert and the target format.
	/// </summary>
	internal class ConvertIdDeserializer : ElementDeserializer<_model.ConvertId>
	{
		private BaseRequestDeserializer baseDeserializer;
		private AlternateIdDeserializer alternateIdDeserializer;
		private AlternatePublicFolderIdDeserializer alternatePublicFolderIdDeserializer;
		private AlternatePublicFolderItemIdDeserializer alternatePublicFolderItemIdDeserializer;
		public static ConvertIdDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<ConvertIdDeserializer>( name );
			if ( ret == null )
			{
				ret = new ConvertIdDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public ConvertIdDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.ConvertId result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					// The source list holds three kinds of child element, each with its own
					// deserializer, and all results are stored as AlternateIdBase. For example, an
					// AlternateId followed by an AlternatePublicFolderId gives a two-element array
					// holding one of each, in that order.
					case "SourceIds":
						{
							XmlReader xsubr = reader.ReadSubtree();
							List<_model.AlternateIdBase> listSourceIds = new List<_model.AlternateIdBase>();
							while ( ReadChild( xsubr ) )
							{
								if ( reader.NodeType == XmlNodeType.Element )
								{
									switch ( xsubr.LocalName )
									{
									// The three branches differ only in the deserializer type and
									// cache name. A child with any other name is passed over by
									// the Skip below without being added.
									case "AlternateId":
										alternateIdDeserializer = AlternateIdDeserializer.GetInstance( "AlternateId" );
										listSourceIds.Add( alternateIdDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "AlternateId" );
										break;
									case "AlternatePublicFolderId":
										alternatePublicFolderIdDeserializer = AlternatePublicFolderIdDeserializer.GetInstance( "AlternatePublicFolderId" );
										listSourceIds.Add( alternatePublicFolderIdDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "AlternatePublicFolderId" );
										break;
									case "AlternatePublicFolderItemId":
										alternatePublicFolderItemIdDeserializer = AlternatePublicFolderItemIdDeserializer.GetInstance( "AlternatePublicFolderItemId" );
										listSourceIds.Add( alternatePublicFolderItemIdDeserializer.Deserialize( xsubr.ReadSubtree() ) );
										EndElement( reader, "AlternatePublicFolderItemId" );
										break;
									}
								}
								Skip( xsubr );
							}
							result.SourceIds = listSourceIds.ToArray();
						}
						break;
					case "DestinationFormat":
						// The format text comes from ReadContentAsString and is converted by
						// IdFormatHelper.Parse. DestinationFormat has no Specified flag.
						var res_DestinationFormat = reader.ReadContentAsString();
						result.DestinationFormat = _model.IdFormatHelper.Parse( res_DestinationFormat );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a SetUserOofSettings request: the mailbox and the out-of-office settings to apply.
	/// </summary>
	internal class SetUserOofSettingsDeserializer : ElementDeserializer<_model.SetUserOofSettings>
	{
		private BaseRequestDeserializer baseDeserializer;
		private MailboxDeserializer mailboxDeserializer;
		private UserOofSettingsDeserializer userOofSettingsDeserializer;
		public static SetUserOofSettingsDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<SetUserOofSettingsDeserializer>( name );
			if ( ret == null )
			{
				ret = new SetUserOofSettingsDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public SetUserOofSettingsDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.SetUserOofSettings result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "Mailbox":
						// Mailbox is read with MailboxDeserializer under "Mailbox", a different
						// type from the EmailAddressDeserializer that BaseDelegateDeserializer
						// uses for an element of the same name.
						mailboxDeserializer = MailboxDeserializer.GetInstance( "Mailbox" );
						result.Mailbox = mailboxDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "Mailbox" );
						break;
					case "UserOofSettings":
						// The settings object is read in full by UserOofSettingsDeserializer from
						// the child subtree. This loop only stores the result and moves on.
						userOofSettingsDeserializer = UserOofSettingsDeserializer.GetInstance( "UserOofSettings" );
						result.UserOofSettings = userOofSettingsDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "UserOofSettings" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

	/// <summary>
	/// Reads a GetUserOofSettings request, whose only own child is the Mailbox, read the same way
	/// as in SetUserOofSettingsDeserializer.
	/// </summary>
	internal class GetUserOofSettingsDeserializer : ElementDeserializer<_model.GetUserOofSettings>
	{
		private BaseRequestDeserializer baseDeserializer;
		private MailboxDeserializer mailboxDeserializer;
		public static GetUserOofSettingsDeserializer GetInstance( string name )
		{
			var ret = DeserializerCache.Find<GetUserOofSettingsDeserializer>( name );
			if ( ret == null )
			{
				ret = new GetUserOofSettingsDeserializer( name );
				DeserializerCache.Register( ret );
			};
			return ret;
		}
		public GetUserOofSettingsDeserializer( string name ) : base( name ) { this.baseDeserializer = BaseRequestDeserializer.GetInstance( null ); }
		public override void ReadContent( System.Xml.XmlReader reader, _model.GetUserOofSettings result )
		{
			if ( ShouldSkipStart( reader ) ) Skip( reader );
			do
			{
				switch ( reader.NodeType )
				{
				case XmlNodeType.Element:
				case XmlNodeType.Attribute:
					switch ( reader.LocalName )
					{
					case "Mailbox":
						// Fetches the same "Mailbox" cache entry of MailboxDeserializer as the
						// setter above.
						mailboxDeserializer = MailboxDeserializer.GetInstance( "Mailbox" );
						result.Mailbox = mailboxDeserializer.Deserialize( reader.ReadSubtree() );
						EndElement( reader, "Mailbox" );
						break;
					default:
						baseDeserializer.ReadRequestContent( reader, result );
						break;
					}
					break;
				}
				if ( AdvanceAfterElement ) Skip( reader );
			}
			while ( ReadSibling( reader ) );
		}
	}

}
