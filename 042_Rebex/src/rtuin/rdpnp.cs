/*
 * Parses a response holding a Folders list into the result's qjbcm array. Each child is routed by
 * name to one of five parsers, for Folder, SearchFolder, TasksFolder, ContactsFolder and
 * CalendarFolder, and the results are collected as yikib in document order. Top-level names other
 * than Folders go to a response-message parser that writes onto the same result object. The xoyny
 * parser handles the same five kinds in the same way.
 */
using Rebex;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;

namespace rtuin
{
	internal class rdpnp : dlzjm<tqnrx>
	{
		// Methods

        public static rdpnp yfspc(string p0)
        {
            rdpnp parser; if (((parser = tjugs.dcvcu<rdpnp>(p0)) == null)) { parser = new rdpnp(p0); tjugs.bxkbt(parser); } return parser;
        }

		public rdpnp(string elementName) : base(elementName)
		{
			this.responseMessageParser = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, tqnrx p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element
				                    || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Folders":
							XmlReader subtree = p0.ReadSubtree();
							// A fresh list is made for each Folders element, so a second Folders
							// element replaces qjbcm rather than adding to it. With no children
							// the array is empty, not null.
							List<yikib> folders = new List<yikib>();
							// Each pass handles one child. A known kind is parsed from its own
							// subtree and an unknown name adds nothing. Then kauyc runs on the
							// subtree reader before the next test.
							while (this.rzhry(subtree))
							{
                                if (p0.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "Folder":
											this.folderParser = rjstg.mneke("Folder");
											folders.Add((yikib)this.folderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "Folder");
											break;
										case "SearchFolder":
											this.searchFolderParser = hgnti.gevpv("SearchFolder");
											folders.Add((yikib)this.searchFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "SearchFolder");
											break;
										case "TasksFolder":
											this.tasksFolderParser = bmtzz.uhrsg("TasksFolder");
											folders.Add((yikib)this.tasksFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "TasksFolder");
											break;
										case "ContactsFolder":
											this.contactsFolderParser = ajbti.knulf("ContactsFolder");
											folders.Add((yikib)this.contactsFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "ContactsFolder");
											break;
										case "CalendarFolder":
											this.calendarFolderParser = rodit.utwdr("CalendarFolder");
											folders.Add((yikib)this.calendarFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "CalendarFolder");
											break;
									}
								}
								this.kauyc(subtree);
							}

							p1.qjbcm = folders.ToArray();
							break;
						default:
							this.responseMessageParser.pnnag(p0, p1);
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}
		
		// Fields

		private vmnyu responseMessageParser;
		
		private rjstg folderParser;
		
		private hgnti searchFolderParser;
		
		private bmtzz tasksFolderParser;
		
		private ajbti contactsFolderParser;
		
		private rodit calendarFolderParser;
	}
}
