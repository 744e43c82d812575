/*
 * Fills a BPT from two list elements and a fallback: EncryptedSharedFolderDataCollection children
 * become an SPT array via TCV, InvalidRecipients children become an RPT array via WCV, and all
 * other names go to a shared ZO. Both lists follow the same pattern of walking a subtree reader
 * with HB and GB and keeping only children with the expected name.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Rebex;

	internal class ECV : RO<BPT>
	{
		private ZO baseReader;
		private TCV folderDataReader;
		private WCV recipientReader;

		public ECV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static ECV SB(string name)
		{
			ECV instance = FO.B<ECV>(name);
			if (instance == null)
			{
				instance = new ECV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, BPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "EncryptedSharedFolderDataCollection":
							{
								XmlReader folderDataSubtree = reader.ReadSubtree();
								// A fresh list per collection element means a second
								// EncryptedSharedFolderDataCollection replaces result.ET rather
								// than adding to it; an element with no matching child gives an
								// empty array.
								List<SPT> folderData = new List<SPT>();
								while (HB(folderDataSubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (folderDataSubtree.LocalName)
										{
											case "EncryptedSharedFolderData":
												folderDataReader = TCV.SB("EncryptedSharedFolderData");
												folderData.Add(folderDataReader.JB(folderDataSubtree.ReadSubtree()));
												QB(reader, "EncryptedSharedFolderData");
												break;
										}
									}
									GB(folderDataSubtree);
								}
								result.ET = folderData.ToArray();
							}
							break;

						case "InvalidRecipients":
							{
								XmlReader recipientsSubtree = reader.ReadSubtree();
								// Same rule as the folder data list: result.TT holds only the
								// recipients of the last InvalidRecipients element seen.
								List<RPT> recipients = new List<RPT>();
								while (HB(recipientsSubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (recipientsSubtree.LocalName)
										{
											case "InvalidRecipient":
												recipientReader = WCV.SB("InvalidRecipient");
												recipients.Add(recipientReader.JB(recipientsSubtree.ReadSubtree()));
												QB(reader, "InvalidRecipient");
												break;
										}
									}
									GB(recipientsSubtree);
								}
								result.TT = recipients.ToArray();
							}
							break;

						default:
							baseReader.JB(reader, result);
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
