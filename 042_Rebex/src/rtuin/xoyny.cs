/*
 * Parses a folder listing with paging data, as duooo uses for RootFolder. The Folders child is
 * split by element name among five folder parsers and collected as yikib into jdgca. Five paging
 * values are read directly, each paired with a flag set to true when the value is seen, so an
 * absent value can be told apart from zero. Unknown names are ignored, with no fallback parser.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace rtuin
{
	internal class xoyny : dlzjm<lonkm>
	{
		// Methods

        public static xoyny cxllr(string p0)
        {
            xoyny parser; if (((parser = tjugs.dcvcu<xoyny>(p0)) == null)) { parser = new xoyny(p0); tjugs.bxkbt(parser); } return parser;
        }

		public xoyny(string elementName) : base(elementName) { }

		public override void pnnag(XmlReader p0, lonkm p1)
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
							// One list is made per Folders element. Children of unlisted kinds are
							// skipped, and an empty Folders yields an empty array.
							List<yikib> folders = new List<yikib>();
							while (this.rzhry(subtree))
							{
                                if (p0.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "TasksFolder":
											this.tasksFolderParser = bmtzz.uhrsg("TasksFolder");
											folders.Add((yikib)this.tasksFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "TasksFolder");
											break;
										case "CalendarFolder":
											this.calendarFolderParser = rodit.utwdr("CalendarFolder");
											folders.Add((yikib)this.calendarFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "CalendarFolder");
											break;
										case "ContactsFolder":
											this.contactsFolderParser = ajbti.knulf("ContactsFolder");
											folders.Add((yikib)this.contactsFolderParser.wfwje(subtree.ReadSubtree()));
											this.bhzob(p0, "ContactsFolder");
											break;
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
									}
								}
								this.kauyc(subtree);
							}
							p1.jdgca = folders.ToArray();
							break;
						// ReadContentAsInt reads the value of the current node, which the outer
						// test allows to be an attribute. For IndexedPagingOffset="50", nicfy
						// becomes 50 and efksx becomes true. Text that is not an integer throws.
						case "IndexedPagingOffset":
							p1.nicfy = p0.ReadContentAsInt();
							p1.efksx = true;
							break;
						case "NumeratorOffset":
							p1.hjvki = p0.ReadContentAsInt();
							p1.kirjb = true;
							break;
						case "AbsoluteDenominator":
							p1.kniwh = p0.ReadContentAsInt();
							p1.axtkv = true;
							break;
						case "IncludesLastItemInRange":
							// Accepts the XML Schema boolean forms true, false, 1 and 0.
							p1.vophl = p0.ReadContentAsBoolean();
							p1.eodgt = true;
							break;
						// The flags are only ever set to true here, so a value missing from the
						// element leaves its flag as it was before parsing.
						case "TotalItemsInView":
							p1.barzw = p0.ReadContentAsInt();
							p1.rtcma = true;
							break;
						default:
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}

		// Fields

		private bmtzz tasksFolderParser;

		private rodit calendarFolderParser;

		private ajbti contactsFolderParser;

		private rjstg folderParser;

		private hgnti searchFolderParser;
	}
}
