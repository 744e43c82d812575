/*
 * Fills a PPT: a ResponseMessages element becomes an array of NPT in result.IE, built from each
 * DelegateUserResponseMessageType child parsed by a JCV, and every other node goes to a shared ZO.
 * CCV, FCV, HCV and QCV route nodes here.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Rebex;

	internal class DCV : MO
	{
		private ZO baseReader;
		private JCV messageReader;

		public DCV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static DCV SB(string name)
		{
			DCV instance = FO.B<DCV>(name);
			if (instance == null)
			{
				instance = new DCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public void JB(XmlReader reader, PPT result)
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
						case "ResponseMessages":
							{
								XmlReader messagesSubtree = reader.ReadSubtree();
								// Children named otherwise are skipped, and a ResponseMessages
								// with no matching child still yields an empty array rather than
								// null.
								List<NPT> messages = new List<NPT>();
								while (HB(messagesSubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (messagesSubtree.LocalName)
										{
											case "DelegateUserResponseMessageType":
												messageReader = JCV.SB("DelegateUserResponseMessageType");
												messages.Add(messageReader.JB(messagesSubtree.ReadSubtree()));
												QB(reader, "DelegateUserResponseMessageType");
												break;
										}
									}
									GB(messagesSubtree);
								}
								result.IE = messages.ToArray();
							}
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
