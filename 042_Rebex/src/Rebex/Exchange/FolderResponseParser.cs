using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parses <c>RootFolder</c> element of a folder search response.
	/// </summary>
	internal class Response_FindFolder_RootFolder
		:
		ResponseParser<UUT>
	{
		private CQV tasksFolderParser;
		private VQV calendarFolderParser;
		private YQV contactsFolderParser;
		private GQV folderParser;
		private QQV searchFolderParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_FindFolder_RootFolder">Response_FindFolder_RootFolder</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_FindFolder_RootFolder(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_FindFolder_RootFolder">Response_FindFolder_RootFolder</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_FindFolder_RootFolder">Response_FindFolder_RootFolder</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_FindFolder_RootFolder Get(string namespaceUri)
		{
			Response_FindFolder_RootFolder result = FO.B<Response_FindFolder_RootFolder>(namespaceUri);

			if (result == null)
			{
				result = new Response_FindFolder_RootFolder(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>RootFolder</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, UUT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "Folders":
							// Folder children are read through a subtree reader so the loop ends
							// at the Folders end tag.
							XmlReader foldersReader = reader.ReadSubtree();
							// Folders of every kind go into one list, kept in document order; an
							// empty Folders element yields an empty array.
							List<MNT> folders = new List<MNT>();
							while (this.HB(foldersReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (foldersReader.LocalName)
									{
										case "TasksFolder":
											this.tasksFolderParser = CQV.SB("TasksFolder");
											folders.Add(this.tasksFolderParser.JB(foldersReader.ReadSubtree()));
											// Keeps the outer reader positioned past the folder
											// element that the subtree reader just consumed.
											this.QB(reader, "TasksFolder");
											break;

										case "CalendarFolder":
											this.calendarFolderParser = VQV.SB("CalendarFolder");
											folders.Add(this.calendarFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "CalendarFolder");
											break;

										case "ContactsFolder":
											this.contactsFolderParser = YQV.SB("ContactsFolder");
											folders.Add(this.contactsFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "ContactsFolder");
											break;

										case "Folder":
											this.folderParser = GQV.SB("Folder");
											folders.Add(this.folderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "Folder");
											break;

										case "SearchFolder":
											this.searchFolderParser = QQV.SB("SearchFolder");
											folders.Add(this.searchFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "SearchFolder");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(foldersReader);
							}

							// The array is set once after all children are read, replacing any
							// earlier value.
							data.D = folders.ToArray();
							break;

						case "IndexedPagingOffset":
							// Each paging value is paired with a flag recording that it was
							// present, because zero is a valid offset.
							data.J = reader.ReadContentAsInt();
							data.L = true;
							break;

						case "NumeratorOffset":
							data.C = reader.ReadContentAsInt();
							data.Q = true;
							break;

						case "AbsoluteDenominator":
							data.M = reader.ReadContentAsInt();
							data.B = true;
							break;

						case "IncludesLastItemInRange":
							// ReadContentAsBoolean accepts XML boolean forms such as true, false,
							// 1 and 0.
							data.N = reader.ReadContentAsBoolean();
							data.I = true;
							break;

						// TotalItemsInView sets its own presence flag so a view with no items can
						// be told from a missing count.
						case "TotalItemsInView":
							data.U = reader.ReadContentAsInt();
							data.O = true;
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses folder information response message.
	/// </summary>
	internal class Response_FolderInfo_ResponseMessage
		:
		ResponseParser<ZUT>
	{
		private ZO responseMessageParser;
		private GQV folderParser;
		private QQV searchFolderParser;
		private CQV tasksFolderParser;
		private YQV contactsFolderParser;
		private VQV calendarFolderParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_FolderInfo_ResponseMessage">Response_FolderInfo_ResponseMessage</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_FolderInfo_ResponseMessage(string namespaceUri)
			:
			base(namespaceUri)
		{
			// The shared response-message parser is created once here and handles every element
			// this class does not recognise itself.
			this.responseMessageParser = ZO.SB(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_FolderInfo_ResponseMessage">Response_FolderInfo_ResponseMessage</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_FolderInfo_ResponseMessage">Response_FolderInfo_ResponseMessage</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_FolderInfo_ResponseMessage Get(string namespaceUri)
		{
			Response_FolderInfo_ResponseMessage result = FO.B<Response_FolderInfo_ResponseMessage>(namespaceUri);

			if (result == null)
			{
				result = new Response_FolderInfo_ResponseMessage(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses response message.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, ZUT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "Folders":
							// Folder children are read through a subtree reader so the loop stops
							// at the end of Folders.
							XmlReader foldersReader = reader.ReadSubtree();
							List<MNT> folders = new List<MNT>();
							while (this.HB(foldersReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (foldersReader.LocalName)
									{
										case "Folder":
											this.folderParser = GQV.SB("Folder");
											folders.Add(this.folderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "Folder");
											break;

										case "SearchFolder":
											this.searchFolderParser = QQV.SB("SearchFolder");
											folders.Add(this.searchFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "SearchFolder");
											break;

										case "TasksFolder":
											this.tasksFolderParser = CQV.SB("TasksFolder");
											folders.Add(this.tasksFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "TasksFolder");
											break;

										case "ContactsFolder":
											this.contactsFolderParser = YQV.SB("ContactsFolder");
											folders.Add(this.contactsFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "ContactsFolder");
											break;

										case "CalendarFolder":
											this.calendarFolderParser = VQV.SB("CalendarFolder");
											folders.Add(this.calendarFolderParser.JB(foldersReader.ReadSubtree()));
											this.QB(reader, "CalendarFolder");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(foldersReader);
							}

							// All recognised folder kinds are collected into one array in document
							// order.
							data.YD = folders.ToArray();
							break;

						default:
							// Unrecognised elements go to the shared response-message parser,
							// which fills the common fields of the same data object.
							this.responseMessageParser.JB(reader, data);
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}
}
