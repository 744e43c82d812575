/*
 * Fills an nrzcm from an OutOfOffice element. Its ReplyBody and Duration children are each handed
 * as their own subtree to the matching nested reader, and the object returned by weocm is stored.
 * Any other child name is skipped.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;OutOfOffice&gt; schema element.
	/// </summary>
	internal class OutOfOfficeElementReader : wmkpm<nrzcm>
	{
		private ReplyBodyElementReader replyBodyReader;
		private DurationElementReader durationReader;
		public static OutOfOfficeElementReader Get(string elementName)
		{
			OutOfOfficeElementReader reader = kyvmi.pzgoh<OutOfOfficeElementReader>(elementName);
			if (reader == null)
			{
				reader = new OutOfOfficeElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public OutOfOfficeElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, nrzcm target)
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
						case "ReplyBody":
						{
							this.replyBodyReader = ReplyBodyElementReader.Get("ReplyBody");
							// After weocm has read the subtree, fwmup is called with the element
							// name before the loop moves on. The same pair of calls follows every
							// nested read in these readers.
							target.arkel = this.replyBodyReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "ReplyBody");
							break;
						}
						case "Duration":
						{
							this.durationReader = DurationElementReader.Get("Duration");
							target.fptvv = this.durationReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "Duration");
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
