/*
 * Fills an rxtxc from a shape element. BaseShape text is converted through zoxga.fqkdm. Each
 * ExtendedFieldURI inside AdditionalProperties is parsed by a tppih parser and collected into an
 * array. wxibs hands out the instance ishkr holds for an element name, creating and registering
 * one on a miss.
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
	/// Provides simple and elegant parser for shape element.
	/// </summary>
	internal class pnaqv : qcrqy<rxtxc>
	{
		private tppih extendedFieldParser;
		
		// parse functions
		
		public static pnaqv wxibs(string elementName)
		{
			// optimization: we want to avoid creation of new instances
			pnaqv thi = ishkr.iscur<pnaqv>(elementName);
			if (thi == null)
			{
				thi = new pnaqv(elementName);
				ishkr.tznpd(thi);
			}
			return thi;
		}
		
		// constructor
		
		public pnaqv(string elementName) : base(elementName)
		{
		}
		
		// parser implementation
		
		public override void mtkvd(System.Xml.XmlReader tree, rxtxc node)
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
							
						case "BaseShape":
							if (!(tree.IsEmptyElement))
							{
								tree.Read();
								string shapeText;
								shapeText = tree.Value;
								node.aynmu = zoxga.fqkdm(shapeText);
							}
							break;
							
						// A fresh list is built for each AdditionalProperties element, so its
						// array replaces any earlier sttvx; with no ExtendedFieldURI children,
						// sttvx becomes an empty array rather than null.
						case "AdditionalProperties":
							System.Xml.XmlReader reader1;
							reader1 = tree.ReadSubtree();
							System.Collections.Generic.List<sxplq> list1 = new System.Collections.Generic.List<sxplq>();
							while (qrwkp(reader1))
							{
								if (tree.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (reader1.LocalName == "ExtendedFieldURI")
									{
										extendedFieldParser = tppih.mjdta("ExtendedFieldURI");
										// Each ExtendedFieldURI is given its own subtree reader,
										// and its parsed result is appended in document order.
										list1.Add(extendedFieldParser.psqsz(reader1.ReadSubtree()));
										jkkwj(tree, "ExtendedFieldURI");
									}
								}
								mpjoc(reader1);
							} // while end
							node.sttvx = list1.ToArray();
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
