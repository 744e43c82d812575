/*
 * Reads XML into request objects for several mailbox operations, with one serializer class per
 * target type. Each class has a static factory that asks tjugs.dcvcu for an instance of that type
 * under the element name, and builds and passes a new one to tjugs.bxkbt only when that lookup
 * returns null. Every reading method walks the reader node by node and switches on the local name
 * of element or attribute nodes. It hands each known child to a dedicated serializer or converter
 * and stores the result in a field of target. Names a class does not handle go either to
 * wpieu.ndbos, which handles Mailbox and passes the rest on, or straight to an nphgb instance's
 * bfrjh.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
namespace rtuin
{
	/// <summary>
	/// Shared reader for the Mailbox element, used by luaom, waesx, wtcdm and sqjrg for every node
	/// they do not match. Because those classes pass their own targets to ndbos, each of their
	/// target types must convert to kxwbq. Unlike the other classes, it derives from jwizo and
	/// exposes ndbos, not an override of pnnag.
	/// </summary>
	internal class wpieu : jwizo
	{
		/// <summary>
		/// Set once in the constructor, because ndbos uses it in its default branch without
		/// checking for null.
		/// </summary>
		private nphgb baseSerializer;
		/// <summary>
		/// Not created up front: it is reassigned from the bysvl factory each time a Mailbox
		/// element is met, so it holds only the most recent instance.
		/// </summary>
		private bysvl mailboxSerializer;
		/// <summary>
		/// Callers should prefer this over the constructor, so that an instance already known to
		/// tjugs under elementName is reused instead of a second one being built.
		/// </summary>
		public static wpieu olcgt(string elementName)
		{
			wpieu serializer = tjugs.dcvcu<wpieu>(elementName);
			if (serializer == null)
			{
				serializer = new wpieu(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public wpieu(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		/// <summary>
		/// Fills target from the current node onward. The switch compares LocalName only, so
		/// Mailbox matches whatever prefix or namespace it carries. An attribute node with that
		/// name takes the same branch.
		/// </summary>
		public void ndbos(XmlReader reader, kxwbq target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							mailboxSerializer = bysvl.aqfky("Mailbox");
							// ReadSubtree gives the child serializer a reader limited to this
							// element and its descendants, so it cannot read past the element's
							// end. bhzob is then called on the outer reader with the same element
							// name.
							target.khblk = mailboxSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Mailbox");
							break;
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				// After each node, kauyc runs only when tmjpg is set. The loop then repeats for as
				// long as xjgse returns true.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads erjqc targets. The delegate list and the meeting-delivery setting are handled here,
	/// and every other name goes to the shared wpieu instance.
	/// </summary>
	internal class luaom : dlzjm<erjqc>
	{
		private wpieu requestSerializer;
		private hmgfh delegateUserSerializer;
		public static luaom teolm(string elementName)
		{
			luaom serializer = tjugs.dcvcu<luaom>(elementName);
			if (serializer == null)
			{
				serializer = new luaom(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public luaom(string elementName) : base(elementName)
		{
			// Obtained through the wpieu factory with a null name, so whatever instance
			// tjugs.dcvcu holds for that name is reused.
			requestSerializer = wpieu.olcgt(null);
		}
		public override void pnnag(XmlReader reader, erjqc target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DelegateUsers":
						{
							// Matching DelegateUser children are each read by hmgfh into one
							// dnten, in document order. Other child names are only stepped over by
							// kauyc. If nothing matches, the field still receives an empty array,
							// not null.
							XmlReader subtree = reader.ReadSubtree();
							List<dnten> delegateUsers = new List<dnten>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DelegateUser")
								{
									delegateUserSerializer = hmgfh.odnux("DelegateUser");
									delegateUsers.Add(delegateUserSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "DelegateUser");
								}
								kauyc(subtree);
							}
							// Plain assignment: if DelegateUsers appears twice, only the list from
							// the last occurrence is kept.
							target.njlpx = delegateUsers.ToArray();
							break;
						}
						case "DeliverMeetingRequests":
						{
							// A self-closing element is skipped and leaves both fields unchanged.
							// Otherwise Read moves onto the element's content, and that node's
							// Value is converted by nqzgi.kfdee. uajtv is set to true only on this
							// path, together with cjnho.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.cjnho = nqzgi.kfdee(value);
								target.uajtv = true;
							}
							break;
						}
						default:
							requestSerializer.ndbos(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads kehok targets. Only UserIds is handled here, and every other name goes to the shared
	/// wpieu instance.
	/// </summary>
	internal class waesx : dlzjm<kehok>
	{
		private wpieu requestSerializer;
		private rwuiq userIdSerializer;
		public static waesx zucvd(string elementName)
		{
			waesx serializer = tjugs.dcvcu<waesx>(elementName);
			if (serializer == null)
			{
				serializer = new waesx(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public waesx(string elementName) : base(elementName)
		{
			requestSerializer = wpieu.olcgt(null);
		}
		public override void pnnag(XmlReader reader, kehok target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							// Each matching UserId child becomes one bidzi through rwuiq. For a
							// UserIds element with two UserId children, uyjpq ends as a
							// two-element array in the same order. With none, it is an empty
							// array.
							List<bidzi> userIds = new List<bidzi>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "UserId")
								{
									userIdSerializer = rwuiq.hmyzg("UserId");
									userIds.Add(userIdSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "UserId");
								}
								kauyc(subtree);
							}
							target.uyjpq = userIds.ToArray();
							break;
						}
						default:
							requestSerializer.ndbos(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads clkac targets with the same logic as luaom. DelegateUsers fills bbzbn, and
	/// DeliverMeetingRequests fills mismm and sets ywewv.
	/// </summary>
	internal class wtcdm : dlzjm<clkac>
	{
		private wpieu requestSerializer;
		private hmgfh delegateUserSerializer;
		public static wtcdm dnjpe(string elementName)
		{
			wtcdm serializer = tjugs.dcvcu<wtcdm>(elementName);
			if (serializer == null)
			{
				serializer = new wtcdm(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public wtcdm(string elementName) : base(elementName)
		{
			requestSerializer = wpieu.olcgt(null);
		}
		public override void pnnag(XmlReader reader, clkac target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DelegateUsers":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<dnten> delegateUsers = new List<dnten>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "DelegateUser")
								{
									delegateUserSerializer = hmgfh.odnux("DelegateUser");
									delegateUsers.Add(delegateUserSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "DelegateUser");
								}
								kauyc(subtree);
							}
							target.bbzbn = delegateUsers.ToArray();
							break;
						}
						case "DeliverMeetingRequests":
						{
							// An empty element leaves mismm and ywewv untouched. ywewv becomes
							// true only when a value was read and converted.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.mismm = nqzgi.kfdee(value);
								target.ywewv = true;
							}
							break;
						}
						default:
							requestSerializer.ndbos(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads odsbj targets: a UserId list into keobh and an IncludePermissions value into aezty.
	/// The rest goes to wpieu.
	/// </summary>
	internal class sqjrg : dlzjm<odsbj>
	{
		private wpieu requestSerializer;
		private rwuiq userIdSerializer;
		public static sqjrg ubptu(string elementName)
		{
			sqjrg serializer = tjugs.dcvcu<sqjrg>(elementName);
			if (serializer == null)
			{
				serializer = new sqjrg(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public sqjrg(string elementName) : base(elementName)
		{
			requestSerializer = wpieu.olcgt(null);
		}
		public override void pnnag(XmlReader reader, odsbj target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							// Built the same way as in waesx: every matching UserId child is
							// appended in document order, and a list without matches gives an
							// empty array.
							List<bidzi> userIds = new List<bidzi>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "UserId")
								{
									userIdSerializer = rwuiq.hmyzg("UserId");
									userIds.Add(userIdSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "UserId");
								}
								kauyc(subtree);
							}
							target.keobh = userIds.ToArray();
							break;
						}
						case "IncludePermissions":
							target.aezty = reader.ReadContentAsBoolean();
							break;
						default:
							requestSerializer.ndbos(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads jtpgd targets: a mixed list of source ids and a destination format. Unmatched names go
	/// straight to nphgb, not through wpieu.
	/// </summary>
	internal class sqysx : dlzjm<jtpgd>
	{
		private nphgb baseSerializer;
		private aybqc alternateIdSerializer;
		private irdkp alternatePublicFolderIdSerializer;
		private fqcgg alternatePublicFolderItemIdSerializer;
		public static sqysx fjpsx(string elementName)
		{
			sqysx serializer = tjugs.dcvcu<sqysx>(elementName);
			if (serializer == null)
			{
				serializer = new sqysx(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public sqysx(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, jtpgd target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// SourceIds may mix three child kinds. Each is read by its own serializer,
						// and all results land in one xphqb list in document order. For example,
						// an AlternateId followed by an AlternatePublicFolderItemId yields a
						// two-element yzizz in that order. Children with any other name have no
						// case and are only stepped over.
						case "SourceIds":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<xphqb> sourceIds = new List<xphqb>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "AlternateId":
											alternateIdSerializer = aybqc.xkvou("AlternateId");
											sourceIds.Add(alternateIdSerializer.wfwje(subtree.ReadSubtree()));
											bhzob(reader, "AlternateId");
											break;
										case "AlternatePublicFolderId":
											alternatePublicFolderIdSerializer = irdkp.aqceu("AlternatePublicFolderId");
											sourceIds.Add(alternatePublicFolderIdSerializer.wfwje(subtree.ReadSubtree()));
											bhzob(reader, "AlternatePublicFolderId");
											break;
										case "AlternatePublicFolderItemId":
											alternatePublicFolderItemIdSerializer = fqcgg.ltxke("AlternatePublicFolderItemId");
											sourceIds.Add(alternatePublicFolderItemIdSerializer.wfwje(subtree.ReadSubtree()));
											bhzob(reader, "AlternatePublicFolderItemId");
											break;
									}
								}
								kauyc(subtree);
							}
							target.yzizz = sourceIds.ToArray();
							break;
						}
						// The text is converted by hzrzt.hfhpd before it is stored in vfpqp.
						case "DestinationFormat":
						{
							string value = reader.ReadContentAsString();
							target.vfpqp = hzrzt.hfhpd(value);
							break;
						}
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads jzytl targets. Mailbox is read here through iqpxb rather than the bysvl serializer
	/// that wpieu uses, and UserOofSettings goes through lydax. Other names go to nphgb.
	/// </summary>
	internal class uwlrt : dlzjm<jzytl>
	{
		private nphgb baseSerializer;
		private iqpxb mailboxSerializer;
		private lydax oofSettingsSerializer;
		public static uwlrt ipuuz(string elementName)
		{
			uwlrt serializer = tjugs.dcvcu<uwlrt>(elementName);
			if (serializer == null)
			{
				serializer = new uwlrt(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public uwlrt(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, jzytl target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// A repeated Mailbox element overwrites gkmsg, so the last one wins.
						case "Mailbox":
							mailboxSerializer = iqpxb.ewtdi("Mailbox");
							target.gkmsg = mailboxSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Mailbox");
							break;
						case "UserOofSettings":
							oofSettingsSerializer = lydax.sapsv("UserOofSettings");
							target.alujp = oofSettingsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "UserOofSettings");
							break;
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads xlsdq targets. Only Mailbox is handled here, through iqpxb into skrwd, and everything
	/// else goes to nphgb.
	/// </summary>
	internal class znjfg : dlzjm<xlsdq>
	{
		private nphgb baseSerializer;
		private iqpxb mailboxSerializer;
		public static znjfg dymlk(string elementName)
		{
			znjfg serializer = tjugs.dcvcu<znjfg>(elementName);
			if (serializer == null)
			{
				serializer = new znjfg(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public znjfg(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, xlsdq target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							mailboxSerializer = iqpxb.ewtdi("Mailbox");
							target.skrwd = mailboxSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "Mailbox");
							break;
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads xfzgi targets. It takes a time zone, a list of mailbox entries, and two option blocks,
	/// each through its own serializer. Remaining names go to nphgb.
	/// </summary>
	internal class ygjbh : dlzjm<xfzgi>
	{
		private nphgb baseSerializer;
		private zsopr timeZoneSerializer;
		private kylie mailboxDataSerializer;
		private mkijs freeBusyViewOptionsSerializer;
		private adtya suggestionsViewOptionsSerializer;
		public static ygjbh frovh(string elementName)
		{
			ygjbh serializer = tjugs.dcvcu<ygjbh>(elementName);
			if (serializer == null)
			{
				serializer = new ygjbh(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public ygjbh(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, xfzgi target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TimeZone":
							timeZoneSerializer = zsopr.jxkoy("TimeZone");
							target.bqpzk = timeZoneSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "TimeZone");
							break;
						// Each matching MailboxData child is read into one fbbvu, and aragd
						// receives them in document order. An array with no matches becomes an
						// empty array.
						case "MailboxDataArray":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<fbbvu> mailboxData = new List<fbbvu>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "MailboxData")
								{
									mailboxDataSerializer = kylie.jxvfg("MailboxData");
									mailboxData.Add(mailboxDataSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "MailboxData");
								}
								kauyc(subtree);
							}
							target.aragd = mailboxData.ToArray();
							break;
						}
						// Each option block is read from a subtree limited to that element, and
						// bhzob is then called on the outer reader with the same name.
						case "FreeBusyViewOptions":
							freeBusyViewOptionsSerializer = mkijs.suhrl("FreeBusyViewOptions");
							target.cfpqu = freeBusyViewOptionsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "FreeBusyViewOptions");
							break;
						case "SuggestionsViewOptions":
							suggestionsViewOptionsSerializer = adtya.oedgl("SuggestionsViewOptions");
							target.wklai = suggestionsViewOptionsSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "SuggestionsViewOptions");
							break;
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
	/// <summary>
	/// Reads zzhak targets: item shape, folder id, sync state, an ignore list of item ids, a change
	/// limit and a scope. Unmatched names go to nphgb.
	/// </summary>
	internal class gdmzi : dlzjm<zzhak>
	{
		private nphgb baseSerializer;
		private yhypd itemShapeSerializer;
		private rqawg syncFolderIdSerializer;
		private vmucm itemIdSerializer;
		public static gdmzi pthbd(string elementName)
		{
			gdmzi serializer = tjugs.dcvcu<gdmzi>(elementName);
			if (serializer == null)
			{
				serializer = new gdmzi(elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}
		public gdmzi(string elementName) : base(elementName)
		{
			baseSerializer = nphgb.bewki(null);
		}
		public override void pnnag(XmlReader reader, zzhak target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemShape":
							itemShapeSerializer = yhypd.rlhzy("ItemShape");
							target.ikrnf = itemShapeSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "ItemShape");
							break;
						case "SyncFolderId":
							syncFolderIdSerializer = rqawg.uqdpa("SyncFolderId");
							target.qofnp = syncFolderIdSerializer.wfwje(reader.ReadSubtree());
							bhzob(reader, "SyncFolderId");
							break;
						case "SyncState":
						{
							// Unlike the other scalar fields, the sync state is stored as the raw
							// text with no conversion. An empty element leaves nkmhj unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.nkmhj = value;
							}
							break;
						}
						case "Ignore":
						{
							// Each matching ItemId child becomes one atauj through vmucm, kept in
							// document order. An Ignore element without matching children sets
							// sijmv to an empty array.
							XmlReader subtree = reader.ReadSubtree();
							List<atauj> ignoredItems = new List<atauj>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemId")
								{
									itemIdSerializer = vmucm.kmnwk("ItemId");
									ignoredItems.Add(itemIdSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "ItemId");
								}
								kauyc(subtree);
							}
							target.sijmv = ignoredItems.ToArray();
							break;
						}
						case "MaxChangesReturned":
						{
							// Convert.ToInt32 parses with the current culture, so "250" gives 250.
							// Non-numeric text throws FormatException, and digits beyond the int
							// range throw OverflowException. This field has no presence flag, so
							// an empty element leaves lfmzr as it was.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.lfmzr = Convert.ToInt32(value);
							}
							break;
						}
						case "SyncScope":
						{
							// jmifv.vryos converts the text. tzyhk is set to true only together
							// with cgnpd, so an empty SyncScope element changes neither field.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.cgnpd = jmifv.vryos(value);
								target.tzyhk = true;
							}
							break;
						}
						default:
							baseSerializer.bfrjh(reader, target);
							break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
