/*
 * Fills a gnyis.sczty from XML. sblzi visits each element or attribute node, copies the text of
 * HoldId into ahakq and passes every other name to fallbackReader. GetInstance returns the reader
 * mchvn finds by name, or builds one and hands it to pqxye.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the hold identifier.
	/// </summary>
	/// <exclude />
	internal class GetHoldOnMailboxesReader : global::gnyis.zfvls<global::gnyis.sczty>
	{
		private global::gnyis.znoru fallbackReader;

		public static GetHoldOnMailboxesReader GetInstance(string name)
		{
			GetHoldOnMailboxesReader instance = global::gnyis.ldtsy.mchvn<GetHoldOnMailboxesReader>(name);
			if (instance == null)
			{
				instance = new GetHoldOnMailboxesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public GetHoldOnMailboxesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.sczty target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// An empty <HoldId/> leaves ahakq as it was. Otherwise Read moves to the first
					// child and that node's Value is stored, so a later HoldId overwrites an
					// earlier one.
					if (reader.LocalName == "HoldId")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string holdId = reader.Value;
							target.ahakq = holdId;
						}
					}
					else
					{
						fallbackReader.caxkj(reader, target);
					}
				}
				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
