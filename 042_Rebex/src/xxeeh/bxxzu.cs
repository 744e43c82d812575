/*
 * Fills an erotw from one XML element by matching each child element or attribute by local name.
 * Numeric, quality and date values come from the text node that follows the child.
 * DetailedSuggestionsWindow goes to a jxvbd parser through a subtree reader. tjhnn returns the
 * instance ishkr holds for an element name, creating and registering one on a miss.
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
	/// Provides simple and elegant parser for suggestions view options element.
	/// </summary>
	internal class bxxzu : qcrqy<erotw>
	{
		/// <summary>
		/// Reassigned from the lookup by name each time a DetailedSuggestionsWindow child is met.
		/// </summary>
		private jxvbd windowParser;
		
		// parse functions
		
		public static bxxzu tjhnn(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			bxxzu thi = ishkr.iscur<bxxzu>(elementName);
			if (thi == null)
			{
				thi = new bxxzu(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public bxxzu(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, erotw node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				if (tree.NodeType == System.Xml.XmlNodeType.Element || tree.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (tree.LocalName)
					{
							
						// Each numeric case reads only a non-empty element: Read moves to its text
						// and Convert.ToInt32 turns "25" into 25, throwing on non-numeric or
						// out-of-range text. The paired flag, such as fcrjp, is set only after a
						// successful conversion, so an empty element leaves both value and flag
						// unchanged.
						case "GoodThreshold":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt1;
								txt1 = tree.Value;
								node.obdfz = System.Convert.ToInt32(txt1);
								node.fcrjp = true;
							}
							break;
							
						case "MaximumResultsByDay":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt2;
								txt2 = tree.Value;
								node.mwqoa = System.Convert.ToInt32(txt2);
								node.ssacb = true;
							}
							break;
							
						case "MaximumNonWorkHourResultsByDay":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt3;
								txt3 = tree.Value;
								node.odaxz = System.Convert.ToInt32(txt3);
								node.xmuzn = true;
							}
							break;
							
						case "MeetingDurationInMinutes":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt4;
								txt4 = tree.Value;
								node.vmnww = System.Convert.ToInt32(txt4);
								node.anlro = true;
							}
							break;
							
						case "MinimumSuggestionQuality":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string fstr1;
								fstr1 = tree.Value;
								node.tuzhu = zldbv.ieqkr(fstr1);
								node.ttmsc = true;
							}
							break;
							
						case "DetailedSuggestionsWindow":
							windowParser = jxvbd.yysik("DetailedSuggestionsWindow");
							node.ptyml = windowParser.psqsz(tree.ReadSubtree());
							jkkwj(tree, "DetailedSuggestionsWindow");
							break;
							
						case "CurrentMeetingTime":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt5;
								txt5 = tree.Value;
								// Convert.ToDateTime parses with the current culture's date rules
								// and throws FormatException on text it cannot read.
								node.mfgrg = Convert.ToDateTime(txt5);
								node.tnmgq = true;
							}
							break;
						
						// GlobalObjectId is kept as raw text and, unlike the other simple values
						// here, sets no companion flag.
						case "GlobalObjectId":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								node.eybuh = tree.Value;
							}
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
