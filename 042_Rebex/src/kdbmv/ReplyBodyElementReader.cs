/*
 * Fills an ezrgv with a reply text and its language. The text is taken from a Message element and
 * the language from a node named lang.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;ReplyBody&gt; schema element.
	/// </summary>
	internal class ReplyBodyElementReader : wmkpm<ezrgv>
	{
		public static ReplyBodyElementReader Get(string elementName)
		{
			ReplyBodyElementReader reader = kyvmi.pzgoh<ReplyBodyElementReader>(elementName);
			if (reader == null)
			{
				reader = new ReplyBodyElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public ReplyBodyElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, ezrgv target)
		{
			bool advance = jxunj(reader);
			if (advance)
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Message":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// An empty Message element leaves gpslf unchanged.
								target.gpslf = value;
							}
							break;
						}
						case "lang":
						{
							// lang is read with ReadContentAsString rather than by stepping to a
							// child text node; when the reader is on an attribute node, this
							// returns the attribute's value.
							target.rbsro = reader.ReadContentAsString();
							break;
						}
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}
	}
}
