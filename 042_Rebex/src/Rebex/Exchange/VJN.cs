/*
 * Fills managed-folder information (NCX) from flat elements. Five booleans and two ints are each
 * stored with a companion flag set to true. ManagedFolderId, Comment and HomePage are stored as
 * raw strings without a flag. Empty elements are skipped and keep prior values, and unlisted names
 * are ignored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class VJN : Rebex.Exchange.EM<Rebex.Exchange.NCX>
	{
		public VJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.VJN HC(string name)
		{
			Rebex.Exchange.VJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.VJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.VJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.NCX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CanDelete":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string canDelete;
									canDelete = reader.Value;
									// Convert.ToBoolean ignores case and surrounding whitespace,
									// so " True " and "true" both give true, while "0" or "1"
									// throws FormatException. The value/flag pairs here are D/N,
									// T/O, J/L, A/V and R/U.
									target.D = System.Convert.ToBoolean(canDelete);
									target.N = true;
								}
								break;
							}

						case "CanRenameOrMove":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string canRenameOrMove;
									canRenameOrMove = reader.Value;
									target.T = System.Convert.ToBoolean(canRenameOrMove);
									target.O = true;
								}
								break;
							}

						case "MustDisplayComment":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string mustDisplayComment;
									mustDisplayComment = reader.Value;
									target.J = System.Convert.ToBoolean(mustDisplayComment);
									target.L = true;
								}
								break;
							}

						case "HasQuota":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string hasQuota;
									hasQuota = reader.Value;
									target.A = System.Convert.ToBoolean(hasQuota);
									target.V = true;
								}
								break;
							}

						case "IsManagedFoldersRoot":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string isRoot;
									isRoot = reader.Value;
									target.R = System.Convert.ToBoolean(isRoot);
									target.U = true;
								}
								break;
							}

						case "ManagedFolderId":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string managedFolderId;
									managedFolderId = reader.Value;
									// Strings are stored exactly as Value returns them, without
									// trimming.
									target.B = managedFolderId;
								}
								break;
							}

						case "Comment":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string comment;
									comment = reader.Value;
									target.C = comment;
								}
								break;
							}

						case "StorageQuota":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string storageQuota;
									storageQuota = reader.Value;
									// "1024" gives 1024. "" throws FormatException and
									// "4294967296" throws OverflowException, which propagates out
									// of XC. M is flagged by Z.
									target.M = System.Convert.ToInt32(storageQuota);
									target.Z = true;
								}
								break;
							}

						case "FolderSize":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string folderSize;
									folderSize = reader.Value;
									// FolderSize goes to Q with flag I; because the field is
									// Int32, a size above 2147483647 throws instead of being
									// stored.
									target.Q = System.Convert.ToInt32(folderSize);
									target.I = true;
								}
								break;
							}

						case "HomePage":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string homePage;
									homePage = reader.Value;
									// HomePage has no flag; DN holds the string itself.
									target.DN = homePage;
								}
								break;
							}

						default:
							{
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
			}
			while (VC(reader));
		}
	}
}
