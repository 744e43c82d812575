/*
 * Parsers that fill result objects from XML for message tracking (search results, reports,
 * recipient events, tracking properties) and for a service configuration response (mail tips
 * settings and domains). Each class derives from RO<T> and overrides JB(XmlReader, T), which loops
 * over the reader's nodes and matches element or attribute local names in a switch, writing text
 * or converted values into fields of the passed object. A composite parser gets each child parser
 * from that child's static SB with the element name, calls the child's one-argument JB on a
 * ReadSubtree reader, and collects repeated children into a List that becomes an array. The
 * response parsers ULV, RLV and ALV pass names they do not list to a ZO instance, and KGV passes
 * them to OLV. Child-parser fields are instance state that is overwritten on every use.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange {
	/// <summary>
	/// взаимодействие с типом TrackingPropertyType
	/// </summary>
	internal class XLV : RO<YRT> {
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// Passes the element name D straight to the RO base; the name is also the key SB looks
		/// instances up by.
		/// </summary>
		public XLV(string D) : base(D) { }
		/// <summary>
		/// Asks FO.B for an existing XLV under name D; when it returns null, a new XLV is created,
		/// handed to FO.N and returned, so callers always get a non-null instance.
		/// </summary>
		public static XLV SB(string D) {
			XLV SV = FO.B<XLV>(D);
			if (SV == null) FO.N(SV = new XLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента TrackingPropertyType
		/// <summary>
		/// Copies the Name text into J.D and the Value text into J.J; for
		/// &lt;Name&gt;Foo&lt;/Name&gt; the reader moves one node into the element and J.D becomes
		/// "Foo", while an empty element such as &lt;Name/&gt; leaves J.D as it was.
		/// </summary>
		public override void JB(XmlReader D, YRT J) {
				// GB runs here only when LB reports true for the reader, before the first node is
				// examined.
				if (LB(D)) GB(D);
				// As a do-while, the body handles the current node at least once, even when FB
				// would report false at the start; looping then goes on while FB(D) is true.
				do {
					// Matching uses LocalName, so a namespace prefix on the element makes no
					// difference; names outside the switch change nothing in J.
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "Name":
								if (!D.IsEmptyElement) {
									D.Read();
									String N1=D.Value;
									J.D = N1;
								}
								break;
							case "Value":
								if (!D.IsEmptyElement) {
									D.Read();
									String N2=D.Value;
									J.J = N2;
								}
								break;
						}
					}
					// GB is applied after each node only while the YB flag of the base is set.
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с типом ArrayOfTrackingPropertiesType
	/// </summary>
	internal class ILV : RO<LRT> {
		//более внутренние элементы:
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// Same construction and lookup pattern as XLV, keyed by the element name D.
		/// </summary>
		public ILV(string D) : base(D) { }
		public static ILV SB(string D) {
			ILV SV = FO.B<ILV>(D);
			if (SV == null) FO.N(SV = new ILV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента ArrayOfTrackingPropertiesType
		/// <summary>
		/// Fills J.D with the TrackingPropertyType entries found among the children, each parsed by
		/// an XLV.
		/// </summary>
		public override void JB(XmlReader D, LRT J) {
				if (LB(D)) GB(D);
				List<YRT> N1;
				// Existing entries are kept and new ones added after them: with two entries
				// already in J.D and three TrackingPropertyType children, J.D ends up holding
				// five.
				if (J.D == null)
					N1 = new List<YRT>();
				else
					N1 = new List<YRT>(J.D);

				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "TrackingPropertyType":
								// The XLV is fetched through SB on every match, so ZJ always holds
								// the parser for that name when its JB is called.
								ZJ = XLV.SB("TrackingPropertyType");
								// The one-argument JB of the child parser reads only the child's
								// subtree and returns a new YRT, which is appended; QB is then
								// called with the outer reader and the same element name before
								// the loop goes on.
								N1.Add(ZJ.JB(D.ReadSubtree()));
								QB(D, "TrackingPropertyType");
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
				// The list always becomes a new array; if J.D was null and no child matched, J.D
				// becomes a zero-length array, not null.
				J.D = N1.ToArray();
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с элементом MessageTrackingSearchResult
	/// </summary>
	internal class ZLV : RO<CRT> {
		//более внутренние элементы:
		private KEV PV;
		/// <summary>
		/// Reassigned from XLV.SB before each use, like PV is from KEV.SB.
		/// </summary>
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		public ZLV(string D) : base(D) { }
		public static ZLV SB(string D) {
			ZLV SV = FO.B<ZLV>(D);
			if (SV == null) FO.N(SV = new ZLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента MessageTrackingSearchResult
		/// <summary>
		/// Fills one search result: plain strings from text elements, mailbox objects from KEV, a
		/// time from SubmittedTime, and arrays of recipients and properties from nested lists.
		/// </summary>
		public override void JB(XmlReader D, CRT J) {
				if (LB(D)) GB(D);
					
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {

						switch(D.LocalName) {
							case "Subject":
								if (!D.IsEmptyElement) {
									D.Read();
									String N1=D.Value;
									J.D = N1;
								}
								break;
							case "Sender":
								// PV is shared by Sender, PurportedSender and Mailbox; each case
								// replaces it with the KEV for its own element name first.
								PV = KEV.SB("Sender");
								J.J = PV.JB(D.ReadSubtree());
								QB(D, "Sender");
								break;
							case "PurportedSender":
								PV = KEV.SB("PurportedSender");
								J.L = PV.JB(D.ReadSubtree());
								QB(D, "PurportedSender");
								break;
							// A new list is built per Recipients element, so a second Recipients
							// element replaces J.C instead of extending it, and one with no
							// Mailbox children gives an empty array.
							case "Recipients":
								XmlReader N50 = D.ReadSubtree();
								List<HCT> N55 = new List<HCT>();
								// The inner loop runs while HB allows on the subtree reader N50;
								// its switch reads N50's LocalName, and only Mailbox children are
								// added.
								while (HB(N50)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N50.LocalName) {
											case "Mailbox":
												PV = KEV.SB("Mailbox");
												N55.Add(PV.JB(N50.ReadSubtree()));
												QB(D, "Mailbox");
												break;
										}
									}
									// GB is applied to N50 after each inner node regardless of
									// whether it matched.
									GB(N50);
								}
								J.C = N55.ToArray();
								break;
							// Convert.ToDateTime parses the text with the current culture; text it
							// cannot read throws FormatException out of JB.
							case "SubmittedTime":
								if (!D.IsEmptyElement) {
									D.Read();
									String N56=D.Value;
									J.Q = Convert.ToDateTime(N56);
								}
								break;
							case "MessageTrackingReportId":
								if (!D.IsEmptyElement) {
									D.Read();
									String N57=D.Value;
									J.M = N57;
								}
								break;
							case "PreviousHopServer":
								if (!D.IsEmptyElement) {
									D.Read();
									String N58=D.Value;
									J.B = N58;
								}
								break;
							case "FirstHopServer":
								if (!D.IsEmptyElement) {
									D.Read();
									String N59=D.Value;
									J.N = N59;
								}
								break;
							// Same collect-then-array steps as Recipients, with each
							// TrackingPropertyType child parsed by XLV into J.I.
							case "Properties":
								XmlReader N106 = D.ReadSubtree();
								List<YRT> N111 = new List<YRT>();
								while (HB(N106)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N106.LocalName) {
											case "TrackingPropertyType":
												ZJ = XLV.SB("TrackingPropertyType");
												N111.Add(ZJ.JB(N106.ReadSubtree()));
												QB(D, "TrackingPropertyType");
												break;
										}
									}
									GB(N106);
								}
								J.I = N111.ToArray();
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с ответом поиска, содержащим MessageTrackingSearchResults
	/// </summary>
	internal class ULV : RO<GRT> {
		//более внутренние элементы:
		private ZO L;
		/// <summary>
		/// OJ, UJ and ZJ hold the child parsers for search results, error arrays and properties,
		/// refreshed from SB on each match.
		/// </summary>
		private ZLV OJ;
		private ILV UJ;
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// ZO is fetched with a null name once in the constructor, so the default branch of JB
		/// always has a parser to delegate to.
		/// </summary>
		public ULV(string D) : base(D) { L=ZO.SB(null); }
		public static ULV SB(string D) {
			ULV SV = FO.B<ULV>(D);
			if (SV == null) FO.N(SV = new ULV(D));
			return SV;
		}
		#endregion

		#region PE: разбор ответа поиска
		/// <summary>
		/// Fills a search response: diagnostics strings, search results, executed scope, error
		/// arrays and properties, with every other element given to ZO.
		/// </summary>
		public override void JB(XmlReader D, GRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							// Each String child is read by moving the subtree reader one node in
							// and taking its Value; the collected strings become J.HE.
							case "Diagnostics":
								XmlReader N1 = D.ReadSubtree();
								List<string> N6 = new List<string>();
								while (HB(N1)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N1.LocalName) {
											case "String":
												bool N7 = N1.Read();
												String N8=N1.Value;
												N6.Add(N8);
												break;
										}
									}
									GB(N1);
								}
								J.HE = N6.ToArray();
								break;
							// Each MessageTrackingSearchResult child is parsed by ZLV into a CRT
							// and the list becomes J.BE.
							case "MessageTrackingSearchResults":
								XmlReader N33 = D.ReadSubtree();
								List<CRT> N38 = new List<CRT>();
								while (HB(N33)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N33.LocalName) {
											case "MessageTrackingSearchResult":
												OJ = ZLV.SB("MessageTrackingSearchResult");
												N38.Add(OJ.JB(N33.ReadSubtree()));
												QB(D, "MessageTrackingSearchResult");
												break;
										}
									}
									GB(N33);
								}
								J.BE = N38.ToArray();
								break;
							case "ExecutedSearchScope":
								if (!D.IsEmptyElement) {
									D.Read();
									String N106=D.Value;
									J.SE = N106;
								}
								break;
							// Each ArrayOfTrackingPropertiesType child under Errors is parsed by
							// ILV into an LRT, so J.FE is an array of property arrays.
							case "Errors":
								XmlReader N110 = D.ReadSubtree();
								List<LRT> N115 = new List<LRT>();
								while (HB(N110)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N110.LocalName) {
											case "ArrayOfTrackingPropertiesType":
												UJ = ILV.SB("ArrayOfTrackingPropertiesType");
												N115.Add(UJ.JB(N110.ReadSubtree()));
												QB(D, "ArrayOfTrackingPropertiesType");
												break;
										}
									}
									GB(N110);
								}
								J.FE = N115.ToArray();
								break;
							case "Properties":
								XmlReader N137 = D.ReadSubtree();
								List<YRT> N142 = new List<YRT>();
								while (HB(N137)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N137.LocalName) {
											case "TrackingPropertyType":
												ZJ = XLV.SB("TrackingPropertyType");
												N142.Add(ZJ.JB(N137.ReadSubtree()));
												QB(D, "TrackingPropertyType");
												break;
										}
									}
									GB(N137);
								}
								J.ME = N142.ToArray();
								break;
							// Unlisted names go to ZO's JB with the same reader and target object,
							// so those elements fill the GRT through ZO's own rules.
							default:
								L.JB(D, J);
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с элементом RecipientTrackingEvent
	/// </summary>
	internal class NLV : RO<JRT> {
		//более внутренние элементы:
		private KEV PV;
		/// <summary>
		/// ZJ parses the Properties entries; PV parses the Recipient mailbox.
		/// </summary>
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		public NLV(string D) : base(D) { }
		public static NLV SB(string D) {
			NLV SV = FO.B<NLV>(D);
			if (SV == null) FO.N(SV = new NLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента RecipientTrackingEvent
		/// <summary>
		/// Fills one recipient event: date, recipient, status, description, event strings, server,
		/// ids, two boolean flags with their set markers, and properties.
		/// </summary>
		public override void JB(XmlReader D, JRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							// Convert.ToDateTime uses the current culture; unreadable text throws
							// FormatException.
							case "Date":
								if (!D.IsEmptyElement) {
									bool N1 = D.Read();
									String N2=D.Value;
									J.D = Convert.ToDateTime(N2);
								}
								break;
							case "Recipient":
								PV = KEV.SB("Recipient");
								J.J = PV.JB(D.ReadSubtree());
								QB(D, "Recipient");
								break;
							case "DeliveryStatus":
								if (!D.IsEmptyElement) {
									D.Read();
									String N32=D.Value;
									J.L = N32;
								}
								break;
							case "EventDescription":
								if (!D.IsEmptyElement) {
									bool N33 = D.Read();
									String N34=D.Value;
									J.C = N34;
								}
								break;
							// Each String child of EventData is read by moving one node in, and
							// the strings become J.Q in document order.
							case "EventData":
								XmlReader N37 = D.ReadSubtree();
								List<string> N42 = new List<string>();
								while (HB(N37)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N37.LocalName) {
											case "String":
												bool N43 = N37.Read();
												String N44=N37.Value;
												N42.Add(N44);
												break;
										}
									}
									GB(N37);
								}
								J.Q = N42.ToArray();
								break;
							case "Server":
								if (!D.IsEmptyElement) {
									bool N52 = D.Read();
									String N53=D.Value;
									J.M = N53;
								}
								break;
							case "InternalId":
								if (!D.IsEmptyElement) {
									bool N56 = D.Read();
									String N57=D.Value;
									J.B = N57;
								}
								break;
							// Convert.ToBoolean accepts "true" or "false" in any case and throws
							// FormatException on other text such as "1"; J.I is set to true only
							// after a successful conversion, so it stays unchanged for an empty or
							// missing element.
							case "BccRecipient":
								if (!D.IsEmptyElement) {
									bool N58 = D.Read();
									String N59=D.Value;
									J.N = Convert.ToBoolean(N59);
									J.I = true;
								}
								break;
							// Same pattern as BccRecipient: J.U takes the value and J.O marks that
							// it was read.
							case "HiddenRecipient":
								if (!D.IsEmptyElement) {
									bool N60 = D.Read();
									String N61=D.Value;
									J.U = Convert.ToBoolean(N61);
									J.O = true;
								}
								break;
							case "UniquePathId":
								if (!D.IsEmptyElement) {
									bool N62 = D.Read();
									String N63=D.Value;
									J.KV = N63;
								}
								break;
							case "RootAddress":
								if (!D.IsEmptyElement) {
									bool N64 = D.Read();
									String N65=D.Value;
									J.VV = N65;
								}
								break;
							// Properties become J.EV through XLV, a fresh array per Properties
							// element.
							case "Properties":
								XmlReader N83 = D.ReadSubtree();
								List<YRT> N88 = new List<YRT>();
								while (HB(N83)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N83.LocalName) {
											case "TrackingPropertyType":
												ZJ = XLV.SB("TrackingPropertyType");
												N88.Add(ZJ.JB(N83.ReadSubtree()));
												QB(D, "TrackingPropertyType");
												break;
										}
									}
									GB(N83);
								}
								J.EV = N88.ToArray();
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с элементом MessageTrackingReport
	/// </summary>
	internal class PLV : RO<DRT> {
		//более внутренние элементы:
		private KEV PV;
		/// <summary>
		/// AJ parses each RecipientTrackingEvent child through NLV.
		/// </summary>
		private NLV AJ;
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		public PLV(string D) : base(D) { }
		public static PLV SB(string D) {
			PLV SV = FO.B<PLV>(D);
			if (SV == null) FO.N(SV = new PLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента MessageTrackingReport
		/// <summary>
		/// Fills a tracking report: sender mailboxes, subject, submit time with a set marker,
		/// original recipients, recipient events and properties.
		/// </summary>
		public override void JB(XmlReader D, DRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "Sender":
								PV = KEV.SB("Sender");
								J.D = PV.JB(D.ReadSubtree());
								QB(D, "Sender");
								break;
							case "PurportedSender":
								PV = KEV.SB("PurportedSender");
								J.J = PV.JB(D.ReadSubtree());
								QB(D, "PurportedSender");
								break;
							case "Subject":
								if (!D.IsEmptyElement) {
									bool N32 = D.Read();
									String N33=D.Value;
									J.L = N33;
								}
								break;
							// J.Q is set to true only when SubmitTime has content and converts; an
							// empty element leaves both J.C and J.Q unchanged.
							case "SubmitTime":
								if (!D.IsEmptyElement) {
									D.Read();
									String N52=D.Value;
									J.C = Convert.ToDateTime(N52);
									J.Q = true;
								}
								break;
							// Only Address children are parsed, each by KEV under the name
							// "Address", into J.M.
							case "OriginalRecipients":
								XmlReader N79 = D.ReadSubtree();
								List<HCT> N84 = new List<HCT>();
								while (HB(N79)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N79.LocalName) {
											case "Address":
												PV = KEV.SB("Address");
												N84.Add(PV.JB(N79.ReadSubtree()));
												QB(D, "Address");
												break;
										}
									}
									GB(N79);
								}
								J.M = N84.ToArray();
								break;
							// Each RecipientTrackingEvent child becomes a JRT through NLV,
							// collected into J.B in document order.
							case "RecipientTrackingEvents":
								XmlReader N106 = D.ReadSubtree();
								List<JRT> N111 = new List<JRT>();
								while (HB(N106)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N106.LocalName) {
											case "RecipientTrackingEvent":
												AJ = NLV.SB("RecipientTrackingEvent");
												N111.Add(AJ.JB(N106.ReadSubtree()));
												QB(D, "RecipientTrackingEvent");
												break;
										}
									}
									GB(N106);
								}
								J.B = N111.ToArray();
								break;
							case "Properties":
								XmlReader N157 = D.ReadSubtree();
								List<YRT> N162 = new List<YRT>();
								while (HB(N157)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N157.LocalName) {
											case "TrackingPropertyType":
												ZJ = XLV.SB("TrackingPropertyType");
												N162.Add(ZJ.JB(N157.ReadSubtree()));
												QB(D, "TrackingPropertyType");
												break;
										}
									}
									GB(N157);
								}
								J.N = N162.ToArray();
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с ответом, содержащим MessageTrackingReport
	/// </summary>
	internal class RLV : RO<WRT> {
		//более внутренние элементы:
		private ZO L;
		/// <summary>
		/// IJ is the report parser; UJ and ZJ parse error arrays and properties.
		/// </summary>
		private PLV IJ;
		private ILV UJ;
		private XLV ZJ;
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// Like ULV, the ZO for unknown names is fetched once, with a null name.
		/// </summary>
		public RLV(string D) : base(D) { L=ZO.SB(null); }
		public static RLV SB(string D) {
			RLV SV = FO.B<RLV>(D);
			if (SV == null) FO.N(SV = new RLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор ответа с отчётом MessageTrackingReport
		/// <summary>
		/// Fills a report response: one report, diagnostics, errors and properties, with other
		/// names handed to ZO.
		/// </summary>
		public override void JB(XmlReader D, WRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "MessageTrackingReport":
								IJ = PLV.SB("MessageTrackingReport");
								// A single report is stored; if the element appears twice, the
								// later one replaces the earlier in J.QE.
								J.QE = IJ.JB(D.ReadSubtree());
								QB(D, "MessageTrackingReport");
								break;
							case "Diagnostics":
								XmlReader N1 = D.ReadSubtree();
								List<string> N6 = new List<string>();
								while (HB(N1)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N1.LocalName) {
											case "String":
												bool N7 = N1.Read();
												String N8=N1.Value;
												N6.Add(N8);
												break;
										}
									}
									GB(N1);
								}
								J.HE = N6.ToArray();
								break;
							case "Errors":
								XmlReader N33 = D.ReadSubtree();
								List<LRT> N38 = new List<LRT>();
								while (HB(N33)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N33.LocalName) {
											case "ArrayOfTrackingPropertiesType":
												UJ = ILV.SB("ArrayOfTrackingPropertiesType");
												N38.Add(UJ.JB(N33.ReadSubtree()));
												QB(D, "ArrayOfTrackingPropertiesType");
												break;
										}
									}
									GB(N33);
								}
								J.FE = N38.ToArray();
								break;
							case "Properties":
								XmlReader N58 = D.ReadSubtree();
								List<YRT> N63 = new List<YRT>();
								while (HB(N58)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N58.LocalName) {
											case "TrackingPropertyType":
												ZJ = XLV.SB("TrackingPropertyType");
												N63.Add(ZJ.JB(N58.ReadSubtree()));
												QB(D, "TrackingPropertyType");
												break;
										}
									}
									GB(N58);
								}
								J.ME = N63.ToArray();
								break;
							// Unlisted names go to ZO's JB with the same reader and target.
							default:
								L.JB(D, J);
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с ответом, содержащим MailTipsConfiguration и другие настройки
	/// </summary>
	internal class ALV : RO<QRT> {
		//более внутренние элементы:
		private ZO L;
		/// <summary>
		/// KY, VY, EY and TY are the parsers for the four configuration sections, each refreshed
		/// from SB when its element is met.
		/// </summary>
		private KGV KY;
		private CGV VY;
		private EGV EY;
		private QGV TY;
		#region PE: конструктор и статический конструктор
		public ALV(string D) : base(D) { L=ZO.SB(null); }
		public static ALV SB(string D) {
			ALV SV = FO.B<ALV>(D);
			if (SV == null) FO.N(SV = new ALV(D));
			return SV;
		}
		#endregion

		#region PE: разбор ответа с настройками
		/// <summary>
		/// Each known configuration element is parsed by its own parser and stored in its own field
		/// of J; any other name is delegated to ZO.
		/// </summary>
		public override void JB(XmlReader D, QRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "MailTipsConfiguration":
								KY = KGV.SB("MailTipsConfiguration");
								J.RE = KY.JB(D.ReadSubtree());
								QB(D, "MailTipsConfiguration");
								break;
							case "UnifiedMessagingConfiguration":
								VY = CGV.SB("UnifiedMessagingConfiguration");
								J.PE = VY.JB(D.ReadSubtree());
								QB(D, "UnifiedMessagingConfiguration");
								break;
							case "ProtectionRulesConfiguration":
								EY = EGV.SB("ProtectionRulesConfiguration");
								J.NE = EY.JB(D.ReadSubtree());
								QB(D, "ProtectionRulesConfiguration");
								break;
							case "PolicyNudgeRulesConfiguration":
								TY = QGV.SB("PolicyNudgeRulesConfiguration");
								J.XE = TY.JB(D.ReadSubtree());
								QB(D, "PolicyNudgeRulesConfiguration");
								break;
							default:
								L.JB(D, J);
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с элементом Domain
	/// </summary>
	internal class VGV : RO<MRT> {
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// Same construction and lookup pattern as the other parsers.
		/// </summary>
		public VGV(string D) : base(D) { }
		public static VGV SB(string D) {
			VGV SV = FO.B<VGV>(D);
			if (SV == null) FO.N(SV = new VGV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента Domain
		/// <summary>
		/// Reads Name and IncludeSubdomains through the reader's typed content methods instead of
		/// Read and Value.
		/// </summary>
		public override void JB(XmlReader D, MRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "Name":
								J.D = D.ReadContentAsString();
								break;
							case "IncludeSubdomains":
								// ReadContentAsBoolean follows XML Schema rules, so "1" and "0"
								// are accepted as well as "true" and "false"; J.L marks that the
								// flag was read.
								J.J = D.ReadContentAsBoolean();
								J.L = true;
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// взаимодействие с элементом MailTipsConfiguration
	/// </summary>
	internal class KGV : RO<FRT> {
		//более внутренние элементы:
		private OLV L;
		/// <summary>
		/// L handles names this parser does not list; WY parses each Domain.
		/// </summary>
		private VGV WY;
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// OLV is fetched with a null name once, when the parser is built.
		/// </summary>
		public KGV(string D) : base(D) { L=OLV.SB(null); }
		public static KGV SB(string D) {
			KGV SV = FO.B<KGV>(D);
			if (SV == null) FO.N(SV = new KGV(D));
			return SV;
		}
		#endregion

		#region PE: разбор элемента MailTipsConfiguration
		/// <summary>
		/// Fills mail tips settings: booleans through Convert.ToBoolean, counts and sizes through
		/// Convert.ToInt32, and internal domains through VGV.
		/// </summary>
		public override void JB(XmlReader D, FRT J) {
				if (LB(D)) GB(D);
				do {
					if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) {
						switch(D.LocalName) {
							case "MailTipsEnabled":
								if (!D.IsEmptyElement) {
									bool N1 = D.Read();
									String N2=D.Value;
									J.D = Convert.ToBoolean(N2);
								}
								break;
							case "MaxRecipientsPerGetMailTipsRequest":
								if (!D.IsEmptyElement) {
									bool N7 = D.Read();
									String N8=D.Value;
									// Convert.ToInt32 parses the text as a decimal Int32: "50"
									// gives 50, text above 2147483647 throws OverflowException and
									// non-numeric text throws FormatException.
									J.J = Convert.ToInt32(N8);
								}
								break;
							case "MaxMessageSize":
								if (!D.IsEmptyElement) {
									bool N26 = D.Read();
									String N27=D.Value;
									J.L = Convert.ToInt32(N27);
								}
								break;
							case "LargeAudienceThreshold":
								if (!D.IsEmptyElement) {
									bool N31 = D.Read();
									String N32=D.Value;
									J.C = Convert.ToInt32(N32);
								}
								break;
							case "ShowExternalRecipientCount":
								if (!D.IsEmptyElement) {
									bool N37 = D.Read();
									String N38=D.Value;
									J.Q = Convert.ToBoolean(N38);
								}
								break;
							// Each Domain child becomes an MRT through VGV; a fresh list per
							// InternalDomains element means a later one replaces J.M.
							case "InternalDomains":
								XmlReader N45 = D.ReadSubtree();
								List<MRT> N50 = new List<MRT>();
								while (HB(N45)) {
									if (D.NodeType == XmlNodeType.Element) {
										switch(N45.LocalName) {
											case "Domain":
												WY = VGV.SB("Domain");
												N50.Add(WY.JB(N45.ReadSubtree()));
												QB(D, "Domain");
												break;
										}
									}
									GB(N45);
								}
								J.M = N50.ToArray();
								break;
							case "PolicyTipsEnabled":
								if (!D.IsEmptyElement) {
									bool N71 = D.Read();
									String N72=D.Value;
									J.B = Convert.ToBoolean(N72);
								}
								break;
							case "LargeAudienceCap":
								if (!D.IsEmptyElement) {
									bool N76 = D.Read();
									String N77=D.Value;
									J.N = Convert.ToInt32(N77);
								}
								break;
							// Other names go to OLV's JB with the same reader and object.
							default:
								L.JB(D, J);
								break;
						}
					}
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}

	/// <summary>
	/// базовый разбор ответа
	/// </summary>
	internal class OLV : RO<HRT> {
		#region PE: конструктор и статический конструктор
		/// <summary>
		/// Same construction and lookup pattern, keyed by D.
		/// </summary>
		public OLV(string D) : base(D) { }
		public static OLV SB(string D) {
			OLV SV = FO.B<OLV>(D);
			if (SV == null) FO.N(SV = new OLV(D));
			return SV;
		}
		#endregion

		#region PE: разбор ответа
		/// <summary>
		/// The loop reads no names and writes nothing to J; it only applies GB when YB is set and
		/// repeats while FB(D) is true, so names delegated here leave the object unchanged by this
		/// method.
		/// </summary>
		public override void JB(XmlReader D, HRT J) {
				if (LB(D)) GB(D);
				do {
					if (YB) GB(D);
				} while (FB(D));
		}
		#endregion
	}
}
