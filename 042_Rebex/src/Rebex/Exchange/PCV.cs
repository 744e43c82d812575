/*
 * Fills a JNT from a sync response: SyncState is stored as text in result.LT,
 * IncludesLastItemInRange as a bool in result.GT with result.CT flagging it, Changes is parsed by
 * an NCV into result.QT, and remaining names go to a shared ZO.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class PCV : RO<JNT>
	{
		private ZO baseReader;
		private NCV changesReader;

		public PCV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static PCV SB(string name)
		{
			PCV instance = FO.B<PCV>(name);
			if (instance == null)
			{
				instance = new PCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, JNT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SyncState":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string syncState = reader.Value;
							result.LT = syncState;
							break;

						case "IncludesLastItemInRange":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string includesLastText = reader.Value;
							// Convert.ToBoolean accepts "true" or "false" in any case with
							// surrounding whitespace; other text such as "1" throws
							// FormatException, and result.CT is then not set.
							result.GT = Convert.ToBoolean(includesLastText);
							result.CT = true;
							break;

						case "Changes":
							changesReader = NCV.SB("Changes");
							result.QT = changesReader.JB(reader.ReadSubtree());
							QB(reader, "Changes");
							break;

						default:
							baseReader.JB(reader, result);
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
