/*
 * Parses calendar recurrence XML into item objects. EWV walks the children of a recurrence
 * element. Each pattern element (weekly, daily, absolute or relative monthly or yearly) is handed
 * as a subtree to its own parser, and the result is stored in item.D. Each range element (end
 * date, no end, numbered) goes the same way into item.J. The pattern parsers read their own fields
 * and pass any other element name to a base: DWV, LWV and GWV use WWV, which reads Interval and
 * passes the rest on to TWV, while JWV and YWV go straight to TWV. Callers in this code get every
 * parser through its static SB method.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
namespace Rebex.Exchange {
	/// <summary>
	/// Reads a recurrence element into a BHT. Each serializer field is set just before its one use
	/// in the matching case, so nothing carried between calls is relied on.
	/// </summary>
	internal class EWV : RO<BHT> {
		private GWV weeklySerializer;
		private DWV absoluteMonthlySerializer;
		private JWV absoluteYearlySerializer;
		private LWV dailySerializer;
		private CWV relativeMonthlySerializer;
		private YWV relativeYearlySerializer;
		private RWV endDateSerializer;
		private NWV noEndSerializer;
		private PWV numberedSerializer;
		public EWV(string
		name)
			: base(name){
		}
		/// <summary>
		/// Returns what FO.B finds for this name. If FO.B finds nothing, a new instance is built
		/// with the name and passed to FO.N before being returned.
		/// </summary>
		public static EWV SB(string
		name) {
			EWV instance = FO.B<EWV>(name);
			if (instance == null) {
				instance = new EWV(name);
				FO.N(instance);
			}
			return instance;
		}
		/// <summary>
		/// GB is called once before the loop only when LB returns true. Because the loop is a
		/// do/while, the current node is examined at least once even if FB would return false at
		/// once.
		/// </summary>
		public override void JB(XmlReader
		reader, BHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				// Only element and attribute nodes are matched by name. Text, whitespace and end
				// tags fall through to the YB/GB step.
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						// Every pattern case writes item.D, so when several are present the last
						// one read wins: a DailyRecurrence followed by a WeeklyRecurrence leaves
						// the weekly result in D.
						case "WeeklyRecurrence": {
							weeklySerializer = GWV.SB("WeeklyRecurrence");
							// ReadSubtree bounds the child parser to this element and its
							// descendants. QB is then called on the outer reader with the same
							// element name.
							item.D = weeklySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "WeeklyRecurrence");
							break;
						}
						case "AbsoluteMonthlyRecurrence": {
							absoluteMonthlySerializer = DWV.SB("AbsoluteMonthlyRecurrence");
							item.D = absoluteMonthlySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "AbsoluteMonthlyRecurrence");
							break;
						}
						case "AbsoluteYearlyRecurrence": {
							absoluteYearlySerializer = JWV.SB("AbsoluteYearlyRecurrence");
							item.D = absoluteYearlySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "AbsoluteYearlyRecurrence");
							break;
						}
						case "DailyRecurrence": {
							dailySerializer = LWV.SB("DailyRecurrence");
							item.D = dailySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "DailyRecurrence");
							break;
						}
						case "RelativeMonthlyRecurrence": {
							relativeMonthlySerializer = CWV.SB("RelativeMonthlyRecurrence");
							item.D = relativeMonthlySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "RelativeMonthlyRecurrence");
							break;
						}
						case "RelativeYearlyRecurrence": {
							relativeYearlySerializer = YWV.SB("RelativeYearlyRecurrence");
							item.D = relativeYearlySerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "RelativeYearlyRecurrence");
							break;
						}
						// Range cases write item.J, separate from the pattern, so one pattern and
						// one range fill both fields. Among the three range kinds, the last one
						// read wins.
						case "EndDateRecurrence": {
							endDateSerializer = RWV.SB("EndDateRecurrence");
							item.J = endDateSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "EndDateRecurrence");
							break;
						}
						case "NoEndRecurrence": {
							noEndSerializer = NWV.SB("NoEndRecurrence");
							item.J = noEndSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "NoEndRecurrence");
							break;
						}
						case "NumberedRecurrence": {
							numberedSerializer = PWV.SB("NumberedRecurrence");
							item.J = numberedSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "NumberedRecurrence");
							break;
						}
					}
				}
				// YB is checked on every pass, including passes where no case matched.
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
	/// <summary>
	/// Fills an SHT passed in and returns nothing. It matches no element names, so it only runs the
	/// LB/GB and YB/GB/FB steps. WWV, JWV and YWV hand it their unrecognized elements together with
	/// the item they are filling.
	/// </summary>
	internal class TWV : MO {
		public TWV(string
		name)
			: base(name){
		}
		public static TWV SB(string
		name) {
			TWV instance = FO.B<TWV>(name);
			if (instance == null) {
				instance = new TWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public void JB(XmlReader
		reader, SHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (YB) {
					GB(reader);
				}
			} while (
				FB(reader)
			);
		}
	}
	/// <summary>
	/// Adds Interval on top of TWV and serves as the base for DWV, LWV and GWV. It fills the item
	/// passed in rather than returning one.
	/// </summary>
	internal class WWV : MO {
		private TWV baseSerializer;
		public WWV(string
		name)
			: base(name){
			// The base parser is fetched once, here in the constructor, through SB with a null
			// name.
			baseSerializer = TWV.SB(null);
		}
		public static WWV SB(string
		name) {
			WWV instance = FO.B<WWV>(name);
			if (instance == null) {
				instance = new WWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public void JB(XmlReader
		reader, RHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						// The reader is advanced into the element and its text is parsed with
						// Convert.ToInt32. For example, "3" stores 3 in item.D. Non-numeric text
						// throws FormatException and a value beyond Int32 throws
						// OverflowException. An empty Interval element is skipped, and D keeps its
						// prior value.
						case "Interval": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.D = Convert.ToInt32(
									reader.Value
								);
							}
							break;
						}
						// Every other name goes to TWV with the same reader and item.
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (
				FB(reader)
			);
		}
	}
	/// <summary>
	/// Absolute monthly pattern: DayOfMonth goes into item.J, and all other elements go through
	/// WWV, so Interval also lands on the returned PHT.
	/// </summary>
	internal class DWV : RO<PHT> {
		private WWV baseSerializer;
		public DWV(string
		name)
			: base(name){
			baseSerializer = WWV.SB(null);
		}
		public static DWV SB(string
		name) {
			DWV instance = FO.B<DWV>(name);
			if (instance == null) {
				instance = new DWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, PHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						// Parsed like Interval: "15" becomes 15. No range check is made, so 0 or
						// 40 is stored as given.
						case "DayOfMonth": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.J = Convert.ToInt32(
									reader.Value
								);
							}
							break;
						}
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
	/// <summary>
	/// Absolute yearly pattern: DayOfMonth and Month are read here. The fallback is TWV rather than
	/// WWV, so an Interval child is not read by this parser.
	/// </summary>
	internal class JWV : RO<NHT> {
		private TWV baseSerializer;
		public JWV(string
		name)
			: base(name){
			baseSerializer = TWV.SB(null);
		}
		public static JWV SB(string
		name) {
			JWV instance = FO.B<JWV>(name);
			if (instance == null) {
				instance = new JWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, NHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						case "DayOfMonth": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.J = Convert.ToInt32(
									reader.Value
								);
							}
							break;
						}
						case "Month": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								// The month text is converted by XOV.D. This method adds no check
								// of its own.
								item.L = XOV.D(
									reader.Value
								);
							}
							break;
						}
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
	/// <summary>
	/// Relative yearly pattern: DaysOfWeek is kept as raw text, DayOfWeekIndex goes through IOV.D
	/// and Month through XOV.D. Like JWV, it falls back to TWV, so Interval is not read.
	/// </summary>
	internal class YWV : RO<XHT> {
		private TWV baseSerializer;
		public YWV(string
		name)
			: base(name){
			baseSerializer = TWV.SB(null);
		}
		public static YWV SB(string
		name) {
			YWV instance = FO.B<YWV>(name);
			if (instance == null) {
				instance = new YWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, XHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						case "DaysOfWeek": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								// The text is stored as one string; a list of several days is not
								// split.
								item.C = reader.Value;
							}
							break;
						}
						case "DayOfWeekIndex": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.Q = IOV.D(
									reader.Value
								);
							}
							break;
						}
						case "Month": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.L = XOV.D(
									reader.Value
								);
							}
							break;
						}
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
	/// <summary>
	/// Daily pattern: the switch has only a default branch, so every element, Interval included, is
	/// handled by WWV.
	/// </summary>
	internal class LWV : RO<IHT> {
		private WWV baseSerializer;
		public LWV(string
		name)
			: base(name){
			baseSerializer = WWV.SB(null);
		}
		public static LWV SB(string
		name) {
			LWV instance = FO.B<LWV>(name);
			if (instance == null) {
				instance = new LWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, IHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
	/// <summary>
	/// Weekly pattern: DaysOfWeek and FirstDayOfWeek are kept as raw strings in item.C and item.M.
	/// Other elements, Interval included, go to WWV.
	/// </summary>
	internal class GWV : RO<UHT> {
		private WWV baseSerializer;
		public GWV(string
		name)
			: base(name){
			baseSerializer = WWV.SB(null);
		}
		public static GWV SB(string
		name) {
			GWV instance = FO.B<GWV>(name);
			if (instance == null) {
				instance = new GWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, UHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			// FB is called directly in the while condition here instead of through a local; the
			// steps run in the same order.
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						case "DaysOfWeek": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.C = reader.Value;
							}
							break;
						}
						case "FirstDayOfWeek": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.M = reader.Value;
							}
							break;
						}
						default: {
							baseSerializer.JB(reader, item);
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (
				FB(reader)
			);
		}
	}
}
