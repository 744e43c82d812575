/*
 * Fills objects from XML, with one parser class per element type, each built on dlzjm<T> and tied
 * to an element name. Each class has a static factory that returns the parser already registered
 * with tjugs under that name, or creates and registers a new one, so later lookups reuse it. pnnag
 * walks the reader node by node and dispatches element and attribute nodes on LocalName. Simple
 * values come from the following text node and are converted. Nested elements go to the child
 * parser for that name through a ReadSubtree reader, and the result is stored on the target. Names
 * a class does not handle go to a vmnyu parser created with a null argument, or are skipped when
 * the class has none.
 */
using global::System;
using global::System.Globalization;
using global::System.Xml;

using Rebex;

namespace rtuin {
	/// <summary>
	/// Parses into voeqc. AudioData is decoded here and every other name goes to njfzq.
	/// </summary>
	internal class ilvxd : dlzjm<voeqc> {
		/// <summary>
		/// Fallback parser for names no case below matches. The constructor creates it once for
		/// each instance.
		/// </summary>
		vmnyu njfzq;

		/// <summary>
		/// Lookup-or-create. If tjugs.dcvcu yields an ilvxd registered under p0, it is returned;
		/// otherwise a new parser is registered, so the next call with the same name finds it.
		/// </summary>
		public static ilvxd fyneu(string p0) {
			if (tjugs.dcvcu<ilvxd>(p0) is ilvxd b) {
				return b;
			} else {
				ilvxd a = new ilvxd(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public ilvxd(string elementName) : base(elementName) {
			njfzq = vmnyu.akmer(null);
		}

		/// <summary>
		/// Reads from p0 into p1. The steps around the loop come from dlzjm: lbfyj decides whether
		/// kauyc runs before the first node is examined, tmjpg decides whether kauyc runs after
		/// each node, and the loop goes on while xjgse returns true.
		/// </summary>
		public override void pnnag(XmlReader p0, voeqc p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "AudioData": {
								// An empty element such as <AudioData/> has no text node, so xjsqj
								// keeps whatever it held before.
								if ((!p0.IsEmptyElement)) {
									// Read moves from the start tag to the text node whose Value
									// holds the encoded bytes. Convert.FromBase64String throws
									// FormatException if that text is not valid Base64.
									p0.Read();
									p1.xjsqj = global::System.Convert.FromBase64String(p0.Value);
								}
								break;
							}
						// Any other name, attribute names included, is passed to njfzq along with
						// the same target object.
						default: {
								njfzq.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into debcg. It gathers PromptNames into a string array and passes everything else to
	/// ezxha.
	/// </summary>
	internal class iurhc : dlzjm<debcg> {
		vmnyu ezxha;

		public static iurhc zvabv(string p0) {
			if (tjugs.dcvcu<iurhc>(p0) is iurhc b) {
				return b;
			} else {
				iurhc a = new iurhc(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public iurhc(string elementName) : base(elementName) {
			ezxha = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, debcg p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "PromptNames": {
								// ReadSubtree limits the inner loop to PromptNames and its
								// descendants. Each String child adds its text to the list in
								// document order, and duplicates are kept.
								var subReader = p0.ReadSubtree();
								var list = new global::System.Collections.Generic.List<string>();

								// rzhry drives the inner loop over subReader, and kauyc is applied
								// to subReader after each node, just as the outer loop does for
								// p0.
								while (this.rzhry(subReader)) {
									if (p0.NodeType == global::System.Xml.XmlNodeType.Element) {
										switch (subReader.LocalName) {
											case "String": {
													subReader.Read();
													var val_PromptName = subReader.Value;
													list.Add(val_PromptName);
													break;
												}
										}
									}

									this.kauyc(subReader);
								}

								// The array is assigned even when no String child was found, which
								// gives an empty array instead of leaving hulsw unchanged.
								p1.hulsw = list.ToArray();
								break;
							}
						default: {
								ezxha.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into tuefy with no names of its own: every element or attribute goes to mqjfc.
	/// </summary>
	internal class zibza : dlzjm<tuefy> {
		vmnyu mqjfc;

		public static zibza immvd(string p0) {
			if (tjugs.dcvcu<zibza>(p0) is zibza b) {
				return b;
			} else {
				zibza a = new zibza(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public zibza(string elementName) : base(elementName) {
			mqjfc = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, tuefy p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						default: {
								mqjfc.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into uvgmz with no names of its own: every element or attribute goes to tyqra.
	/// </summary>
	internal class osnks : dlzjm<uvgmz> {
		vmnyu tyqra;

		public static osnks hjejs(string p0) {
			if (tjugs.dcvcu<osnks>(p0) is osnks b) {
				return b;
			} else {
				osnks a = new osnks(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public osnks(string elementName) : base(elementName) {
			tyqra = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, uvgmz p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						default: {
								tyqra.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into uvebc with no names of its own: every element or attribute goes to srkfn.
	/// </summary>
	internal class rvcga : dlzjm<uvebc> {
		vmnyu srkfn;

		public static rvcga mevcq(string p0) {
			if (tjugs.dcvcu<rvcga>(p0) is rvcga b) {
				return b;
			} else {
				rvcga a = new rvcga(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public rvcga(string elementName) : base(elementName) {
			srkfn = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, uvebc p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						default: {
								srkfn.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into xwipo. PhoneCallInformation goes to the cuvrl parser and everything else to
	/// meoap.
	/// </summary>
	internal class pyyar : dlzjm<xwipo> {
		vmnyu meoap;
		/// <summary>
		/// Child parser for PhoneCallInformation. The constructor leaves it unset; it is fetched
		/// from the factory when that element is met.
		/// </summary>
		cuvrl xnlcn;

		public static pyyar kmjfl(string p0) {
			if (tjugs.dcvcu<pyyar>(p0) is pyyar b) {
				return b;
			} else {
				pyyar a = new pyyar(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public pyyar(string elementName) : base(elementName) {
			meoap = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, xwipo p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "PhoneCallInformation": {
								this.xnlcn = cuvrl.vsfcn("PhoneCallInformation");
								// wfwje gets a reader limited to this element's subtree and
								// returns the value stored in gsbbb. bhzob is then called with the
								// outer reader and the element name before the loop resumes.
								p1.gsbbb = this.xnlcn.wfwje(p0.ReadSubtree());
								this.bhzob(p0, "PhoneCallInformation");
								break;
							}
						default: {
								meoap.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses PhoneCallInformation content into wrjmq. It has no fallback parser, so names other
	/// than the four cases are skipped.
	/// </summary>
	internal class cuvrl : dlzjm<wrjmq> {

		public static cuvrl vsfcn(string p0) {
			if (tjugs.dcvcu<cuvrl>(p0) is cuvrl b) {
				return b;
			} else {
				cuvrl a = new cuvrl(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public cuvrl(string elementName) : base(elementName) {}

		public override void pnnag(XmlReader p0, wrjmq p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "PhoneCallState": {
								if ((!p0.IsEmptyElement)) {
									p0.Read();
									// gbubf.bpbqn converts the state text into the value held by
									// jdkcw. An empty element leaves jdkcw unchanged.
									p1.jdkcw = gbubf.bpbqn(p0.Value);
								}
								break;
							}
						case "ConnectionFailureCause": {
								if ((!p0.IsEmptyElement)) {
									p0.Read();
									// kpbeh.spfrn converts the failure-cause text into the value
									// held by uaiog.
									p1.uaiog = kpbeh.spfrn(p0.Value);
								}
								break;
							}
						case "SIPResponseText": {
								if ((!p0.IsEmptyElement)) {
									p0.Read();
									p1.daaei = p0.Value;
								}
								break;
							}
						case "SIPResponseCode": {
								if ((!p0.IsEmptyElement)) {
									p0.Read();
									// Convert.ToInt32 throws FormatException for non-numeric text
									// and OverflowException outside the Int32 range. For example,
									// "486" gives 486 and xpcmy becomes true, so a code of 0 read
									// from XML can be told apart from an absent element.
									p1.qawgr = global::System.Convert.ToInt32(p0.Value);
									p1.xpcmy = true;
								}
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into vhxop. PhoneCallId goes to the jatdp parser and its result into vxblk; all else
	/// goes to bvsmi.
	/// </summary>
	internal class czfbf : dlzjm<vhxop> {
		vmnyu bvsmi;
		jatdp ilfuz;

		public static czfbf buvsq(string p0) {
			if (tjugs.dcvcu<czfbf>(p0) is czfbf b) {
				return b;
			} else {
				czfbf a = new czfbf(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public czfbf(string elementName) : base(elementName) {
			bvsmi = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, vhxop p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "PhoneCallId": {
								this.ilfuz = jatdp.sjbqc("PhoneCallId");
								p1.vxblk = this.ilfuz.wfwje(p0.ReadSubtree());
								this.bhzob(p0, "PhoneCallId");
								break;
							}
						default: {
								bvsmi.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	internal class jatdp : dlzjm<tinkh> {

		public static jatdp sjbqc(string p0) {
			if (tjugs.dcvcu<jatdp>(p0) is jatdp b) {
				return b;
			} else {
				jatdp a = new jatdp(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public jatdp(string elementName) : base(elementName) {}

		/// <summary>
		/// Parses into tinkh. Only Id is read, and every other name is skipped.
		/// </summary>
		public override void pnnag(XmlReader p0, tinkh p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Id": {
								// Id matches by local name whether it is an element or an
								// attribute, since both node kinds pass the filter above.
								// ReadContentAsString returns the text content at the current
								// node.
								p1.rxogj = p0.ReadContentAsString();
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses into ghqve. MailTips is handed to the uoilw parser and the rest to zvoif.
	/// </summary>
	internal class ouxqk : dlzjm<ghqve> {
		vmnyu zvoif;
		uoilw aeyju;

		public static ouxqk tzebo(string p0) {
			if (tjugs.dcvcu<ouxqk>(p0) is ouxqk b) {
				return b;
			} else {
				ouxqk a = new ouxqk(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public ouxqk(string elementName) : base(elementName) {
			zvoif = vmnyu.akmer(null);
		}

		public override void pnnag(XmlReader p0, ghqve p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "MailTips": {
								this.aeyju = uoilw.lzwuv("MailTips");
								p1.ahasy = this.aeyju.wfwje(p0.ReadSubtree());
								this.bhzob(p0, "MailTips");
								break;
							}
						default: {
								zvoif.pnnag(p0, p1);
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses MailTips content into crcrw, dispatching on twelve names through a lookup table.
	/// Names that are not in the table are ignored.
	/// </summary>
	internal class uoilw : dlzjm<crcrw> {
		bysvl zcquy;
		pxrgn fkrdw;
		/// <summary>
		/// Maps each handled local name to a case number. It is built on the first element or
		/// attribute this instance sees and kept for later calls.
		/// </summary>
		System.Collections.Generic.Dictionary<string, int> gscpy;

		public static uoilw lzwuv(string p0) {
			if (tjugs.dcvcu<uoilw>(p0) is uoilw b) {
				return b;
			} else {
				uoilw a = new uoilw(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public uoilw(string elementName) : base(elementName) {}

		public override void pnnag(XmlReader p0, crcrw p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					if ((this.gscpy == null)) {
						// Capacity 12 matches the twelve entries, so the dictionary does not grow
						// while it is filled. Add throws if a key is repeated.
						var dict = new global::System.Collections.Generic.Dictionary<string, int>(12);
						dict.Add("RecipientAddress", 0);
						dict.Add("PendingMailTips", 1);
						dict.Add("OutOfOffice", 2);
						dict.Add("MailboxFull", 3);
						dict.Add("CustomMailTip", 4);
						dict.Add("TotalMemberCount", 5);
						dict.Add("ExternalMemberCount", 6);
						dict.Add("MaxMessageSize", 7);
						dict.Add("DeliveryRestricted", 8);
						dict.Add("IsModerated", 9);
						dict.Add("InvalidRecipient", 10);
						dict.Add("Scope", 11);
						this.gscpy = dict;
					}
					int index;
					// A name missing from the table does nothing. For example, LocalName "Foo"
					// makes TryGetValue return false, and the node only goes on to the tmjpg check
					// below.
					if ((this.gscpy.TryGetValue(p0.LocalName, out index))) {
						switch (index) {
							case 0: {
									this.zcquy = bysvl.aqfky("RecipientAddress");
									// Nested values are parsed by the bysvl parser over this
									// element's subtree; OutOfOffice in case 2 follows the same
									// pattern with pxrgn.
									p1.xxrtg = this.zcquy.wfwje(p0.ReadSubtree());
									this.bhzob(p0, "RecipientAddress");
									break;
								}
							case 1: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										// bpyvj.pjmxr converts the PendingMailTips text into the
										// value held by xgqbd.
										p1.xgqbd = bpyvj.pjmxr(p0.Value);
									}
									break;
								}
							case 2: {
									this.fkrdw = pxrgn.grkvp("OutOfOffice");
									p1.lpkws = this.fkrdw.wfwje(p0.ReadSubtree());
									this.bhzob(p0, "OutOfOffice");
									break;
								}
							case 3: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										// Convert.ToBoolean accepts only "true" or "false", in any
										// case and with surrounding white space ignored; other
										// text such as "1" throws FormatException. begkn records
										// that a value was read, and cases 8 to 10 do the same
										// with their own flags.
										p1.yxikt = global::System.Convert.ToBoolean(p0.Value);
										p1.begkn = true;
									}
									break;
								}
							case 4: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.wdcbz = p0.Value;
									}
									break;
								}
							case 5: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										// Cases 5, 6, 7 and 11 parse Int32 the same way and each
										// sets its own flag next to the value. For example,
										// TotalMemberCount "25" sets pcevq to 25 and cckaf to
										// true.
										p1.pcevq = global::System.Convert.ToInt32(p0.Value);
										p1.cckaf = true;
									}
									break;
								}
							case 6: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.cwzky = global::System.Convert.ToInt32(p0.Value);
										p1.otcjd = true;
									}
									break;
								}
							case 7: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.dnavi = global::System.Convert.ToInt32(p0.Value);
										p1.zovpk = true;
									}
									break;
								}
							case 8: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.nxpfm = global::System.Convert.ToBoolean(p0.Value);
										p1.ycnlm = true;
									}
									break;
								}
							case 9: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.mpcwv = global::System.Convert.ToBoolean(p0.Value);
										p1.zlygq = true;
									}
									break;
								}
							case 10: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.papnd = global::System.Convert.ToBoolean(p0.Value);
										p1.shday = true;
									}
									break;
								}
							case 11: {
									if ((!p0.IsEmptyElement)) {
										p0.Read();
										p1.stypd = global::System.Convert.ToInt32(p0.Value);
										p1.wqyzp = true;
									}
									break;
								}
						}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses OutOfOffice content into bjecb. ReplyBody goes to tecmx and Duration to anvjl, and
	/// other names are skipped.
	/// </summary>
	internal class pxrgn : dlzjm<bjecb> {
		tecmx zxaau;
		anvjl izcge;

		public static pxrgn grkvp(string p0) {
			if (tjugs.dcvcu<pxrgn>(p0) is pxrgn b) {
				return b;
			} else {
				pxrgn a = new pxrgn(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public pxrgn(string elementName) : base(elementName) {}

		public override void pnnag(XmlReader p0, bjecb p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ReplyBody": {
								this.zxaau = tecmx.lfxmu("ReplyBody");
								p1.enrmt = this.zxaau.wfwje(p0.ReadSubtree());
								this.bhzob(p0, "ReplyBody");
								break;
							}
						case "Duration": {
								this.izcge = anvjl.ufckj("Duration");
								p1.yaxjm = this.izcge.wfwje(p0.ReadSubtree());
								this.bhzob(p0, "Duration");
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}

	/// <summary>
	/// Parses ReplyBody content into yfezn: the Message text and the lang value.
	/// </summary>
	internal class tecmx : dlzjm<yfezn> {

		public static tecmx lfxmu(string p0) {
			if (tjugs.dcvcu<tecmx>(p0) is tecmx b) {
				return b;
			} else {
				tecmx a = new tecmx(p0);
				tjugs.bxkbt(a);
				return a;
			}
		}
		public tecmx(string elementName) : base(elementName) {}

		public override void pnnag(XmlReader p0, yfezn p1) {
			if (this.lbfyj(p0)) {
				this.kauyc(p0);
			}
			do {
				if (p0.NodeType == global::System.Xml.XmlNodeType.Element || p0.NodeType == global::System.Xml.XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Message": {
								// Message keeps its previous value when it is written as an empty
								// element.
								if ((!p0.IsEmptyElement)) {
									p0.Read();
									p1.kewyt = p0.Value;
								}
								break;
							}
						case "lang": {
								// LocalName drops any prefix, so an xml:lang attribute matches
								// this case.
								p1.brsts = p0.ReadContentAsString();
								break;
							}
					}
				}
				if (this.tmjpg) {
					this.kauyc(p0);
				}
			} while (this.xjgse(p0));
		}
	}
}
