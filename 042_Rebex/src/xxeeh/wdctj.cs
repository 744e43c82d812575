/*
 * Fills an hcsmc from a state definition element. It picks a nested parser by which of three child
 * element names appears and stores that parser's result in qjrsr. esuvu hands out the instance
 * ishkr holds for an element name, creating and registering one on a miss.
 */
using System;
using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

using xxeeh;

namespace xxeeh
{
	/// <summary>
	/// Provides simple and elegant parser for state definition elements.
	/// </summary>
	internal class wdctj : qcrqy<hcsmc>
	{
		/// <summary>
		/// Each of the three parser fields is reassigned from the lookup by element name when its
		/// child is met.
		/// </summary>
		private amjkw deleteFromFolderParser;
		private alpzm deletedOccurrenceParser;
		private dfwhm locationBasedParser;
		
		// parse functions
		
		public static wdctj esuvu(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			wdctj thi = ishkr.iscur<wdctj>(elementName);
			if (thi == null)
			{
				thi = new wdctj(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public wdctj(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(XmlReader tree, hcsmc node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				// Nodes of other kinds and unmatched names are passed over, leaving qjrsr as it
				// was.
				if (tree.NodeType == XmlNodeType.Element || tree.NodeType == XmlNodeType.Attribute)
				{
					switch (tree.LocalName)
					{
							
						case "DeleteFromFolderStateDefinition":
							deleteFromFolderParser = amjkw.wwxvo("DeleteFromFolderStateDefinition");
							node.qjrsr = deleteFromFolderParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "DeleteFromFolderStateDefinition");
							break;
							
						// All three cases write the same qjrsr, so when several definitions
						// appear, only the last one in document order is kept.
						case "DeletedOccurrenceStateDefinition":
							deletedOccurrenceParser = alpzm.iysby("DeletedOccurrenceStateDefinition");
							node.qjrsr = deletedOccurrenceParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "DeletedOccurrenceStateDefinition");
							break;
							
						case "LocationBasedStateDefinition":
							locationBasedParser = dfwhm.bqmia("LocationBasedStateDefinition");
							node.qjrsr = locationBasedParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "LocationBasedStateDefinition");
							break;
					}
				}
				if (nkzhl)
				{
					mpjoc(tree);
				}
			} while (tlkha(tree));
		} // parser end
	} // class end
} // namespace end
