/*
 * Streaming readers that fill date-range, occurrence and time-zone objects from SOAP XML. Each
 * class has a static factory that asks kyvmi.pzgoh for an instance by element name and, when that
 * returns null, builds one, passes it to kyvmi.dzxae and returns it. Each read method walks nodes
 * with the same jxunj, yvdwq, yqwke and mnarx loop and matches elements and attributes by
 * LocalName. Simple values are parsed in place, and child elements are handed to another reader
 * through ReadSubtree and weocm. Time-zone data nests from tejmw and sxnrt down through lbvuo,
 * zdoiq, feeaz and xnqwb, while the range readers share aftpt for StartDate.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace kdbmv
{
	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class zxeuq : wmkpm<yavhb>
	{
		/// <summary>
		/// Built once in the constructor with a null name, and afterwards receives every element
		/// and attribute this reader meets.
		/// </summary>
		private xtiba bhklt;

		/// <summary>
		/// Returns what kyvmi.pzgoh gives for p0; only on null is a new reader made for p0 and
		/// handed to kyvmi.dzxae before being returned. The other factories in this namespace
		/// follow the same shape.
		/// </summary>
		public static zxeuq zosea(string p0)
		{
			zxeuq b = kyvmi.pzgoh<zxeuq>(p0); if (b ==
				null)
			{
				b = new zxeuq(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public zxeuq(string elementName): base(elementName)
		{
			bhklt = xtiba.vdifw(null);
		}

		/// <summary>
		/// No names are matched here: each element or attribute node goes to bhklt.knnog with the
		/// same target p1, so that call alone decides which members of p1 are set.
		/// </summary>
		public override void acrsd(XmlReader p0, yavhb p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			// The body runs once before mnarx is first tested, so the node the reader sits on
			// after the jxunj step is always examined.
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					bhklt.knnog(p0, p1);
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class aftpt : vfxam
	{
		public static aftpt uhhyj(string p0)
		{
			aftpt b = kyvmi.pzgoh<aftpt>(p0); if (b == null)
			{
				b = new aftpt(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public aftpt(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Not an override: the range readers call this directly for names they do not handle
		/// themselves. It sets only qspbg from StartDate and passes over every other node without
		/// reading it.
		/// </summary>
		public void hosyg(XmlReader p0, cyivq p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					if (p == "StartDate")
					{
						// An empty StartDate element skips the assignment, so qspbg keeps whatever
						// value it had before.
						if (!p0.IsEmptyElement)
						{
							// Read moves onto the text node, and XmlConvert.ToDateTime parses it
							// independent of culture. Text that cannot be parsed throws
							// FormatException and stops the whole read.
							p0.Read(); string g = p0.Value; p1.qspbg =
								XmlConvert.ToDateTime(g, XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class bhrfc : wmkpm<garwm>
	{
		private aftpt nfeif;

		public static bhrfc loaku(string p0)
		{
			bhrfc b = kyvmi.pzgoh<bhrfc>(p0); if (b == null)
			{
				b = new bhrfc(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public bhrfc(string elementName): base(elementName)
		{
			// Fetched once with a null name. Since acrsd passes its garwm target to hosyg, garwm
			// has to be usable where a cyivq is expected.
			nfeif = aftpt.uhhyj(null);
		}

		/// <summary>
		/// EndDate is read here into yqifr; every other element or attribute is forwarded to nfeif,
		/// so a StartDate among the same siblings still reaches qspbg.
		/// </summary>
		public override void acrsd(XmlReader p0, garwm p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					if (p == "EndDate")
					{
						if (!p0.IsEmptyElement)
						{
							// RoundtripKind keeps the zone marker from the text: a trailing Z
							// gives a Utc value, an explicit offset is converted to Local, and
							// text with no zone gives Unspecified.
							p0.Read(); string g = p0.Value; p1.yqifr =
								XmlConvert.ToDateTime(g, XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
					else
					{
						nfeif.hosyg(p0, p1);
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class kqjuo : wmkpm<erxnu>
	{
		private aftpt crvie;

		public static kqjuo veoee(string p0)
		{
			kqjuo b = kyvmi.pzgoh<kqjuo>(p0); if (b == null)
			{
				b = new kqjuo(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public kqjuo(string elementName): base(elementName)
		{
			// The same shared StartDate reader; erxnu must also be usable as a cyivq for the
			// forwarding call below.
			crvie = aftpt.uhhyj(null);
		}

		public override void acrsd(XmlReader p0, erxnu p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					if (p == "NumberOfOccurrences")
					{
						if (!p0.IsEmptyElement)
						{
							// Convert.ToInt32 parses with the current culture: "12" gives 12,
							// non-numeric text throws FormatException and a value beyond the Int32
							// range throws OverflowException.
							p0.Read(); string g = p0.Value; p1.pzlkg =
								Convert.ToInt32(g);
						}
					}
					else
					{
						// Any node other than NumberOfOccurrences is forwarded, so a StartDate
						// sibling still sets qspbg on the same object.
						crvie.hosyg(p0, p1);
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class kqpfa : wmkpm<socii>
	{
		private aftpt iazsn;

		public static kqpfa usfwl(string p0)
		{
			kqpfa b = kyvmi.pzgoh<kqpfa>(p0); if (b == null)
			{
				b = new kqpfa(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public kqpfa(string elementName): base(elementName)
		{
			// socii is passed to hosyg in acrsd, so it too must be usable as a cyivq.
			iazsn = aftpt.uhhyj(null);
		}

		/// <summary>
		/// Matches no names of its own; each element or attribute goes to iazsn.hosyg, so StartDate
		/// is the only value this reader can set.
		/// </summary>
		public override void acrsd(XmlReader p0, socii p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					iazsn.hosyg(p0, p1);
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class wffze : wmkpm<jgwxg>
	{
		/// <summary>
		/// Replaced by a fresh czfdu factory call each time an ItemId element is met, so it only
		/// ever holds the last reader used.
		/// </summary>
		private czfdu nacym;

		public static wffze vactn(string p0)
		{
			wffze b = kyvmi.pzgoh<wffze>(p0); if (b == null)
			{
				b = new wffze(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public wffze(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Fills qfekh from a nested ItemId element and three timestamps from Start, End and
		/// OriginalStart; other names are passed over.
		/// </summary>
		public override void acrsd(XmlReader p0, jgwxg p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName; if (p == "ItemId")
					{
						nacym = czfdu.aflis("ItemId");
						// ReadSubtree gives weocm a reader bounded to the ItemId element and its
						// children; fwmup is then called with the same name before the outer loop
						// continues.
						p1.qfekh =
							nacym.weocm(p0
								.ReadSubtree()); fwmup(p0,
									"ItemId");
					}
					else if (p == "Start")
					{
						if (!p0.IsEmptyElement)
						{
							// Convert.ToDateTime parses with the current culture, unlike the
							// XmlConvert calls in the range readers, so the same text can give
							// different results under different thread cultures.
							p0.Read(); string g = p0.Value; p1.lbwhw =
								Convert.ToDateTime(g);
						}
					}
					else if (p == "End")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read(); string h = p0.Value; p1.qhalk =
								Convert.ToDateTime(h);
						}
					}
					else if (p == "OriginalStart")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read(); string i = p0.Value; p1.gaefa =
								Convert.ToDateTime(i);
						}
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class quyna : wmkpm<skxde>
	{
		public static quyna pbluy(string p0)
		{
			quyna b = kyvmi.pzgoh<quyna>(p0); if (b == null)
			{
				b = new quyna(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public quyna(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Only Start is read, into dedev; all other nodes are left for the loop to step past.
		/// </summary>
		public override void acrsd(XmlReader p0, skxde p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					if (p == "Start")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read(); string g = p0.Value; p1.dedev =
								Convert.ToDateTime(g);
						}
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class tejmw : wmkpm<pgqoe>
	{
		/// <summary>
		/// Holds whichever lbvuo reader was fetched last; Standard and Daylight use the same class,
		/// told apart only by the element name given to bdvpg.
		/// </summary>
		private lbvuo sapfa;

		public static tejmw aklen(string p0)
		{
			tejmw b = kyvmi.pzgoh<tejmw>(p0); if (b == null)
			{
				b = new tejmw(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public tejmw(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// BaseOffset and TimeZoneName are read as strings, while Standard and Daylight are each
		/// parsed by an lbvuo reader into vfbyi and womfn.
		/// </summary>
		public override void acrsd(XmlReader p0, pgqoe p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName; if (p ==
						"BaseOffset")
					{
						if (!p0.IsEmptyElement)
						{
							// The offset is kept as raw text in cnzme; it is not parsed into a
							// time span here.
							p0.Read(); string g = p0.Value; p1.cnzme =
								g;
						}
					}
					else if (p == "Standard")
					{
						sapfa =
							lbvuo
								.bdvpg("Standard"); p1
								.vfbyi =
									sapfa
										.weocm(p0
											.ReadSubtree
												()); fwmup
													(p0,
														"Standard"
						);
					}
					else if (p == "Daylight")
					{
						sapfa =
							lbvuo
								.bdvpg("Daylight"); p1
								.womfn =
									sapfa
										.weocm(p0
											.ReadSubtree
												()); fwmup
													(p0,
														"Daylight"
						);
					}
					else if (p == "TimeZoneName")
					{
						// ReadContentAsString reads the content at the current node, and the
						// result goes into bxtnb unchanged.
						p1.bxtnb = p0.ReadContentAsString();
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class lbvuo : wmkpm<dyjyi>
	{
		/// <summary>
		/// Holds the sfait reader used for the last RelativeYearlyRecurrence element.
		/// </summary>
		private sfait vvefb;

		public static lbvuo bdvpg(string p0)
		{
			lbvuo b = kyvmi.pzgoh<lbvuo>(p0); if (b == null)
			{
				b = new lbvuo(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public lbvuo(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Offset is kept as text. RelativeYearlyRecurrence and AbsoluteDate both assign vukoo, one
		/// with a nested object and one with a DateTime, so when both appear the later one in
		/// document order wins.
		/// </summary>
		public override void acrsd(XmlReader p0, dyjyi p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName; if (p ==
						"Offset")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read(); string g = p0.Value; p1.zfgsb =
								g;
						}
					}
					else if (p == "RelativeYearlyRecurrence")
					{
						vvefb =
							sfait
								.lifsr("RelativeYearlyRecurrence"
					);
						p1.vukoo =
							vvefb
								.weocm(p0
									.ReadSubtree
										()); fwmup
											(p0,
												"RelativeYearlyRecurrence"
						);
					}
					else if (p == "AbsoluteDate")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read(); string g2 = p0.Value; p1.vukoo
								=
								Convert
									.ToDateTime(g2);
						}
					}
					else if (p == "Time")
					{
						if (!p0.IsEmptyElement)
						{
							// Time is parsed as a full DateTime with the current culture, so kostd
							// carries a date part as well as the time of day.
							p0.Read(); string g3 = p0.Value; p1.kostd
								=
								Convert
									.ToDateTime(g3);
						}
					}
					else if (p == "TimeZoneName")
					{
						p1.plpzx = p0.ReadContentAsString();
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class sxnrt : wmkpm<jdglr>
	{
		/// <summary>
		/// Reader for each Period child, fetched anew for every one.
		/// </summary>
		private zdoiq htsiu;
		/// <summary>
		/// Reader shared by the TransitionsGroup children and the single Transitions element.
		/// </summary>
		private feeaz hjzub;

		public static sxnrt gbljv(string p0)
		{
			sxnrt b = kyvmi.pzgoh<sxnrt>(p0); if (b == null)
			{
				b = new sxnrt(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public sxnrt(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Collects Periods and TransitionsGroups into arrays, reads one Transitions object, and
		/// stores Id and Name as strings.
		/// </summary>
		public override void acrsd(XmlReader p0, jdglr p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName; if (p ==
						"Periods")
					{
						// The inner loop is driven by biwiw over the subtree reader g, and each
						// Period child is parsed from its own nested subtree by a zdoiq reader.
						XmlReader
							g =
								p0
									.ReadSubtree
										(); List<adzfs> q =
											new
												List<adzfs>
									();

						while (biwiw(g))
						{
							if (p0.NodeType ==
								XmlNodeType
									.Element)
							{
								if (g.LocalName == "Period")
								{
									htsiu =
										zdoiq
											.onwaf("Period");
									q.Add(htsiu
										.weocm
											(g
												.ReadSubtree
													()));
									fwmup(p0,
										"Period");
								}
							}

							yvdwq(g);
						}

						// q is created fresh for each Periods element, so with no Period children
						// egprm becomes an empty array rather than null, and a second Periods
						// element would replace the first array.
						p1.egprm = q.ToArray();
					}
					else if (p == "TransitionsGroups")
					{
						// Same pattern as Periods: each TransitionsGroup child is parsed by a
						// feeaz reader from its own nested subtree.
						XmlReader
							k =
								p0
									.ReadSubtree
										(); List<sztjd> l =
											new
												List<sztjd>
									();

						while (biwiw(k))
						{
							if (p0.NodeType ==
								XmlNodeType
									.Element)
							{
								if (k.LocalName ==
									"TransitionsGroup")
								{
									hjzub =
										feeaz
											.nnlus("TransitionsGroup"
									);
									l.Add(hjzub
										.weocm
											(k
												.ReadSubtree
													()));
									fwmup(p0,
										"TransitionsGroup"
									);
								}
							}

							yvdwq(k);
						}

						// As with egprm, hezcz is a new array per TransitionsGroups element and is
						// empty, not null, when no group is found.
						p1.hezcz = l.ToArray();
					}
					else if (p == "Transitions")
					{
						// A single Transitions element is read by the same feeaz class that reads
						// each group, so it yields one sztjd for hpyer.
						hjzub =
							feeaz
								.nnlus("Transitions"); p1
								.hpyer =
									hjzub
										.weocm(p0
											.ReadSubtree
												()); fwmup
													(p0,
														"Transitions"
						);
					}
					else if (p == "Id")
					{
						p1.mmggq = p0.ReadContentAsString();
					}
					else if (p == "Name")
					{
						p1.sqbwz = p0.ReadContentAsString();
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class zdoiq : wmkpm<adzfs>
	{
		public static zdoiq onwaf(string p0)
		{
			zdoiq b = kyvmi.pzgoh<zdoiq>(p0); if (b == null)
			{
				b = new zdoiq(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public zdoiq(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Bias, Name and Id are all stored as strings; Bias is not converted to a number or time
		/// span.
		/// </summary>
		public override void acrsd(XmlReader p0, adzfs p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName; if (p == "Bias")
					{
						p1.telwv = p0.ReadContentAsString();
					}
					else if (p == "Name")
					{
						p1.onmjr = p0.ReadContentAsString();
					}
					else if (p == "Id")
					{
						p1.zsfqn = p0.ReadContentAsString();
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class feeaz : wmkpm<sztjd>
	{
		/// <summary>
		/// One reader field per transition kind, each replaced by its factory whenever that kind of
		/// element is read.
		/// </summary>
		private byzdl mgvoh;
		private gcfws kybom;
		private xvpda abnrf;
		private xnqwb tqgrs;

		public static feeaz nnlus(string p0)
		{
			feeaz b = kyvmi.pzgoh<feeaz>(p0); if (b == null)
			{
				b = new feeaz(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public feeaz(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Reads every transition child into a single list of rveck plus an Id string, then writes
		/// the list back to uwfzd in one step.
		/// </summary>
		public override void acrsd(XmlReader p0, sztjd p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			// The list is seeded with any transitions already in uwfzd, so new ones are appended
			// after them; copying into a new list leaves the old array untouched.
			List<rveck> p = p1.uwfzd == null ? new List<rveck>() : new
				List<rveck>(p1.uwfzd);

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string h = p0.LocalName;
					// Four element kinds each have their own reader, but every result is added to
					// the same List<rveck>, so each weocm result must be an rveck. Entries keep
					// document order.
					if (h == "AbsoluteDateTransition")
					{
						mgvoh =
							byzdl
								.hdhah("AbsoluteDateTransition"
					);
						p.Add(mgvoh.weocm(p0.ReadSubtree()));
						fwmup(p0,
							"AbsoluteDateTransition");
					}
					else if (h == "RecurringDayTransition")
					{
						kybom =
							gcfws
								.ixasm("RecurringDayTransition"
					);
						p.Add(kybom.weocm(p0.ReadSubtree()));
						fwmup(p0,
							"RecurringDayTransition"
						);
					}
					else if (h == "RecurringDateTransition")
					{
						abnrf =
							xvpda
								.budrz("RecurringDateTransition"
					);
						p.Add(abnrf.weocm(p0.ReadSubtree()));
						fwmup(p0,
							"RecurringDateTransition"
						);
					}
					else if (h == "Transition")
					{
						tqgrs =
							xnqwb
								.sygqy("Transition");
						p.Add(tqgrs.weocm(p0.ReadSubtree()));
						fwmup(p0, "Transition");
					}
					else if (h == "Id")
					{
						p1.zaqax = p0.ReadContentAsString();
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));

			// uwfzd is assigned only after the loop ends, so if parsing throws part way through,
			// the object keeps its earlier array.
			p1.uwfzd = p.ToArray();
		}
	}

	/// <summary>
	/// XmlSerializer class. The class is used to serialize/deserialize SOAP elements.
	/// </summary>
	internal class xnqwb : wmkpm<rveck>
	{
		/// <summary>
		/// Holds the uajdq reader used for the To element.
		/// </summary>
		private uajdq kctir;

		public static xnqwb sygqy(string p0)
		{
			xnqwb b = kyvmi.pzgoh<xnqwb>(p0); if (b == null)
			{
				b = new xnqwb(p0);
				kyvmi.dzxae(b);
			}

			return b;
		}

		public xnqwb(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// Only the To child is read, through a bounded subtree, into tprwh; any other child is
		/// passed over.
		/// </summary>
		public override void acrsd(XmlReader p0, rveck p1)
		{
			if (jxunj(p0))
			{
				yvdwq(p0);
			}

			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType ==
					XmlNodeType.Attribute)
				{
					string p = p0.LocalName;
					if (p == "To")
					{
						kctir = uajdq.fprts("To");
						p1.tprwh = kctir.weocm(p0.ReadSubtree());
						fwmup(p0, "To");
					}
				}

				if (yqwke)
				{
					yvdwq(p0);
				}
			} while (mnarx(p0));
		}
	}
}
