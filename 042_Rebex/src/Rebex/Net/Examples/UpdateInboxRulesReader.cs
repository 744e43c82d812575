/*
 * Fills a gnyis.hkjyq from XML. MailboxSmtpAddress is copied as text, and RemoveOutlookRuleBlob is
 * parsed as a boolean with a flag. Operations is read child by child, and each
 * DeleteRuleOperation, SetRuleOperation or CreateRuleOperation is handed to its own reader type,
 * with the results gathered into one array of gnyis.isyap. Names outside the switch go to
 * fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the inbox rule update operations.
	/// </summary>
	/// <exclude />
	internal class UpdateInboxRulesReader : global::gnyis.zfvls<global::gnyis.hkjyq>
	{
		/// <summary>
		/// Only fallbackReader is created in the constructor. Each of the three operation reader
		/// fields is refetched from its factory for every operation of that kind.
		/// </summary>
		private global::gnyis.znoru fallbackReader; global::gnyis.ozcgh deleteRuleReader; global::gnyis.xvink setRuleReader; global::gnyis.xasmv createRuleReader;

		public static UpdateInboxRulesReader GetInstance(string name)
		{
			UpdateInboxRulesReader instance = global::gnyis.ldtsy.mchvn<UpdateInboxRulesReader>(name);
			if (instance == null)
			{
				instance = new UpdateInboxRulesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public UpdateInboxRulesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.hkjyq target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "MailboxSmtpAddress":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string address = reader.Value;
								target.oywca = address;
							}
							break;
						}
						case "RemoveOutlookRuleBlob":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.bhmvw = Convert.ToBoolean(text);
								target.cbius = true;
							}
							break;
						}
						case "Operations":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<global::gnyis.isyap> operations = new List<global::gnyis.isyap>();
							// Operations of all three kinds go into one list in document order, so
							// a delete, then a create, then a set are stored in that order.
							// Children with other names add nothing.
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "DeleteRuleOperation":
										{
											deleteRuleReader = global::gnyis.ozcgh.egjnz("DeleteRuleOperation");
											operations.Add(deleteRuleReader.vynbh(subtree.ReadSubtree()));
											fpeku(reader, "DeleteRuleOperation");
											break;
										}
										case "SetRuleOperation":
										{
											setRuleReader = global::gnyis.xvink.ktgwf("SetRuleOperation");
											operations.Add(setRuleReader.vynbh(subtree.ReadSubtree()));
											fpeku(reader, "SetRuleOperation");
											break;
										}
										case "CreateRuleOperation":
										{
											createRuleReader = global::gnyis.xasmv.yzbju("CreateRuleOperation");
											operations.Add(createRuleReader.vynbh(subtree.ReadSubtree()));
											fpeku(reader, "CreateRuleOperation");
											break;
										}
									}
								}
								dspjo(subtree);
							}
							// If Operations has no recognised children, uclkn becomes a
							// zero-length array.
							target.uclkn = operations.ToArray();
							break;
						}
						default:
						{
							fallbackReader.caxkj(reader, target);
							break;
						}
					}
				}
				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
