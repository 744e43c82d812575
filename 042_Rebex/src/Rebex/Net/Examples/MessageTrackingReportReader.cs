/*
 * Fills a gnyis.nxfdy from XML. Scalar text elements are stored directly, ReportTemplate is
 * converted by vfmam.vtljm, and ReturnQueueEvents is parsed as a boolean with a flag.
 * RecipientFilter is read as a subtree by a gnyis.fdtya reader, and Properties collects
 * gnyis.hthxd values from TrackingPropertyType children through a gnyis.nqpoz reader. Names not
 * listed in the switch go to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the message tracking report query settings.
	/// </summary>
	/// <exclude />
	internal class MessageTrackingReportReader : global::gnyis.zfvls<global::gnyis.nxfdy>
	{
		private global::gnyis.znoru fallbackReader; global::gnyis.fdtya emailAddressReader; global::gnyis.nqpoz trackingPropertyReader;

		public static MessageTrackingReportReader GetInstance(string name)
		{
			MessageTrackingReportReader instance = global::gnyis.ldtsy.mchvn<MessageTrackingReportReader>(name);
			if (instance == null)
			{
				instance = new MessageTrackingReportReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public MessageTrackingReportReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.nxfdy target)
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
								target.xkdrb = scope;
							}
							break;
						}
						case "ReportTemplate":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string template = reader.Value;
								// The template text is passed through vfmam.vtljm and only its
								// result is stored. No flag field is set here, unlike the boolean
								// cases.
								target.trijr = global::gnyis.vfmam.vtljm(template);
							}
							break;
						}
						case "RecipientFilter":
						{
							emailAddressReader = global::gnyis.fdtya.csgpj("RecipientFilter");
							// The fdtya reader named RecipientFilter reads the element through
							// ReadSubtree, which needs the outer reader on an element node. fpeku
							// is then called with the same name.
							target.pmpva = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "RecipientFilter");
							break;
						}
						case "MessageTrackingReportId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string reportId = reader.Value;
								target.wuvrt = reportId;
							}
							break;
						}
						case "ReturnQueueEvents":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.mwdxi = Convert.ToBoolean(text);
								// cixlm is set only after Convert.ToBoolean succeeds. An empty
								// element leaves both mwdxi and cixlm unchanged.
								target.cixlm = true;
							}
							break;
						}
						case "DiagnosticsLevel":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string level = reader.Value;
								target.nhuhs = level;
							}
							break;
						}
						case "Properties":
						{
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
							// One hthxd is added per matching child, in order. An element without
							// matching children yields a zero-length array.
							target.itixw = properties.ToArray();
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
