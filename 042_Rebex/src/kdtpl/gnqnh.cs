/*
 * Fills an fhvjh with folder details from XML child elements. Boolean and integer values each get
 * a companion flag set to true. The string values ManagedFolderId, Comment and HomePage are stored
 * with no flag. Names not listed are ignored.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class gnqnh : yylyf<fhvjh>
	{
		public static gnqnh jgtye(string elementName)
		{
			gnqnh instance = odbdk.avrui<gnqnh>(elementName);
			if (instance == null)
			{
				instance = new gnqnh(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}

		public gnqnh(string elementName) : base(elementName) { }

		public override void zwrmo(XmlReader reader, fhvjh folderInfo)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Each case skips an empty element, then Read moves to the text node so
						// Value holds the element's text. An empty element therefore leaves both
						// the value and its flag as they were.
						case "CanDelete":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.ToBoolean accepts only "true" or "false", in any case and
							// with surrounding white space. Other text, such as "1", throws
							// FormatException before the flag is set.
							folderInfo.zxozl = Convert.ToBoolean(reader.Value);
							folderInfo.voxcr = true;
							break;
						case "CanRenameOrMove":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.gkwqd = Convert.ToBoolean(reader.Value);
							folderInfo.wqggi = true;
							break;
						case "MustDisplayComment":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.rjwbp = Convert.ToBoolean(reader.Value);
							folderInfo.yrzko = true;
							break;
						case "HasQuota":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.krtac = Convert.ToBoolean(reader.Value);
							folderInfo.duzaz = true;
							break;
						case "IsManagedFoldersRoot":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.pbvuo = Convert.ToBoolean(reader.Value);
							folderInfo.opkpe = true;
							break;
						case "ManagedFolderId":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.tffwy = reader.Value;
							break;
						case "Comment":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.ikevh = reader.Value;
							break;
						case "StorageQuota":
							if (reader.IsEmptyElement) break;
							reader.Read();
							// Convert.ToInt32 turns "2048" into 2048. Non-numeric text throws
							// FormatException, and values beyond the Int32 range throw
							// OverflowException, both before the flag is set.
							folderInfo.bufre = Convert.ToInt32(reader.Value);
							folderInfo.fgjlu = true;
							break;
						case "FolderSize":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.bokbb = Convert.ToInt32(reader.Value);
							folderInfo.mvxco = true;
							break;
						case "HomePage":
							if (reader.IsEmptyElement) break;
							reader.Read();
							folderInfo.eqppj = reader.Value;
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
