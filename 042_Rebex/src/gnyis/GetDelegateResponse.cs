/*
 * Fills typed objects from XML by running the same node loop in each reader class, matching the
 * local names of element or attribute nodes it knows, and writing each parsed value into a field
 * of the target object. Names a class does not match go to a shared fallback: znoru for most
 * classes, or the cziis reader for four classes, which handles Mailbox itself and passes
 * everything else on to znoru. Nested complex values are handed to another reader's vynbh on a
 * ReadSubtree view, and repeated children are gathered in a List that is stored as an array. Each
 * class has a static factory that first looks the name up with ldtsy.mchvn and creates and
 * registers a new instance only when that lookup returns null.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace gnyis {
	/// <summary>
	/// Fills sclvz from three elements: ActingAs and ConfigurationRequestDetails through their own
	/// readers, and RequestedConfiguration into an array of ymakw; any other name goes to znoru.
	/// </summary>
	internal class nckrf : zfvls<sclvz> {
		/// <summary>
		/// Fallback reader for names no case matches; it is set once in the constructor and shared
		/// by every call to sblzi.
		/// </summary>
		private znoru baseReader;
		/// <summary>
		/// Holds only the reader last fetched for ActingAs; it is reassigned before each use, so
		/// nothing read earlier depends on it.
		/// </summary>
		private fdtya actingAsReader;
		private lfthu detailsReader;

		/// <summary>
		/// Returns the instance that mchvn finds for name; otherwise it constructs one and
		/// registers it with pqxye so that a later mchvn lookup can find it.
		/// </summary>
		public static nckrf ocuon(string name) { nckrf er = ldtsy.mchvn<nckrf>(name); if (er == null) { er = new nckrf(name); ldtsy.pqxye(er); } return er; }

		/// <summary>
		/// The fallback comes from znoru's own factory with a null name, the same way every other
		/// class in this namespace gets its fallback.
		/// </summary>
		public nckrf(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, sclvz target) {
			// dspjo runs once before the first dispatch, and only when qlyhz reports true for the
			// starting position.
			if (qlyhz(reader)) dspjo(reader);

			// Each pass looks at one node; only Element and Attribute nodes are dispatched, and
			// other node types are left as they are. After each pass dspjo runs when rvymr is set,
			// and the loop ends once kqgdt returns false.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ActingAs": {
							actingAsReader = fdtya.csgpj("ActingAs");
							// The subtree view limits vynbh to the ActingAs element; its result
							// replaces fonlx, and fpeku is then given the outer reader and the
							// element name.
							target.fonlx = actingAsReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ActingAs");
							break;
						}
						case "RequestedConfiguration": {
							// The wrapper is walked through its own sub-reader, so the scan cannot
							// go past the end of RequestedConfiguration.
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<ymakw> names = new List<ymakw>();
							while (ugqqb(subReader)) {
								if (reader.NodeType == System.Xml.XmlNodeType.Element && subReader.LocalName == "ConfigurationName") {
									// Read steps from the ConfigurationName start tag onto its
									// content, so Value holds the name text that fuvcu.rzvks
									// converts into an ymakw.
									subReader.Read();
									string text = subReader.Value;
									names.Add(fuvcu.rzvks(text));
								}
								// dspjo is called on the sub-reader in every iteration, whether or
								// not the node matched, before ugqqb is asked again.
								dspjo(subReader);
							}
							// zyumy is replaced as a whole; if no child passes the check, it
							// becomes a zero-length array, not null.
							target.zyumy = names.ToArray(); break;
						}
						case "ConfigurationRequestDetails": {
							detailsReader = lfthu.csjmt("ConfigurationRequestDetails");
							// Same pattern as ActingAs, with lfthu reading the subtree; the result
							// goes to omlkh.
							target.omlkh = detailsReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ConfigurationRequestDetails");
							break;
						}
						// Any name not listed above, known or not, is offered to znoru together
						// with the same target.
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills bagmc by collecting ReminderItemAction children of ReminderItemActions into an xwvxi
	/// array; every other name goes to znoru.
	/// </summary>
	internal class adpsz : zfvls<bagmc> {
		private znoru baseReader;
		private dgsvw actionReader;

		public static adpsz sphdw(string name) { adpsz er = ldtsy.mchvn<adpsz>(name); if (er == null) { er = new adpsz(name); ldtsy.pqxye(er); } return er; }

		public adpsz(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, bagmc target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "ReminderItemActions") {
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						List<xwvxi> actions = new List<xwvxi>();
						while (ugqqb(subReader)) {
							if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "ReminderItemAction") {
								actionReader = dgsvw.hntwa("ReminderItemAction");
								// Each action gets its own subtree view, so dgsvw's vynbh reads
								// one ReminderItemAction at a time; array order follows document
								// order.
								actions.Add(actionReader.vynbh(subReader.ReadSubtree()));
								fpeku(reader, "ReminderItemAction");
							}
							dspjo(subReader);
						}
						// syjws is replaced as a whole; a wrapper with no matching child yields a
						// zero-length array.
						target.syjws = actions.ToArray();
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills apgzi from four scalar elements, each paired with a bool field that is set to true
	/// only after the value is assigned, so a value that was read can be told apart from one that
	/// was never set.
	/// </summary>
	internal class kcsef : zfvls<apgzi> {
		private znoru baseReader;

		public static kcsef ovlaz(string name) { kcsef er = ldtsy.mchvn<kcsef>(name); if (er == null) { er = new kcsef(name); ldtsy.pqxye(er); } return er; }

		public kcsef(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, apgzi target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						// An empty element skips both the value and its flag. Convert.ToDateTime
						// parses the text with the current culture and throws FormatException on
						// text it cannot parse, before lilej is touched.
						case "BeginTime": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.hflen = System.Convert.ToDateTime(text); target.lilej = true; break; }
						case "EndTime": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.lbejv = System.Convert.ToDateTime(text); target.wnzef = true; break; }
						// Example: <MaxItems>250</MaxItems> sets slboh to 250 and whydd to true;
						// digits outside the Int32 range throw OverflowException and leave whydd
						// unchanged.
						case "MaxItems": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.slboh = System.Convert.ToInt32(text); target.whydd = true; break; }
						// The text is converted by tsbsy.mdize; bqtgn is set only if that call
						// returns.
						case "ReminderType": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.ngrcj = tsbsy.mdize(text); target.bqtgn = true; break; }
						// Names other than the four scalars go to znoru.
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills faldh: RoomList is read by fdtya into hcutr, and every other name goes to znoru.
	/// </summary>
	internal class hekta : zfvls<faldh> {
		private znoru baseReader;
		private fdtya roomListReader;

		public static hekta btszk(string name) { hekta er = ldtsy.mchvn<hekta>(name); if (er == null) { er = new hekta(name); ldtsy.pqxye(er); } return er; }

		public hekta(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, faldh target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "RoomList") {
						roomListReader = fdtya.csgpj("RoomList");
						target.hcutr = roomListReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "RoomList");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Handles no name of its own: every Element or Attribute node is passed to znoru with the
	/// huqkv target, so this class adds only the loop and its registry entry.
	/// </summary>
	internal class cwyxc : zfvls<huqkv> {
		private znoru baseReader;

		public static cwyxc ghadc(string name) { cwyxc er = ldtsy.mchvn<cwyxc>(name); if (er == null) { er = new cwyxc(name); ldtsy.pqxye(er); } return er; }

		public cwyxc(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, huqkv target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					baseReader.caxkj(reader, target);
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills fdjrm: EmailAddress is read by fdtya into rsckc, and every other name goes to znoru.
	/// </summary>
	internal class gdsqr : zfvls<fdjrm> {
		private znoru baseReader;
		private fdtya emailAddressReader;

		public static gdsqr isjdd(string name) { gdsqr er = ldtsy.mchvn<gdsqr>(name); if (er == null) { er = new gdsqr(name); ldtsy.pqxye(er); } return er; }

		public gdsqr(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, fdjrm target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "EmailAddress") {
						emailAddressReader = fdtya.csgpj("EmailAddress");
						target.rsckc = emailAddressReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "EmailAddress");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills ktnag from EmailAddress through fdtya, SharePointSiteUrl as raw text and State through
	/// bejvl.ezdwu; any other name goes to znoru.
	/// </summary>
	internal class cekhi : zfvls<ktnag> {
		private znoru baseReader;
		private fdtya emailAddressReader;

		public static cekhi uwmir(string name) { cekhi er = ldtsy.mchvn<cekhi>(name); if (er == null) { er = new cekhi(name); ldtsy.pqxye(er); } return er; }

		public cekhi(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, ktnag target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "EmailAddress": {
							emailAddressReader = fdtya.csgpj("EmailAddress");
							target.mudlt = emailAddressReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "EmailAddress");
							break;
						}
						// The text is stored as-is, with no conversion and no presence flag; an
						// empty element leaves wvcjp untouched.
						case "SharePointSiteUrl": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.wvcjp = text; break; }
						// Unlike the converted scalars in kcsef, State has no presence flag; an
						// empty element simply leaves adjru as it was.
						case "State": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.adjru = bejvl.ezdwu(text); break; }
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills eqpmt: UserConfiguration is read by nueec into jnjtj, and every other name goes to
	/// znoru.
	/// </summary>
	internal class yxjlj : zfvls<eqpmt> {
		private znoru baseReader;
		private nueec configurationReader;

		public static yxjlj nsjjk(string name) { yxjlj er = ldtsy.mchvn<yxjlj>(name); if (er == null) { er = new yxjlj(name); ldtsy.pqxye(er); } return er; }

		public yxjlj(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, eqpmt target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "UserConfiguration") {
						configurationReader = nueec.gwxaj("UserConfiguration");
						target.jnjtj = configurationReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "UserConfiguration");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills bfrbb: UserConfigurationName is read by pvnwq into sijyh, UserConfigurationProperties
	/// text is converted by kepld.egztr into vyydf, and the rest goes to znoru.
	/// </summary>
	internal class jcndb : zfvls<bfrbb> {
		private znoru baseReader;
		private pvnwq configurationNameReader;

		public static jcndb wxcvy(string name) { jcndb er = ldtsy.mchvn<jcndb>(name); if (er == null) { er = new jcndb(name); ldtsy.pqxye(er); } return er; }

		public jcndb(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, bfrbb target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "UserConfigurationName": {
							configurationNameReader = pvnwq.bzkcj("UserConfigurationName");
							target.sijyh = configurationNameReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "UserConfigurationName");
							break;
						}
						// There is no presence flag here; an empty element leaves vyydf unchanged.
						case "UserConfigurationProperties": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.vyydf = kepld.egztr(text); break; }
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills wyqmw: UserConfigurationName is read by pvnwq into gjnnr, and every other name goes to
	/// znoru.
	/// </summary>
	internal class jthtz : zfvls<wyqmw> {
		private znoru baseReader;
		private pvnwq configurationNameReader;

		public static jthtz rpyfy(string name) { jthtz er = ldtsy.mchvn<jthtz>(name); if (er == null) { er = new jthtz(name); ldtsy.pqxye(er); } return er; }

		public jthtz(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, wyqmw target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "UserConfigurationName") {
						configurationNameReader = pvnwq.bzkcj("UserConfigurationName");
						target.gjnnr = configurationNameReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "UserConfigurationName");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Same shape as yxjlj but fills cyeys, putting the nueec result into kvaki.
	/// </summary>
	internal class gkmhl : zfvls<cyeys> {
		private znoru baseReader;
		private nueec configurationReader;

		public static gkmhl jrvii(string name) { gkmhl er = ldtsy.mchvn<gkmhl>(name); if (er == null) { er = new gkmhl(name); ldtsy.pqxye(er); } return er; }

		public gkmhl(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, cyeys target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "UserConfiguration") {
						configurationReader = nueec.gwxaj("UserConfiguration");
						target.kvaki = configurationReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "UserConfiguration");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills lhhzo from three scalars. SmtpAddress and SharedFolderId are kept as raw text, and
	/// DataType is converted by acnid.csxfa.
	/// </summary>
	internal class zmeaw : zfvls<lhhzo> {
		private znoru baseReader;

		public static zmeaw zzurs(string name) { zmeaw er = ldtsy.mchvn<zmeaw>(name); if (er == null) { er = new zmeaw(name); ldtsy.pqxye(er); } return er; }

		public zmeaw(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, lhhzo target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "SmtpAddress": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.pdgoo = text; break; }
						// DataType is the only one of the three with a presence flag; dgseq is set
						// after the conversion returns.
						case "DataType": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.iiswi = acnid.csxfa(text); target.dgseq = true; break; }
						case "SharedFolderId": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.xkqxk = text; break; }
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills dfucr: SharingFolderId is read by gicny into tflqi, and every other name goes to
	/// znoru.
	/// </summary>
	internal class moewr : zfvls<dfucr> {
		private znoru baseReader;
		private gicny folderIdReader;

		public static moewr fflkb(string name) { moewr er = ldtsy.mchvn<moewr>(name); if (er == null) { er = new moewr(name); ldtsy.pqxye(er); } return er; }

		public moewr(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, dfucr target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "SharingFolderId") {
						folderIdReader = gicny.dsfsd("SharingFolderId");
						target.tflqi = folderIdReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "SharingFolderId");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills xrzqi from IdOfFolderToShare through gicny, SenderSmtpAddress as raw text and
	/// Recipients as a string array; any other name goes to znoru.
	/// </summary>
	internal class mwdcj : zfvls<xrzqi> {
		private znoru baseReader;
		private gicny folderIdReader;

		public static mwdcj mzvpz(string name) { mwdcj er = ldtsy.mchvn<mwdcj>(name); if (er == null) { er = new mwdcj(name); ldtsy.pqxye(er); } return er; }

		public mwdcj(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, xrzqi target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "IdOfFolderToShare": { folderIdReader = gicny.dsfsd("IdOfFolderToShare"); target.begmu = folderIdReader.vynbh(reader.ReadSubtree()); fpeku(reader, "IdOfFolderToShare"); break; }
						case "SenderSmtpAddress": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.spqyo = text; break; }
						// Recipients keeps each matching SmtpAddress text as-is and in document
						// order; duplicates are not removed, so two identical addresses give an
						// array of length 2.
						case "Recipients": {
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<string> addresses = new List<string>();
							while (ugqqb(subReader)) {
								if (reader.NodeType == System.Xml.XmlNodeType.Element && subReader.LocalName == "SmtpAddress") {
									subReader.Read();
									string address = subReader.Value;
									addresses.Add(address);
								}
								dspjo(subReader);
							}
							// irgcz is replaced as a whole, and it becomes a zero-length array
							// when no child matches.
							target.irgcz = addresses.ToArray(); break;
						}
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Middle layer for the four readers below: it reads Mailbox through fdtya into xetaq and sends
	/// any other name to znoru, so the names shared by those targets are handled in one place.
	/// </summary>
	internal class cziis : xirwb {
		private znoru baseReader;
		private fdtya mailboxReader;

		public static cziis okszj(string name) { cziis er = ldtsy.mchvn<cziis>(name); if (er == null) { er = new cziis(name); ldtsy.pqxye(er); } return er; }

		public cziis(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		/// <summary>
		/// This is not an override. The four readers call it directly for names they don't handle
		/// and pass their own target, which must therefore be assignable to boqhi.
		/// </summary>
		public void pdlwi(System.Xml.XmlReader reader, boqhi target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "Mailbox") {
						mailboxReader = fdtya.csgpj("Mailbox");
						target.xetaq = mailboxReader.vynbh(reader.ReadSubtree());
						fpeku(reader, "Mailbox");
					} else {
						baseReader.caxkj(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills yhqhg: DelegateUsers becomes an array of dxyip read by vemha, and
	/// DeliverMeetingRequests is converted by cpmlo.fulwo and flagged in tuolf.
	/// </summary>
	internal class zpykm : zfvls<yhqhg> {
		private cziis delegateBaseReader;
		private vemha delegateUserReader;

		public static zpykm rqasg(string name) { zpykm er = ldtsy.mchvn<zpykm>(name); if (er == null) { er = new zpykm(name); ldtsy.pqxye(er); } return er; }

		/// <summary>
		/// delegateBaseReader comes from cziis's factory with a null name, the same way other
		/// classes get znoru.
		/// </summary>
		public zpykm(string name) : base(name) { delegateBaseReader = cziis.okszj(null); }

		public override void sblzi(System.Xml.XmlReader reader, yhqhg target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "DelegateUsers": {
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<dxyip> users = new List<dxyip>();
							while (ugqqb(subReader)) {
								if (reader.NodeType == System.Xml.XmlNodeType.Element && subReader.LocalName == "DelegateUser") {
									delegateUserReader = vemha.vhxwp("DelegateUser");
									// Each DelegateUser child gets its own subtree view, so vemha
									// reads one user at a time; the array keeps document order.
									users.Add(delegateUserReader.vynbh(subReader.ReadSubtree()));
									fpeku(reader, "DelegateUser");
								}
								dspjo(subReader);
							}
							target.elajz = users.ToArray(); break;
						}
						case "DeliverMeetingRequests": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.nywch = cpmlo.fulwo(text); target.tuolf = true; break; }
						// The fallback goes through cziis.pdlwi, so Mailbox is read there, and
						// anything still unmatched reaches znoru.
						default: { delegateBaseReader.pdlwi(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills xixqx: UserId children of UserIds are read by yvgim into the wtqzm array, and every
	/// other name goes through cziis.
	/// </summary>
	internal class bcjkc : zfvls<xixqx> {
		private cziis delegateBaseReader;
		private yvgim userIdReader;

		public static bcjkc nifqd(string name) { bcjkc er = ldtsy.mchvn<bcjkc>(name); if (er == null) { er = new bcjkc(name); ldtsy.pqxye(er); } return er; }

		public bcjkc(string name) : base(name) { delegateBaseReader = cziis.okszj(null); }

		public override void sblzi(System.Xml.XmlReader reader, xixqx target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "UserIds") {
						System.Xml.XmlReader subReader = reader.ReadSubtree();
						List<rbuwi> userIds = new List<rbuwi>();
						while (ugqqb(subReader)) {
							if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "UserId") {
								userIdReader = yvgim.mplgp("UserId");
								userIds.Add(userIdReader.vynbh(subReader.ReadSubtree()));
								fpeku(reader, "UserId");
							}
							dspjo(subReader);
						}
						// wtqzm is replaced as a whole; a UserIds element with no matching child
						// gives a zero-length array.
						target.wtqzm = userIds.ToArray();
					} else {
						delegateBaseReader.pdlwi(reader, target);
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Same shape as zpykm but fills qugxh, storing users in vftmr and the meeting-request value in
	/// kmxnb with flag oiema.
	/// </summary>
	internal class fajvf : zfvls<qugxh> {
		private cziis delegateBaseReader;
		private vemha delegateUserReader;

		public static fajvf dqwsl(string name) { fajvf er = ldtsy.mchvn<fajvf>(name); if (er == null) { er = new fajvf(name); ldtsy.pqxye(er); } return er; }

		public fajvf(string name) : base(name) { delegateBaseReader = cziis.okszj(null); }

		public override void sblzi(System.Xml.XmlReader reader, qugxh target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "DelegateUsers": {
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<dxyip> users = new List<dxyip>();
							while (ugqqb(subReader)) {
								if (reader.NodeType == System.Xml.XmlNodeType.Element && subReader.LocalName == "DelegateUser") {
									delegateUserReader = vemha.vhxwp("DelegateUser");
									users.Add(delegateUserReader.vynbh(subReader.ReadSubtree()));
									fpeku(reader, "DelegateUser");
								}
								dspjo(subReader);
							}
							target.vftmr = users.ToArray(); break;
						}
						case "DeliverMeetingRequests": { if (reader.IsEmptyElement) break; reader.Read(); string text = reader.Value; target.kmxnb = cpmlo.fulwo(text); target.oiema = true; break; }
						default: { delegateBaseReader.pdlwi(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills mmsht: UserIds becomes an rbuwi array in slwfv, IncludePermissions a bool in fbmof,
	/// and the rest goes through cziis.
	/// </summary>
	internal class aagsz : zfvls<mmsht> {
		private cziis delegateBaseReader;
		private yvgim userIdReader;

		public static aagsz thciz(string name) { aagsz er = ldtsy.mchvn<aagsz>(name); if (er == null) { er = new aagsz(name); ldtsy.pqxye(er); } return er; }

		public aagsz(string name) : base(name) { delegateBaseReader = cziis.okszj(null); }

		public override void sblzi(System.Xml.XmlReader reader, mmsht target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "UserIds": {
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<rbuwi> userIds = new List<rbuwi>();
							while (ugqqb(subReader)) {
								if (reader.NodeType == System.Xml.XmlNodeType.Element && subReader.LocalName == "UserId") {
									userIdReader = yvgim.mplgp("UserId");
									userIds.Add(userIdReader.vynbh(subReader.ReadSubtree()));
									fpeku(reader, "UserId");
								}
								dspjo(subReader);
							}
							target.slwfv = userIds.ToArray(); break;
						}
						// ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and 0
						// and throws on other text. Unlike the other scalars there is no
						// IsEmptyElement check and no presence flag.
						case "IncludePermissions": { target.fbmof = reader.ReadContentAsBoolean(); break; }
						default: { delegateBaseReader.pdlwi(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
	/// <summary>
	/// Fills mhyvr: SourceIds becomes one mixed array of uchhn, DestinationFormat is converted by
	/// kxgbp.awqtq, and every other name goes to znoru.
	/// </summary>
	internal class tcqbt : zfvls<mhyvr> {
		private znoru baseReader;
		private gvdlh alternateIdReader;
		private pcfpr publicFolderIdReader;
		private tpiyd publicFolderItemIdReader;

		public static tcqbt pojab(string name) { tcqbt er = ldtsy.mchvn<tcqbt>(name); if (er == null) { er = new tcqbt(name); ldtsy.pqxye(er); } return er; }

		public tcqbt(string name) : base(name) { baseReader = znoru.zyxdh(null); }

		public override void sblzi(System.Xml.XmlReader reader, mhyvr target) {
			if (qlyhz(reader)) dspjo(reader);

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "SourceIds": {
							System.Xml.XmlReader subReader = reader.ReadSubtree();
							List<uchhn> ids = new List<uchhn>();
							while (ugqqb(subReader)) {
								// Three child names each use their own reader, and every result is
								// cast to uchhn so all kinds share one array in document order; a
								// child with any other name matches no case and is only stepped
								// over by dspjo.
								if (reader.NodeType == System.Xml.XmlNodeType.Element) {
									switch (subReader.LocalName) {
										case "AlternateId": {
											alternateIdReader = gvdlh.ddgmr("AlternateId");
											ids.Add((uchhn)alternateIdReader.vynbh(subReader.ReadSubtree()));
											fpeku(reader, "AlternateId"); break;
										}
										case "AlternatePublicFolderId": {
											publicFolderIdReader = pcfpr.thfdc("AlternatePublicFolderId");
											ids.Add((uchhn)publicFolderIdReader.vynbh(subReader.ReadSubtree()));
											fpeku(reader, "AlternatePublicFolderId"); break;
										}
										case "AlternatePublicFolderItemId": {
											publicFolderItemIdReader = tpiyd.quoff("AlternatePublicFolderItemId");
											ids.Add((uchhn)publicFolderItemIdReader.vynbh(subReader.ReadSubtree()));
											fpeku(reader, "AlternatePublicFolderItemId"); break;
										}
									}
								}
								dspjo(subReader);
							}
							// eoppy is replaced as a whole, and it is a zero-length array when
							// nothing matched.
							target.eoppy = ids.ToArray(); break;
						}
						// ReadContentAsString returns the text content at the current position,
						// and kxgbp.awqtq converts it for blhjh; there is no empty-element check
						// here.
						case "DestinationFormat": { string format = reader.ReadContentAsString(); target.blhjh = kxgbp.awqtq(format); break; }
						default: { baseReader.caxkj(reader, target); break; }
					}
				}

				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
