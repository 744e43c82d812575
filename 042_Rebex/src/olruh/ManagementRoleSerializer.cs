/*
 * Reads role lists from XML into a zlthu object. GetInstance keeps one serializer per string key
 * through ydzdb. wkzpt walks the reader's nodes and turns the Role children of each UserRoles or
 * ApplicationRoles element into a string array on the target.
 */
using System;
using System.Collections.Generic;
using System.Xml;

// ReSharper disable InconsistentNaming
// ReSharper disable EmptyEmbeddedStatement

namespace olruh
{
	internal class ManagementRoleSerializer : zbjej<zlthu>
	{
		/// <summary>
		/// On a lookup miss it builds a new serializer and passes it to ydzdb.rfvip before
		/// returning it.
		/// </summary>
		public static ManagementRoleSerializer GetInstance(string p0)
		{
			var sr = ydzdb.hoeuw<ManagementRoleSerializer>(p0);
			if (sr == null)
				ydzdb.rfvip(sr = new ManagementRoleSerializer(p0));
			return sr;
		}

		public ManagementRoleSerializer(string p0)
			: base(p0)
		{
		}

		public override void wkzpt(XmlReader p0, zlthu p1)
		{
			if (dhxbx(p0))
				egilg(p0);

			do
			{
				if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute)))
					switch (p0.LocalName)
					{
						case "UserRoles":
						{
							var sr1 = p0.ReadSubtree();
							var list1 = new List<string>();

							while (ffiou(sr1))
							{
								if (((p0.NodeType == XmlNodeType.Element) && (sr1.LocalName == "Role")))
								{
									// Read moves from the Role start tag onto its content, so
									// Value is the role's text.
									sr1.Read();
									var p1_1 = sr1.Value;
									list1.Add(p1_1);
								}
								egilg(sr1);
							}
							// The list replaces veblf as a whole; with no Role children it becomes
							// an empty array.
							p1.veblf = list1.ToArray();
							break;
						}
						case "ApplicationRoles":
						{
							var sr2 = p0.ReadSubtree();
							var list2 = new List<string>();

							while (ffiou(sr2))
							{
								if (((p0.NodeType == XmlNodeType.Element) && (sr2.LocalName == "Role")))
								{
									sr2.Read();
									var p1_2 = sr2.Value;
									list2.Add(p1_2);
								}
								egilg(sr2);
							}
							p1.nutql = list2.ToArray();
							break;
						}
					}
				if (kbqdb)
					egilg(p0);
			}
			while (clyfc(p0));
		}
	}
}
