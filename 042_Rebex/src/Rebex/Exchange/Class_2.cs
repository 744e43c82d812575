/*
 * Turns XML for sharing-folder, sharing-metadata and delegate requests into request objects using
 * the same cached-parser pattern: Instance returns or creates the parser for a node name, and
 * ParseContent fills a content object node by node. The three delegate parsers do not go straight
 * to the base request parser. Unmatched names go first to ___BaseDelegateRequestParser, which
 * handles Mailbox and passes anything else on to the base request parser. A delegate request is
 * therefore filled through a chain of up to three parsers that share one reader and one content
 * object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills a GetSharingFolderRequest from an SMTP address and a folder id, both kept as raw text,
	/// and a data type converted to an enum. Other names go to the base request parser.
	/// </summary>
	internal class ___GetSharingFolderRequestParser : ___XmlNodeParser<global::GetSharingFolderRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		#endregion
		#region Constructors

		public ___GetSharingFolderRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetSharingFolderRequestParser Instance(global::System.String nodename)
		{
			___GetSharingFolderRequestParser inst = XmlParserBase.FindCachedParser<___GetSharingFolderRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetSharingFolderRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetSharingFolderRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "SmtpAddress":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.SmtpAddress = node.Value;
							}
							break;
						// SharingDataTypeConverter.Parse maps the text, and DataTypeSpecified
						// becomes true only after it returns. An empty <DataType/> leaves both the
						// value and the flag unchanged.
						case "DataType":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpDataType = node.Value;
								content.DataType = SharingDataTypeConverter.Parse(tmpDataType);
								content.DataTypeSpecified = true;
							}
							break;
						case "SharedFolderId":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.SharedFolderId = node.Value;
							}
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a RefreshSharingFolderRequest. Its one own element is a folder id parsed by the parser
	/// cached under SharingFolderId.
	/// </summary>
	internal class ___RefreshSharingFolderRequestParser : ___XmlNodeParser<global::RefreshSharingFolderRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___FolderIdParser ___folder_id = null;

		#endregion
		#region Constructors

		public ___RefreshSharingFolderRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___RefreshSharingFolderRequestParser Instance(global::System.String nodename)
		{
			___RefreshSharingFolderRequestParser inst = XmlParserBase.FindCachedParser<___RefreshSharingFolderRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___RefreshSharingFolderRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::RefreshSharingFolderRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "SharingFolderId":
							___folder_id = ___FolderIdParser.Instance("SharingFolderId");
							content.SharingFolderId = ___folder_id.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "SharingFolderId");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a GetSharingMetadataRequest with the folder to share, the sender's address and a list
	/// of recipient addresses.
	/// </summary>
	internal class ___GetSharingMetadataRequestParser : ___XmlNodeParser<global::GetSharingMetadataRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___FolderIdParser ___folder_id = null;

		#endregion
		#region Constructors

		public ___GetSharingMetadataRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetSharingMetadataRequestParser Instance(global::System.String nodename)
		{
			___GetSharingMetadataRequestParser inst = XmlParserBase.FindCachedParser<___GetSharingMetadataRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetSharingMetadataRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetSharingMetadataRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// The folder id is parsed from this element's subtree by the parser cached
						// under IdOfFolderToShare.
						case "IdOfFolderToShare":
							___folder_id = ___FolderIdParser.Instance("IdOfFolderToShare");
							content.IdOfFolderToShare = ___folder_id.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "IdOfFolderToShare");
							break;
						case "SenderSmtpAddress":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.SenderSmtpAddress = node.Value;
							}
							break;
						// Collects the text of each SmtpAddress child as a plain string, in
						// document order and with duplicates kept. Two SmtpAddress children give a
						// two-element array, and none gives an empty one.
						case "Recipients":
							System.Xml.XmlReader recipientsNode = node.ReadSubtree();
							List<global::System.String> recipients = new List<global::System.String>();
							while (this.ReadChild(recipientsNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (recipientsNode.LocalName)
									{
										case "SmtpAddress":
											// Moves from the SmtpAddress start tag onto its
											// content so that Value holds the address text.
											recipientsNode.Read();
											recipients.Add(recipientsNode.Value);
											break;
									}
								}
								this.SkipPastXmlEndElement(recipientsNode);
							}

							content.Recipients = recipients.ToArray();
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Middle layer for delegate requests. Unlike the generic parsers, its ParseContent is not an
	/// override and takes a BaseDelegateRequest, so each delegate parser below can hand over its
	/// own content object. It fills Mailbox itself and sends every other name on to the base
	/// request parser.
	/// </summary>
	internal class ___BaseDelegateRequestParser : ___XmlNodeParserBase
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___EmailAddressParser ___email_address = null;

		#endregion
		#region Constructors

		public ___BaseDelegateRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___BaseDelegateRequestParser Instance(global::System.String nodename)
		{
			___BaseDelegateRequestParser inst = XmlParserBase.FindCachedParser<___BaseDelegateRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___BaseDelegateRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		/// <summary>
		/// Runs the same node loop as the request parsers but is called from their default branches
		/// with the reader in mid-parse. It writes into the caller's content object and returns
		/// nothing.
		/// </summary>
		public void ParseContent(global::System.Xml.XmlReader node, global::BaseDelegateRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// Mailbox is parsed as an e-mail address from its own subtree. This is the
						// only field this layer sets.
						case "Mailbox":
							___email_address = ___EmailAddressParser.Instance("Mailbox");
							content.Mailbox = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "Mailbox");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills an AddDelegateRequest from a list of delegate users and a meeting-request delivery
	/// setting. Any other name passes to the delegate base parser and from there, if still
	/// unmatched, to the base request parser.
	/// </summary>
	internal class ___AddDelegateRequestParser : ___XmlNodeParser<global::AddDelegateRequest>
	{
		#region Fields

		/// <summary>
		/// Fetched once, with a null node name, when this parser is constructed. It is the next
		/// link in the chain for unmatched names.
		/// </summary>
		private ___BaseDelegateRequestParser ___base_delegate_request = ___BaseDelegateRequestParser.Instance(null);

		private ___DelegateUserParser ___delegate_user = null;

		#endregion
		#region Constructors

		public ___AddDelegateRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___AddDelegateRequestParser Instance(global::System.String nodename)
		{
			___AddDelegateRequestParser inst = XmlParserBase.FindCachedParser<___AddDelegateRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___AddDelegateRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::AddDelegateRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// Each DelegateUser child is parsed from its own subtree and appended in
						// order. The array replaces DelegateUsers even when it ends up empty.
						case "DelegateUsers":
							System.Xml.XmlReader delegateUsersNode = node.ReadSubtree();
							List<global::DelegateUser> delegateUsers = new List<global::DelegateUser>();
							while (this.ReadChild(delegateUsersNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (delegateUsersNode.LocalName)
									{
										case "DelegateUser":
											this.___delegate_user = ___DelegateUserParser.Instance("DelegateUser");
											delegateUsers.Add(this.___delegate_user.ParseContent(delegateUsersNode.ReadSubtree()));
											this.SkipPastXmlEndElement(node, "DelegateUser");
											break;
									}
								}
								this.SkipPastXmlEndElement(delegateUsersNode);
							}

							content.DelegateUsers = delegateUsers.ToArray();
							break;
						// DeliverMeetingRequestsConverter.Parse maps the text, and the Specified
						// flag is raised only after a successful conversion.
						case "DeliverMeetingRequests":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpDeliverMeetingRequests = node.Value;
								content.DeliverMeetingRequests = DeliverMeetingRequestsConverter.Parse(tmpDeliverMeetingRequests);
								content.DeliverMeetingRequestsSpecified = true;
							}
							break;
						default:
							___base_delegate_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a RemoveDelegateRequest from a list of user ids. Everything else goes through the
	/// delegate base parser.
	/// </summary>
	internal class ___RemoveDelegateRequestParser : ___XmlNodeParser<global::RemoveDelegateRequest>
	{
		#region Fields

		private ___BaseDelegateRequestParser ___base_delegate_request = ___BaseDelegateRequestParser.Instance(null);

		private ___UserIdParser ___user_id = null;

		#endregion
		#region Constructors

		public ___RemoveDelegateRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___RemoveDelegateRequestParser Instance(global::System.String nodename)
		{
			___RemoveDelegateRequestParser inst = XmlParserBase.FindCachedParser<___RemoveDelegateRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___RemoveDelegateRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::RemoveDelegateRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// Each UserId child is parsed from its own subtree by the parser cached
						// under UserId. Three children give a three-element array in document
						// order.
						case "UserIds":
							System.Xml.XmlReader userIdsNode = node.ReadSubtree();
							List<global::UserId> userIds = new List<global::UserId>();
							while (this.ReadChild(userIdsNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (userIdsNode.LocalName)
									{
										case "UserId":
											this.___user_id = ___UserIdParser.Instance("UserId");
											userIds.Add(this.___user_id.ParseContent(userIdsNode.ReadSubtree()));
											this.SkipPastXmlEndElement(node, "UserId");
											break;
									}
								}
								this.SkipPastXmlEndElement(userIdsNode);
							}

							content.UserIds = userIds.ToArray();
							break;
						default:
							___base_delegate_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills an UpdateDelegateRequest with the same two fields and the same parsing as the add
	/// request. Other names also go through the delegate base parser.
	/// </summary>
	internal class ___UpdateDelegateRequestParser : ___XmlNodeParser<global::UpdateDelegateRequest>
	{
		#region Fields

		private ___BaseDelegateRequestParser ___base_delegate_request = ___BaseDelegateRequestParser.Instance(null);

		private ___DelegateUserParser ___delegate_user = null;

		#endregion
		#region Constructors

		public ___UpdateDelegateRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___UpdateDelegateRequestParser Instance(global::System.String nodename)
		{
			___UpdateDelegateRequestParser inst = XmlParserBase.FindCachedParser<___UpdateDelegateRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___UpdateDelegateRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::UpdateDelegateRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "DelegateUsers":
							System.Xml.XmlReader delegateUsersNode = node.ReadSubtree();
							List<global::DelegateUser> delegateUsers = new List<global::DelegateUser>();
							while (this.ReadChild(delegateUsersNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (delegateUsersNode.LocalName)
									{
										case "DelegateUser":
											this.___delegate_user = ___DelegateUserParser.Instance("DelegateUser");
											delegateUsers.Add(this.___delegate_user.ParseContent(delegateUsersNode.ReadSubtree()));
											this.SkipPastXmlEndElement(node, "DelegateUser");
											break;
									}
								}
								this.SkipPastXmlEndElement(delegateUsersNode);
							}

							content.DelegateUsers = delegateUsers.ToArray();
							break;
						// As in the add request, a non-empty value is converted and
						// DeliverMeetingRequestsSpecified is then set to true.
						case "DeliverMeetingRequests":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpDeliverMeetingRequests = node.Value;
								content.DeliverMeetingRequests = DeliverMeetingRequestsConverter.Parse(tmpDeliverMeetingRequests);
								content.DeliverMeetingRequestsSpecified = true;
							}
							break;
						// Mailbox and the base request fields are reached only through this call,
						// because this class's own switch handles just the two names above.
						default:
							___base_delegate_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}
}
