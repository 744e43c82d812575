/*
 * Reads a bfdmw response. A Token element is read by TokenElementReader from its own subtree into
 * uqdbb. Every other element is handed, with the same reader and target, to the zhxsz reader
 * created once in the constructor.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Reads a response message carrying a token.
	/// </summary>
	internal class TokenResponseElementReader : wmkpm<bfdmw>
	{
		private zhxsz responseMessageReader;
		private TokenElementReader tokenReader;
		public static TokenResponseElementReader Get(string elementName)
		{
			TokenResponseElementReader reader = kyvmi.pzgoh<TokenResponseElementReader>(elementName);
			if (reader == null)
			{
				reader = new TokenResponseElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public TokenResponseElementReader(string elementName) : base(elementName)
		{
			// The shared reader is created here by zhxsz.jhuyf with a null argument and reused on
			// each call, so the Token path and the fallback path both fill the same bfdmw.
			this.responseMessageReader = zhxsz.jhuyf(default(string));
		}
		public override void acrsd(System.Xml.XmlReader reader, bfdmw target)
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
					if (reader.LocalName == "Token")
					{
						this.tokenReader = TokenElementReader.Get("Token");
						target.uqdbb = this.tokenReader.weocm(reader.ReadSubtree());
						this.fwmup(reader, "Token");
					}
					else
					{
						this.responseMessageReader.acrsd(reader, target);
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
