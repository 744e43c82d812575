/*
 * Fills a gldzk from an XML element. The two extension lists are gathered from String children
 * into string arrays, UserId is taken as text, and EnabledOnly is read as a boolean with a
 * companion flag. lkycg hands out the instance ishkr holds for an element name, creating and
 * registering one on a miss.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

using xxeeh;

namespace xxeeh
{
	/// <summary>
	/// Provides simple and elegant parser for client extension user parameters element.
	/// </summary>
	internal class rnpxa : qcrqy<gldzk>
	{
		
		// parse functions
		
		public static rnpxa lkycg(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			rnpxa thi = ishkr.iscur<rnpxa>(elementName);
			if (thi == null)
			{
				thi = new rnpxa(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public rnpxa(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, gldzk node)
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
							
						// A subtree reader keeps the walk over String children inside this
						// element, and the text after each String is added in order. Two String
						// children give a two-item onrhl, and none give an empty array.
						case "UserEnabledExtensions":
							System.Xml.XmlReader reader1;
							reader1 = tree.ReadSubtree();
							System.Collections.Generic.List<string> list1 = new System.Collections.Generic.List<string>();
							while (qrwkp(reader1))
							{
								if (tree.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (reader1.LocalName == "String")
									{
										reader1.Read();
										string txt1;
										txt1 = reader1.Value;
										list1.Add(txt1);
									}
								}
								mpjoc(reader1);
							} // while end
							node.onrhl = list1.ToArray();
							break;
							
						// Gathered the same way as the enabled list but written to aqnhj; a
						// repeated element replaces the earlier array instead of adding to it.
						case "UserDisabledExtensions":
							System.Xml.XmlReader reader2;
							reader2 = tree.ReadSubtree();
							System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
							while (qrwkp(reader2))
							{
								if (tree.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (reader2.LocalName == "String")
									{
										reader2.Read();
										string txt2;
										txt2 = reader2.Value;
										list2.Add(txt2);
									}
								}
								mpjoc(reader2);
							} // while end
							node.aqnhj = list2.ToArray();
							break;
							
						case "UserId":
							node.iseev = tree.ReadContentAsString();
							break;
							
						// ReadContentAsBoolean accepts the XML boolean forms true, false, 1 and 0
						// and throws on other text; wkjbr records that a value was read.
						case "EnabledOnly":
							node.fgxxj = tree.ReadContentAsBoolean();
							node.wkjbr = true;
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
