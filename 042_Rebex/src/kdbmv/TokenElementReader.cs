/*
 * Fills a ppobw from the Id, TokenType, TokenValue and TTL children of a Token element. Each value
 * is taken from the text node that follows the start tag. TokenType text is converted with
 * zcrys.joozy, and the other three are stored as raw strings.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;Token&gt; schema element.
	/// </summary>
	internal class TokenElementReader : wmkpm<ppobw>
	{
		public static TokenElementReader Get(string elementName)
		{
			TokenElementReader reader = kyvmi.pzgoh<TokenElementReader>(elementName);
			if (reader == null)
			{
				reader = new TokenElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public TokenElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, ppobw target)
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
						case "Id":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.kiide = value;
							}
							break;
						}
						case "TokenType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Empty elements are skipped here as elsewhere, so a field keeps
								// its prior value when its element has no content. TTL in
								// particular is stored as text, with no numeric or time parsing.
								target.hyazy = zcrys.joozy(value);
							}
							break;
						}
						case "TokenValue":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.csyxw = value;
							}
							break;
						}
						case "TTL":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.vtuhw = value;
							}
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
