/*
 * Fills a DNT: Id and Mailbox are taken as strings into result.C and result.Q, IsArchive as a bool
 * in result.M, and other names go to a shared MCV, which reads Format.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class RCV : RO<DNT>
	{
		private MCV baseReader;

		public RCV(string name)
			: base(name)
		{
			baseReader = MCV.SB(null);
		}

		public static RCV SB(string name)
		{
			RCV instance = FO.B<RCV>(name);
			if (instance == null)
			{
				instance = new RCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, DNT result)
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
						case "Id":
							result.C = reader.ReadContentAsString();
							break;

						case "Mailbox":
							result.Q = reader.ReadContentAsString();
							break;

						case "IsArchive":
							// ReadContentAsBoolean follows XML rules, accepting true, false, 1 and
							// 0; result.B marks that IsArchive was present.
							result.M = reader.ReadContentAsBoolean();
							result.B = true;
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
