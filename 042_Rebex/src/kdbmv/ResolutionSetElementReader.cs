/*
 * Builds a louvn from a ResolutionSet element. Each Resolution child is read by
 * ResolutionElementReader and collected. The paging values are read as typed content, and each is
 * paired with a flag set after its value. The collected resolutions are written to psojh only
 * after the node loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;ResolutionSet&gt; schema element.
	/// </summary>
	internal class ResolutionSetElementReader : wmkpm<louvn>
	{
		private ResolutionElementReader resolutionReader;
		public static ResolutionSetElementReader Get(string elementName)
		{
			ResolutionSetElementReader reader = kyvmi.pzgoh<ResolutionSetElementReader>(elementName);
			if (reader == null)
			{
				reader = new ResolutionSetElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public ResolutionSetElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, louvn target)
		{
			bool advance = jxunj(reader);
			if (advance)
			{
				yvdwq(reader);
			}
			// The list starts as a copy of any resolutions already in psojh, so reading appends to
			// them. For example, a target holding 2 resolutions that reads 3 Resolution elements
			// ends with 5.
			System.Collections.Generic.List<qtvhe> resolutions;
			if (target.psojh == null)
			{
				resolutions = new System.Collections.Generic.List<qtvhe>();
			}
			else
			{
				resolutions = new System.Collections.Generic.List<qtvhe>(target.psojh);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Resolution":
						{
							this.resolutionReader = ResolutionElementReader.Get("Resolution");
							resolutions.Add(this.resolutionReader.weocm(reader.ReadSubtree()));
							this.fwmup(reader, "Resolution");
							break;
						}
						case "IndexedPagingOffset":
						{
							// ReadContentAsInt throws if the content is not a valid integer, and
							// the paired flag pjftr is then left unset.
							target.bmqrx = reader.ReadContentAsInt();
							target.pjftr = true;
							break;
						}
						case "NumeratorOffset":
						{
							target.krxek = reader.ReadContentAsInt();
							target.fdhay = true;
							break;
						}
						case "AbsoluteDenominator":
						{
							target.jwuuk = reader.ReadContentAsInt();
							target.lhpdz = true;
							break;
						}
						case "IncludesLastItemInRange":
						{
							target.ifpkz = reader.ReadContentAsBoolean();
							target.eqqyl = true;
							break;
						}
						case "TotalItemsInView":
						{
							target.sgodk = reader.ReadContentAsInt();
							target.amyjg = true;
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
			// psojh is assigned only here, so an exception during the loop leaves the target's
			// existing array untouched.
			target.psojh = resolutions.ToArray();
		}
	}
}
