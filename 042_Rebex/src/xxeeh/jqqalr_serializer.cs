/*
 * Fills typed objects from XML, with one reader class per element shape. Each class has a static
 * factory that returns the instance ishkr already holds under the given name, or builds one and
 * registers it. Each mtkvd or niiay method runs the same loop: it calls mpjoc first when gzoxv is
 * true, then switches on LocalName for every Element or Attribute node and steps on while tlkha
 * returns true. Names with no case either go to a base reader or are skipped. Nested elements go
 * to a child reader through ReadSubtree and psqsz, and jkkwj is then called with the same element
 * name. qggxi and iqfzv read the outer level, nnnbp builds the change list, and tynxx picks one of
 * eleven item readers.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace xxeeh {
	/// <summary>
	/// Has no cases of its own, so every Element or Attribute node in the loop goes to the canop
	/// reader through gffdi.
	/// </summary>
	internal class shzki : qcrqy<rvzus> {

		private canop baseSerializer;

		/// <summary>
		/// Looks the name up in ishkr first, so repeated calls with one name share an instance once
		/// tznpd has stored it; any field set during a read is therefore visible to the next caller
		/// of the same instance.
		/// </summary>
		public static shzki rkdbe(string p0) {
			shzki b = ishkr.iscur<shzki>(p0);
			if (b == null) {
				b = new shzki(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public shzki(string elementName)
		    : base(elementName) {
			// The base reader comes from its own factory with a null name, so it is obtained
			// through the same lookup-or-register path rather than built directly.
			this.baseSerializer = canop.vgnpe(null);
		}
		public override void mtkvd(XmlReader p0, rvzus p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						default: {
							{
								this.baseSerializer.gffdi(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Same pass-through shape as shzki, but for wzknz targets: every matched node goes to
	/// canop.gffdi.
	/// </summary>
	internal class seqth : qcrqy<wzknz> {

		private canop baseSerializer;

		public static seqth albyc(string p0) {
			seqth b = ishkr.iscur<seqth>(p0);
			if (b == null) {
				b = new seqth(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public seqth(string elementName)
		    : base(elementName) {
			this.baseSerializer = canop.vgnpe(null);
		}
		public override void mtkvd(XmlReader p0, wzknz p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						default: {
							{
								this.baseSerializer.gffdi(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads one field itself and passes every other Element or Attribute node to canop.gffdi.
	/// </summary>
	internal class bdpgl : qcrqy<fkjou> {

		private canop baseSerializer;

		public static bdpgl tcwvn(string p0) {
			bdpgl b = ishkr.iscur<bdpgl>(p0);
			if (b == null) {
				b = new bdpgl(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public bdpgl(string elementName)
		    : base(elementName) {
			this.baseSerializer = canop.vgnpe(null);
		}
		public override void mtkvd(XmlReader p0, fkjou p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "DeliverMeetingRequests": {
							// For an empty tag such as <DeliverMeetingRequests/> nothing is read,
							// so tjimi keeps its old value and ngmrs is not set.
							if (!p0.IsEmptyElement) {
								// Read moves onto the child node, so Value is the element's text;
								// for <DeliverMeetingRequests></DeliverMeetingRequests> the reader
								// lands on the end tag and the text passed to hcmtu is empty.
								p0.Read();
								string r0 = p0.Value;
								p1.tjimi = dfbvh.hcmtu(r0);
								// Set only after hcmtu returns, so a conversion that throws leaves
								// the flag unset.
								p1.ngmrs = true;
							}
							break;
						}
						default: {
							{
								this.baseSerializer.gffdi(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Not a qcrqy subclass: it exposes niiay, which takes any target convertible to xhwzq, so
	/// lzxdo and dreho can pass their own target types to it.
	/// </summary>
	internal class xnyjr : avfhc {

		public static xnyjr wzdpq(string p0) {
			xnyjr b = ishkr.iscur<xnyjr>(p0);
			if (b == null) {
				b = new xnyjr(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public xnyjr(string elementName)
		    : base(elementName) {
		}
		/// <summary>
		/// Handles only Format and has no default case, so all other names are skipped here without
		/// effect.
		/// </summary>
		public void niiay(XmlReader p0, xhwzq p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Format": {
							// The whole text content is read as a string and turned into the htaqt
							// value by ytcaf.hehei.
							p1.htaqt = ytcaf.hehei(p0.ReadContentAsString());
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads FolderId itself; every other name is handed to the shared xnyjr reader, which picks up
	/// Format.
	/// </summary>
	internal class lzxdo : qcrqy<zbvjr> {

		private xnyjr formatSerializer;

		public static lzxdo mcmyk(string p0) {
			lzxdo b = ishkr.iscur<lzxdo>(p0);
			if (b == null) {
				b = new lzxdo(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public lzxdo(string elementName)
		    : base(elementName) {
			this.formatSerializer = xnyjr.wzdpq(null);
		}
		public override void mtkvd(XmlReader p0, zbvjr p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "FolderId": {
							p1.znzuf = p0.ReadContentAsString();
							break;
						}
						default: {
							{
								// Passing p1 here requires zbvjr to convert to xhwzq, the
								// parameter type of niiay.
								this.formatSerializer.niiay(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Forms a chain: ItemId is read here, FolderId in lzxdo, and Format in xnyjr, each level
	/// passing on names it does not know.
	/// </summary>
	internal class scrre : qcrqy<ffgpo> {

		private lzxdo folderSerializer;

		public static scrre afsrx(string p0) {
			scrre b = ishkr.iscur<scrre>(p0);
			if (b == null) {
				b = new scrre(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public scrre(string elementName)
		    : base(elementName) {
			this.folderSerializer = lzxdo.mcmyk(null);
		}
		public override void mtkvd(XmlReader p0, ffgpo p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ItemId": {
							p1.cstom = p0.ReadContentAsString();
							break;
						}
						default: {
							{
								// Requires ffgpo to convert to zbvjr; the call runs lzxdo's
								// complete loop, not just one node.
								this.folderSerializer.mtkvd(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads Id, Mailbox and IsArchive into yokls and hands any other name to xnyjr for Format.
	/// </summary>
	internal class dreho : qcrqy<yokls> {

		private xnyjr formatSerializer;

		public static dreho ddxrz(string p0) {
			dreho b = ishkr.iscur<dreho>(p0);
			if (b == null) {
				b = new dreho(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public dreho(string elementName)
		    : base(elementName) {
			this.formatSerializer = xnyjr.wzdpq(null);
		}
		public override void mtkvd(XmlReader p0, yokls p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Id": {
							p1.xisfm = p0.ReadContentAsString();
							break;
						}
						case "Mailbox": {
							p1.xhhdr = p0.ReadContentAsString();
							break;
						}
						case "IsArchive": {
							// ReadContentAsBoolean follows XML Schema rules, so true, false, 1 and
							// 0 are accepted; jkggt then records that the element was present.
							p1.uflvc = p0.ReadContentAsBoolean();
							p1.jkggt = true;
							break;
						}
						default: {
							{
								this.formatSerializer.niiay(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads the header fields of an item-change response and builds the change list through nnnbp;
	/// names it does not know go to the brpvm reader.
	/// </summary>
	internal class qggxi : qcrqy<mcacf> {

		private brpvm baseSerializer;

		/// <summary>
		/// Not set in the constructor; it is assigned from the registry only when a Changes element
		/// is met.
		/// </summary>
		private nnnbp changesSerializer;

		public static qggxi chtys(string p0) {
			qggxi b = ishkr.iscur<qggxi>(p0);
			if (b == null) {
				b = new qggxi(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public qggxi(string elementName)
		    : base(elementName) {
			this.baseSerializer = brpvm.vtrgv(null);
		}
		public override void mtkvd(XmlReader p0, mcacf p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "SyncState": {
							// An empty <SyncState/> leaves xbvuw unchanged;
							// <SyncState></SyncState> stores the end tag's empty Value.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string r0 = p0.Value;
								p1.xbvuw = r0;
							}
							break;
						}
						case "IncludesLastItemInRange": {
							if (!p0.IsEmptyElement) {
								p0.Read();
								string r1 = p0.Value;
								// Convert.ToBoolean accepts only true or false text, in any letter
								// case and with surrounding white space; other text, such as 1,
								// throws FormatException before xhvvd is set.
								p1.laury = System.Convert.ToBoolean(r1);
								p1.xhvvd = true;
							}
							break;
						}
						case "Changes": {
							this.changesSerializer = nnnbp.xluqt("Changes");
							// ReadSubtree gives psqsz a reader limited to this element and its
							// descendants, and the object it returns replaces zenad.
							p1.zenad = this.changesSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Changes");
							break;
						}
						default: {
							{
								this.baseSerializer.mtkvd(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Collects a mixed list of change objects in grciu, with a matching kind marker for each one
	/// in ogkhk.
	/// </summary>
	internal class nnnbp : qcrqy<cjfda> {

		private fmshl deleteSerializer;

		private equwr readFlagSerializer;

		private tynxx itemChangeSerializer;

		public static nnnbp xluqt(string p0) {
			nnnbp b = ishkr.iscur<nnnbp>(p0);
			if (b == null) {
				b = new nnnbp(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public nnnbp(string elementName)
		    : base(elementName) {
		}
		public override void mtkvd(XmlReader p0, cjfda p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			// Existing entries are copied first, so a second call on the same target appends to
			// them rather than replacing them.
			List<object> r0 =
			    (p1.grciu == null)
			    ? new List<object>()
			    : new List<object>(p1.grciu);
			List<rpqwj> d2 =
			    (p1.ogkhk == null)
			    ? new List<rpqwj>()
			    : new List<rpqwj>(p1.ogkhk);
			// Every matched case adds exactly one entry to each list, so ogkhk[i] names the kind
			// of grciu[i] as long as both arrays start the same length; for example, Create
			// followed by Delete gives markers kfrdc then lqmqb.
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Delete": {
							this.deleteSerializer = fmshl.xdxng("Delete");
							r0.Add(this.deleteSerializer.psqsz(p0.ReadSubtree()));
							jkkwj(p0, "Delete");
							d2.Add(rpqwj.lqmqb);
							break;
						}
						case "ReadFlagChange": {
							this.readFlagSerializer = equwr.zcnmm("ReadFlagChange");
							r0.Add(this.readFlagSerializer.psqsz(p0.ReadSubtree()));
							jkkwj(p0, "ReadFlagChange");
							d2.Add(rpqwj.lkxqi);
							break;
						}
						case "Update": {
							// Update and Create share the tynxx reader; only the marker added to
							// d2 tells them apart.
							this.itemChangeSerializer = tynxx.pgchx("Update");
							r0.Add(this.itemChangeSerializer.psqsz(p0.ReadSubtree()));
							jkkwj(p0, "Update");
							d2.Add(rpqwj.nogon);
							break;
						}
						case "Create": {
							this.itemChangeSerializer = tynxx.pgchx("Create");
							r0.Add(this.itemChangeSerializer.psqsz(p0.ReadSubtree()));
							jkkwj(p0, "Create");
							d2.Add(rpqwj.kfrdc);
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
			// Both arrays are written back only after the loop ends, so if a child read throws, p1
			// keeps its previous arrays.
			p1.grciu = r0.ToArray();
			p1.ogkhk = d2.ToArray();
		}
	}
	/// <summary>
	/// Chooses a reader by the child element's name; every case writes the same field, gplsv.
	/// </summary>
	internal class tynxx : qcrqy<fftoq> {

		private yctae postItemSerializer;

		private yxwsn meetingCancellationSerializer;

		private zjewa taskSerializer;

		private sqshi contactSerializer;

		private yiyau distributionListSerializer;

		private puipy itemSerializer;

		private cmqah calendarItemSerializer;

		private fjuzo meetingMessageSerializer;

		private udhnq meetingRequestSerializer;

		private auujt meetingResponseSerializer;

		private tsmwm messageSerializer;

		public static tynxx pgchx(string p0) {
			tynxx b = ishkr.iscur<tynxx>(p0);
			if (b == null) {
				b = new tynxx(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public tynxx(string elementName)
		    : base(elementName) {
		}
		public override void mtkvd(XmlReader p0, fftoq p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					// Names with no case are skipped; if more than one item element appears, gplsv
					// holds the last one read.
					switch (p0.LocalName) {
						case "PostItem": {
							// Each case fetches its reader from the registry by the element name
							// just before use, so the fields only keep the last reader fetched.
							this.postItemSerializer = yctae.cjrxs("PostItem");
							p1.gplsv = this.postItemSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "PostItem");
							break;
						}
						case "MeetingCancellation": {
							this.meetingCancellationSerializer = yxwsn.hhsws("MeetingCancellation");
							p1.gplsv = this.meetingCancellationSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "MeetingCancellation");
							break;
						}
						case "Task": {
							this.taskSerializer = zjewa.lhdgm("Task");
							p1.gplsv = this.taskSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Task");
							break;
						}
						case "Contact": {
							this.contactSerializer = sqshi.cdnhd("Contact");
							p1.gplsv = this.contactSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Contact");
							break;
						}
						case "DistributionList": {
							this.distributionListSerializer = yiyau.zkbeu("DistributionList");
							p1.gplsv = this.distributionListSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "DistributionList");
							break;
						}
						case "Item": {
							this.itemSerializer = puipy.coclb("Item");
							p1.gplsv = this.itemSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Item");
							break;
						}
						case "CalendarItem": {
							this.calendarItemSerializer = cmqah.uihnz("CalendarItem");
							p1.gplsv = this.calendarItemSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "CalendarItem");
							break;
						}
						case "MeetingMessage": {
							this.meetingMessageSerializer = fjuzo.euscy("MeetingMessage");
							p1.gplsv = this.meetingMessageSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "MeetingMessage");
							break;
						}
						case "MeetingRequest": {
							this.meetingRequestSerializer = udhnq.qpzxw("MeetingRequest");
							p1.gplsv = this.meetingRequestSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "MeetingRequest");
							break;
						}
						case "MeetingResponse": {
							this.meetingResponseSerializer = auujt.rhsgv("MeetingResponse");
							p1.gplsv = this.meetingResponseSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "MeetingResponse");
							break;
						}
						case "Message": {
							this.messageSerializer = tsmwm.typbq("Message");
							p1.gplsv = this.messageSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Message");
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads only the ItemId child of a delete entry and skips every other name.
	/// </summary>
	internal class fmshl : qcrqy<iaxfi> {

		private wrgra itemIdSerializer;

		public static fmshl xdxng(string p0) {
			fmshl b = ishkr.iscur<fmshl>(p0);
			if (b == null) {
				b = new fmshl(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public fmshl(string elementName)
		    : base(elementName) {
		}
		public override void mtkvd(XmlReader p0, iaxfi p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ItemId": {
							this.itemIdSerializer = wrgra.sdukf("ItemId");
							p1.pzhfv = this.itemIdSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "ItemId");
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Reads the ItemId and IsRead children of a read-flag change.
	/// </summary>
	internal class equwr : qcrqy<aknjl> {

		private wrgra itemIdSerializer;

		public static equwr zcnmm(string p0) {
			equwr b = ishkr.iscur<equwr>(p0);
			if (b == null) {
				b = new equwr(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public equwr(string elementName)
		    : base(elementName) {
		}
		public override void mtkvd(XmlReader p0, aknjl p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ItemId": {
							this.itemIdSerializer = wrgra.sdukf("ItemId");
							p1.rcqmz = this.itemIdSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "ItemId");
							break;
						}
						case "IsRead": {
							// Unlike IncludesLastItemInRange, this sets no presence flag, so an
							// empty IsRead element cannot be told apart from a false one once
							// read.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string r0 = p0.Value;
								p1.tnbyi = System.Convert.ToBoolean(r0);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
	/// <summary>
	/// Same shape as qggxi but for folder changes: reads SyncState, IncludesLastFolderInRange and a
	/// Changes list built by klvyu, and passes other names to brpvm.
	/// </summary>
	internal class iqfzv : qcrqy<xxgtz> {

		private brpvm baseSerializer;

		private klvyu changesSerializer;

		public static iqfzv dxvqh(string p0) {
			iqfzv b = ishkr.iscur<iqfzv>(p0);
			if (b == null) {
				b = new iqfzv(p0);
				ishkr.tznpd(b);
			}
			return b;
		}
		public iqfzv(string elementName)
		    : base(elementName) {
			this.baseSerializer = brpvm.vtrgv(null);
		}
		public override void mtkvd(XmlReader p0, xxgtz p1) {
			bool hasElementId = gzoxv(p0);
			if (hasElementId) {
				mpjoc(p0);
			}
			do {
				if (
				    p0.NodeType == XmlNodeType.Element ||
				    p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "SyncState": {
							if (!p0.IsEmptyElement) {
								p0.Read();
								string r0 = p0.Value;
								p1.qbnlz = r0;
							}
							break;
						}
						case "IncludesLastFolderInRange": {
							if (!p0.IsEmptyElement) {
								p0.Read();
								string r1 = p0.Value;
								// ogjad marks that the value came from the XML; it stays unset for
								// an empty element or when ToBoolean throws on text other than
								// true or false.
								p1.tdkzs = System.Convert.ToBoolean(r1);
								p1.ogjad = true;
							}
							break;
						}
						case "Changes": {
							this.changesSerializer = klvyu.inhfs("Changes");
							// jmxtd is replaced by the object psqsz builds from this subtree, and
							// jkkwj is then called with the same element name.
							p1.jmxtd = this.changesSerializer.psqsz(p0.ReadSubtree());
							jkkwj(p0, "Changes");
							break;
						}
						default: {
							{
								this.baseSerializer.mtkvd(p0, p1);
							}
							break;
						}
					}
				}
				if (nkzhl) {
					mpjoc(p0);
				}
			} while (tlkha(p0));
		}
	}
}
