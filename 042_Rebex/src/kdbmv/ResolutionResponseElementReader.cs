/*
 * Reads a ylcfy response. A ResolutionSet element is passed as a subtree to
 * ResolutionSetElementReader and the result is stored in crauo. Any other element goes, together
 * with the same target, to the zhxsz reader made once in the constructor.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Reads a response message carrying a resolution set.
	/// </summary>
	internal class ResolutionResponseElementReader : wmkpm<ylcfy>
	{
		private zhxsz responseMessageReader;
		private ResolutionSetElementReader resolutionSetReader;
		public static ResolutionResponseElementReader Get(string elementName)
		{
			ResolutionResponseElementReader reader = kyvmi.pzgoh<ResolutionResponseElementReader>(elementName);
			if (reader == null)
			{
				reader = new ResolutionResponseElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public ResolutionResponseElementReader(string elementName) : base(elementName)
		{
			this.responseMessageReader = zhxsz.jhuyf(default(string));
		}
		public override void acrsd(System.Xml.XmlReader reader, ylcfy target)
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
					if (reader.LocalName == "ResolutionSet")
					{
						this.resolutionSetReader = ResolutionSetElementReader.Get("ResolutionSet");
						// Each ResolutionSet read replaces crauo, so if a response holds more than
						// one, only the last is kept.
						target.crauo = this.resolutionSetReader.weocm(reader.ReadSubtree());
						this.fwmup(reader, "ResolutionSet");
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
