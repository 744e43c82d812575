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
	/// Provides simple and elegant parser for 'DeletedOccurrenceStateDefinition' element.
	/// </summary>
	internal class alpzm : qcrqy<qotfl>
	{
		private qaixx baseParser;
		
		// parse functions
		
		public static alpzm iysby(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			alpzm thi = ishkr.iscur<alpzm>(elementName);
			if (thi == null)
			{
				thi = new alpzm(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public alpzm(string elementName) : base(elementName)
		{
			// The base parser is fetched with a null element name and handles every child this
			// class does not name itself.
			baseParser = qaixx.svymm(null);
		}
		
		// parser implementation
		
		public override void mtkvd(XmlReader tree, qotfl node)
		{
			if (gzoxv(tree))
			{
				mpjoc(tree);
			}
			do
			{
				if (tree.NodeType == XmlNodeType.Element || tree.NodeType == XmlNodeType.Attribute)
				{
					switch (tree.LocalName)
					{
							
						// An empty OccurrenceDate element leaves uyodv unchanged.
						// XmlConvert.ToDateTime reads the XML date format independent of culture
						// and throws FormatException on unreadable text.
						case "OccurrenceDate":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt;
								txt = tree.Value;
								node.uyodv = XmlConvert.ToDateTime(txt,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
							
						// papqt is set only after a value was actually read, so an absent or empty
						// element never marks the flag.
						case "IsOccurrencePresent":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string txt;
								txt = tree.Value;
								node.aaebl = Convert.ToBoolean(txt);
								node.papqt = true;
							}
							break;
							
						default:
							// Unrecognised children go to the base parser with the same node, so
							// inherited fields get filled from this element too.
							baseParser.mtkvd(tree, node);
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
