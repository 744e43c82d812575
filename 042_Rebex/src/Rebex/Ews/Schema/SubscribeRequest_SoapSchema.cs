/*
 * Parses EWS subscribe requests of the pull and push kinds. A BaseSubscriptionRequestReader reads
 * the fields both kinds share: folder ids, event types, watermark and the subscribe-to-all flag.
 * The pull and push readers match only their own fields and send every other element name to that
 * shared reader. All three readers come through a per-name cache, and the pull and push readers
 * take the shared one when they are constructed, asking the cache with a null name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rebex;

namespace Rebex.Ews.Schema
{
	/// <summary>
	/// Holds the element cases common to subscription requests and exposes them through the public
	/// ReadSubscribeRequest method, which the pull and push readers call with their own owner
	/// objects.
	/// </summary>
	internal class BaseSubscriptionRequestReader : SubscriptionRequestReaderBase
	{
		private DistinguishedFolderIdReader distinguishedFolderIdReader = null;
		private FolderIdReader folderIdReader = null;


		public static BaseSubscriptionRequestReader GetReader(string elementName)
		{
			BaseSubscriptionRequestReader obj = DynamicReaderCachePool.Get<BaseSubscriptionRequestReader>(elementName);
			while (obj == null)
			{
				obj = new BaseSubscriptionRequestReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public BaseSubscriptionRequestReader(string elementName) : base(elementName)
		{
		}



		/// <summary>
		/// Runs its own MoveToContent and MoveToNextElement loop on the reader it is given, so when
		/// a caller hands over its reader, elements are read from that caller's current position
		/// onward.
		/// </summary>
		public void ReadSubscribeRequest(XmlReader reader, BaseSubscriptionRequestType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region FolderIds
						case "FolderIds":
						{
							// Folder ids of either kind go into one list in document order; the
							// array is assigned even when no item matched, which gives a
							// zero-length array.
							System.Collections.Generic.List<BaseFolderIdType> list = new System.Collections.Generic.List<BaseFolderIdType>();
							System.Xml.XmlReader collectionReader = reader.ReadSubtree();
							while (MoveToNextItem(collectionReader))
							{
								if ((reader.NodeType == XmlNodeType.Element))
								{
									string colElementName = collectionReader.LocalName;
									switch (colElementName)
									{
										#region DistinguishedFolderId
										case "DistinguishedFolderId":
										{
											distinguishedFolderIdReader = DistinguishedFolderIdReader.GetReader("DistinguishedFolderId");
											list.Add(distinguishedFolderIdReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "DistinguishedFolderId");
											break;
										}
										#endregion

										#region FolderId
										case "FolderId":
										{
											folderIdReader = FolderIdReader.GetReader("FolderId");
											list.Add(folderIdReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "FolderId");
											break;
										}
										#endregion
									}
								}
								SkipUnknownElement(collectionReader);
							}
							owner.FolderIds = list.ToArray();
							break;
						}
						#endregion

						#region EventTypes
						case "EventTypes":
						{
							System.Collections.Generic.List<NotificationEventType> list = new System.Collections.Generic.List<NotificationEventType>();
							System.Xml.XmlReader collectionReader = reader.ReadSubtree();
							while (MoveToNextItem(collectionReader))
							{
								if ((reader.NodeType == XmlNodeType.Element))
								{
									string colElementName = collectionReader.LocalName;
									switch (colElementName)
									{
										#region EventType
										case "EventType":
										{
											// Read steps from the EventType start tag to its next
											// node, normally the text, and the converter maps that
											// text to the enum value that is added to the list.
											collectionReader.Read();
											string strValue = collectionReader.Value;
											list.Add(NotificationEventTypeConverter.Parse(strValue));
											break;
										}
										#endregion
									}
								}
								SkipUnknownElement(collectionReader);
							}
							owner.EventTypes = list.ToArray();
							break;
						}
						#endregion

						#region Watermark
						case "Watermark":
						{
							// Watermark is copied as the raw string; <Watermark/> leaves the
							// previous value in place.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.Watermark = strValue;
							}
							break;
						}
						#endregion

						#region SubscribeToAllFolders
						case "SubscribeToAllFolders":
						{
							owner.SubscribeToAllFolders = reader.ReadContentAsBoolean();
							owner.SubscribeToAllFoldersSpecified = true;
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}

	internal class PullSubscriptionRequestReader : XmlSerializableElement<PullSubscriptionRequestType>
	{
		/// <summary>
		/// The shared reader that fills the common subscription fields; it is set once in the
		/// constructor.
		/// </summary>
		private BaseSubscriptionRequestReader baseReader = null;


		public static PullSubscriptionRequestReader GetReader(string elementName)
		{
			PullSubscriptionRequestReader obj = DynamicReaderCachePool.Get<PullSubscriptionRequestReader>(elementName);
			while (obj == null)
			{
				obj = new PullSubscriptionRequestReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public PullSubscriptionRequestReader(string elementName) : base(elementName)
		{
			// Fetched with a null element name, because the shared reader is only called through
			// ReadSubscribeRequest and never matched by element name.
			baseReader = BaseSubscriptionRequestReader.GetReader(null);
		}



		public override void ReadXml(XmlReader reader, PullSubscriptionRequestType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region Timeout
						case "Timeout":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// Timeout is parsed with Convert.ToInt32, so "30" gives 30, and
								// text that is not numeric or is out of range throws; no Specified
								// flag is set for it.
								owner.Timeout = System.Convert.ToInt32(strValue);
							}
							break;
						}
						#endregion
						// Any element name other than Timeout, such as FolderIds or Watermark, is
						// passed with the same reader and owner to the shared base reader; this
						// works because the owner is accepted as a BaseSubscriptionRequestType.
						default:
						{
							baseReader.ReadSubscribeRequest(reader, owner);
							break;
						}
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}



	internal class PushSubscriptionRequestReader : XmlSerializableElement<PushSubscriptionRequestType>
	{
		private BaseSubscriptionRequestReader baseReader = null;


		public static PushSubscriptionRequestReader GetReader(string elementName)
		{
			PushSubscriptionRequestReader obj = DynamicReaderCachePool.Get<PushSubscriptionRequestReader>(elementName);
			while (obj == null)
			{
				obj = new PushSubscriptionRequestReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public PushSubscriptionRequestReader(string elementName) : base(elementName)
		{
			baseReader = BaseSubscriptionRequestReader.GetReader(null);
		}



		public override void ReadXml(XmlReader reader, PushSubscriptionRequestType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region StatusFrequency
						case "StatusFrequency":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// StatusFrequency is an Int32 parsed the same way as Timeout in
								// the pull reader, and it throws on text that is not a whole
								// number in range.
								owner.StatusFrequency = System.Convert.ToInt32(strValue);
							}
							break;
						}
						#endregion

						#region URL
						case "URL":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// URL and CallerData are stored as raw strings; only names outside
								// these three cases reach the base reader.
								owner.Url = strValue;
							}
							break;
						}
						#endregion

						#region CallerData
						case "CallerData":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.CallerData = strValue;
							}
							break;
						}
						#endregion
						default:
						{
							baseReader.ReadSubscribeRequest(reader, owner);
							break;
						}
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
