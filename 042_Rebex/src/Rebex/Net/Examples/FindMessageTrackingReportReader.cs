/*
 * Fills a gnyis.xakfm from XML. Plain text elements are copied as strings, and the two date
 * elements go through Convert.ToDateTime, each with a matching flag. Each address-valued element
 * is read as a subtree by a gnyis.fdtya reader obtained under that element's name. Properties
 * becomes an array of gnyis.hthxd, one per TrackingPropertyType child, read by a gnyis.nqpoz
 * reader. Names not listed in the switch go to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the message tracking report search criteria.
	/// </summary>
	/// <exclude />
	internal class FindMessageTrackingReportReader : global::gnyis.zfvls<global::gnyis.xakfm>
	{
		/// <summary>
		/// Only fallbackReader is set in the constructor. The other two fields are reassigned from
		/// their factories on every matching element, so after a call they hold the reader for the
		/// last such element seen.
		/// </summary>
		private global::gnyis.znoru fallbackReader; global::gnyis.fdtya emailAddressReader; global::gnyis.nqpoz trackingPropertyReader;

		public static FindMessageTrackingReportReader GetInstance(string name)
		{
			FindMessageTrackingReportReader instance = global::gnyis.ldtsy.mchvn<FindMessageTrackingReportReader>(name);
			if (instance == null)
			{
				instance = new FindMessageTrackingReportReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public FindMessageTrackingReportReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.xakfm target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Scope":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string scope = reader.Value;
								// If Scope appears more than once, the last occurrence wins
								// because each one overwrites the field. An element written as
								// <Scope/> leaves the field unchanged.
								target.cbaww = scope;
							}
							break;
						}
						case "Domain":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string domain = reader.Value;
								target.uugpd = domain;
							}
							break;
						}
						case "Sender":
						{
							// csgpj is given the element's own name, and vynbh reads the element
							// through ReadSubtree, which requires the outer reader to be on an
							// element node. PurportedSender, Recipient and
							// FederatedDeliveryMailbox repeat this pattern, each with its own
							// name.
							emailAddressReader = global::gnyis.fdtya.csgpj("Sender");
							target.hvrld = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Sender");
							break;
						}
						case "PurportedSender":
						{
							emailAddressReader = global::gnyis.fdtya.csgpj("PurportedSender");
							target.xtrdb = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PurportedSender");
							break;
						}
						case "Recipient":
						{
							emailAddressReader = global::gnyis.fdtya.csgpj("Recipient");
							target.puyji = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Recipient");
							break;
						}
						case "Subject":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string subject = reader.Value;
								target.yrjwe = subject;
							}
							break;
						}
						case "StartDateTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// Convert.ToDateTime parses with the current thread culture and
								// throws FormatException on text it cannot read. In that case
								// nmbvu keeps its earlier value.
								target.obzbv = Convert.ToDateTime(text);
								target.nmbvu = true;
							}
							break;
						}
						case "EndDateTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.ofbcq = Convert.ToDateTime(text);
								target.ycxqb = true;
							}
							break;
						}
						case "MessageId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string messageId = reader.Value;
								target.qejmv = messageId;
							}
							break;
						}
						case "FederatedDeliveryMailbox":
						{
							emailAddressReader = global::gnyis.fdtya.csgpj("FederatedDeliveryMailbox");
							target.ylpro = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "FederatedDeliveryMailbox");
							break;
						}
						case "DiagnosticsLevel":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string level = reader.Value;
								target.fnwte = level;
							}
							break;
						}
						case "ServerHint":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string serverHint = reader.Value;
								target.ucwun = serverHint;
							}
							break;
						}
						case "Properties":
						{
							// Each matching TrackingPropertyType child adds one hthxd in document
							// order, duplicates included. Children with other names add nothing.
							XmlReader subtree = reader.ReadSubtree();
							List<global::gnyis.hthxd> properties = new List<global::gnyis.hthxd>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "TrackingPropertyType")
								{
									trackingPropertyReader = global::gnyis.nqpoz.prwuo("TrackingPropertyType");
									properties.Add(trackingPropertyReader.vynbh(subtree.ReadSubtree()));
									fpeku(reader, "TrackingPropertyType");
								}
								dspjo(subtree);
							}
							// A Properties element with no matching children still assigns a
							// zero-length array, not null, and replaces any earlier value.
							target.hmtrr = properties.ToArray();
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
