/*
 * Reads XML through an XmlReader into target objects, with one parser class for each element
 * shape, each deriving from EM<T> for its own target type. Every XC override runs the same loop:
 * WC decides whether JC runs first, then a do/while checks element and attribute nodes by
 * LocalName, calls JC when OC is set, and repeats while VC returns true. A matched name is handled
 * in one of three ways. It may be read in place. It may be handed as a subtree to a parser
 * obtained from that parser's static HC with the element name. Or it may be passed, with the same
 * reader and target, to an inner parser fetched in the constructor. These hand-offs chain, so one
 * element can be read by several nested XC loops over one shared reader.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange {
	//recurrence
	internal class SDN : EM<GVX> {
		/// <summary>
		/// Each of these fields holds the parser that HC last returned for its element name. It is
		/// reassigned every time that element is met and read only inside the same case, so none of
		/// them carries anything from one XC call to the next.
		/// </summary>
		private GS monthlyRegeneration;
		private PS weeklyRegeneration;
		private YS noEndRecurrence;
		private MS endDateRecurrence;
		private HS relativeMonthlyRecurrence;
		private RS weeklyRecurrence;
		private CS yearlyRegeneration;
		private VS relativeYearlyRecurrence;
		private LS absoluteMonthlyRecurrence;
		private ZS numberedRecurrence;
		private AS absoluteYearlyRecurrence;
		private KS dailyRecurrence;
		private ES dailyRegeneration;
		public SDN ( string name ) : base( name ) {}

		/// <summary>
		/// Asks BM.A for an SDN under the given name, and only when that returns null builds a new
		/// one and passes it to BM.V. Every HC in this file has this shape, so whether a call
		/// yields a new instance depends on what BM.A returns for that name.
		/// </summary>
		public static SDN HC ( string name ) {
			SDN item = BM.A< SDN >( name );
			if( item == null ) {
				item = new SDN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, GVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				// Only element and attribute nodes are dispatched; text, whitespace and end tags
				// go straight to the OC/JC step and the VC test.
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					switch ( oXmlR.LocalName ) {
						case "MonthlyRegeneration":
							monthlyRegeneration = GS.HC( "MonthlyRegeneration" );
							// ReadSubtree gives the sub-parser a reader limited to this element
							// and its descendants. Reading through it also moves the outer reader,
							// because both share one underlying position.
							target.D = monthlyRegeneration.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "MonthlyRegeneration" ); // skip elements
                            break;
						case "WeeklyRegeneration":
							weeklyRegeneration = PS.HC( "WeeklyRegeneration" );
							target.D = weeklyRegeneration.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "WeeklyRegeneration" ); // skip elements
                            break;
						case "YearlyRegeneration":
							yearlyRegeneration = CS.HC( "YearlyRegeneration" );
							target.D = yearlyRegeneration.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "YearlyRegeneration" ); // skip elements
                            break;
						case "RelativeMonthlyRecurrence":
							relativeMonthlyRecurrence = HS.HC( "RelativeMonthlyRecurrence" );
							target.D = relativeMonthlyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "RelativeMonthlyRecurrence" ); // skip elements
                            break;
						case "RelativeYearlyRecurrence":
							relativeYearlyRecurrence = VS.HC( "RelativeYearlyRecurrence" );
							target.D = relativeYearlyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "RelativeYearlyRecurrence" ); // skip elements
                            break;
						case "WeeklyRecurrence":
							weeklyRecurrence = RS.HC( "WeeklyRecurrence" );
							target.D = weeklyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "WeeklyRecurrence" ); // skip elements
                            break;
						case "AbsoluteMonthlyRecurrence":
							absoluteMonthlyRecurrence = LS.HC( "AbsoluteMonthlyRecurrence" );
							target.D = absoluteMonthlyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "AbsoluteMonthlyRecurrence" ); // skip elements
                            break;
						case "AbsoluteYearlyRecurrence":
							absoluteYearlyRecurrence = AS.HC( "AbsoluteYearlyRecurrence" );
							target.D = absoluteYearlyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "AbsoluteYearlyRecurrence" ); // skip elements
                            break;
						case "DailyRecurrence":
							dailyRecurrence = KS.HC( "DailyRecurrence" );
							target.D = dailyRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "DailyRecurrence" ); // skip elements
                            break;
						case "DailyRegeneration":
							dailyRegeneration = ES.HC( "DailyRegeneration" );
							target.D = dailyRegeneration.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "DailyRegeneration" ); // skip elements
                            break;
						// Range elements write target.N and leave target.D alone, so one element
						// can keep both a pattern and a range; for example, WeeklyRecurrence
						// followed by NumberedRecurrence leaves D from RS and N from ZS.
						case "NoEndRecurrence":
							noEndRecurrence = YS.HC ( "NoEndRecurrence" );
							target.N = noEndRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "NoEndRecurrence" ); // skip elements
                            break;
						case "EndDateRecurrence":
							endDateRecurrence = MS.HC( "EndDateRecurrence" );
							target.N = endDateRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "EndDateRecurrence" ); // skip elements
                            break;
						case "NumberedRecurrence":
							numberedRecurrence = ZS.HC( "NumberedRecurrence" );
							target.N = numberedRecurrence.XC( oXmlR.ReadSubtree() );
							LC( oXmlR, "NumberedRecurrence" ); // skip elements
                            break;
						// Unknown child names are ignored here, but the OC/JC step below still
						// runs for them.
						default:
							break;
					}
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	//extended property
	internal class DNN : EM<PVX> {
		public DNN( string name ) : base( name ) {}

		public static DNN HC( string name ) {
			DNN item = BM.A<DNN>( name );
			if( item == null ) {
				item = new DNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, PVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					switch ( oXmlR.LocalName ) {
						case "HeaderName":
							target.D = oXmlR.ReadContentAsString();
							break;
						default:
							break;
					}
				}
				// This check runs on every node the loop visits, not only after a match, so when
				// several text nodes are visited the last one's Value stays in target.N; a visited
				// text node "abc" leaves N equal to "abc".
				if( oXmlR.NodeType == XmlNodeType.Text ) { target.N = oXmlR.Value; }

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills an EVX by passing every element or attribute node, with the same reader and target, to
	/// a UI parser; it sets no field of the target itself.
	/// </summary>
	internal class NNN : EM<EVX> {
        /// <summary>
        /// Obtained once in the constructor through UI.HC with a null name, and reused for every
        /// node this parser hands on.
        /// </summary>
        UI innerParser;

		public NNN( string name ) : base ( name ) {
            innerParser = UI.HC( null );
        }

		public static NNN HC( string name ) {
			NNN item = BM.A<NNN>( name );
			if( item == null ) {
				item = new NNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, EVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    // The inner XC runs its own WC, loop and VC sequence on the shared reader, so
                    // on return the reader may stand past the current element; the outer OC/JC
                    // step and VC test carry on from wherever it stopped.
                    innerParser.XC ( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills an FVX by handing each element or attribute to NNN, which passes it on to UI; FVX must
	/// convert implicitly to EVX for the target to be passed through.
	/// </summary>
	internal class TNN : EM<FVX> {
        NNN innerParser;

		/// <summary>
		/// Building a TNN can, through NNN.HC, also build an NNN and through that a UI, so
		/// construction runs down the delegation chain.
		/// </summary>
		public TNN( string name ) : base( name ) {
            innerParser = NNN.HC( null );
        }

		public static TNN HC( string name ) {
			TNN item = BM.A<TNN>( name );
			if( item == null ) {
				item = new TNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, FVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Same delegation as TNN but for an MVX target; both hold whatever NNN.HC(null) returns.
	/// </summary>
	internal class XNN : EM<MVX> {
        NNN innerParser;

		public XNN( string name ) : base( name ) {
            innerParser = NNN.HC( null );
        }

		public static XNN HC( string name ) {
			XNN item = BM.A<XNN>( name );
			if( item == null ) {
				item = new XNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, MVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills a ZVX by passing every element or attribute straight to UI; it handles no names of its
	/// own.
	/// </summary>
	internal class ONN : EM<ZVX> {
        UI innerParser;

		public ONN( string name ) : base( name ) {
            innerParser = UI.HC( null );
        }

		public static ONN HC( string name ) {
			ONN item = BM.A<ONN>( name );
			if( item == null ) {
				item = new ONN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, ZVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills a YVX by passing every element or attribute to UI; it is the innermost step under JNN.
	/// </summary>
	internal class WNN : EM<YVX> {
        UI innerParser;

		public WNN( string name ) : base( name ) {
            innerParser = UI.HC( null );
        }

		public static WNN HC( string name ) {
			WNN item = BM.A<WNN>( name );
			if( item == null ) {
				item = new WNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, YVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills a QVX. A NewBodyContent child is read on its own and stored in target.VR. Every other
	/// element or attribute goes to WNN and from there to UI.
	/// </summary>
	internal class JNN : EM<QVX> {
        WNN innerParser;
        /// <summary>
        /// Reassigned from YI.HC each time a NewBodyContent element is met, and null until the
        /// first one.
        /// </summary>
        YI newBodyParser;

		public JNN( string name ) : base( name ) {
            innerParser = WNN.HC( null );
        }

		public static JNN HC( string name ) {
			JNN item = BM.A<JNN>( name );
			if( item == null ) {
				item = new JNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, QVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    switch ( name ) {
                        case "NewBodyContent":
                            newBodyParser = YI.HC( "NewBodyContent" );
                            // The YI result replaces any earlier target.VR, so only the last
                            // NewBodyContent child is kept.
                            target.VR = newBodyParser.XC ( oXmlR.ReadSubtree() );
                            LC( oXmlR, "NewBodyContent" ); // skip elements
                            break;
                        default:
                            // Names not listed above land here instead of being ignored, so WNN,
                            // and through it UI, sees them.
                            innerParser.XC ( oXmlR, target );
                            break;
                    }
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills an IVX through JNN, so IVX must convert to QVX, and a NewBodyContent child inside it
	/// also ends up in VR.
	/// </summary>
	internal class LNN : EM<IVX> {
        JNN innerParser;

		public LNN( string name ) : base( name ) {
            innerParser = JNN.HC( null );
        }

		public static LNN HC( string name ) {
			LNN item = BM.A<LNN>( name );
			if( item == null ) {
				item = new LNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, IVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Same shape as LNN for an SVX target; every element or attribute goes to JNN.
	/// </summary>
	internal class ANN : EM<SVX> {
        JNN innerParser;

		public ANN( string name ) : base( name ) {
            innerParser = JNN.HC( null );
        }

		public static ANN HC( string name ) {
			ANN item = BM.A<ANN>( name );
			if( item == null ) {
				item = new ANN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, SVX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Same shape as LNN for a DKX target, with JNN doing all the reading.
	/// </summary>
	internal class VNN : EM<DKX> {
        JNN innerParser;

		public VNN( string name ) : base( name ) {
            innerParser = JNN.HC( null );
        }

		public static VNN HC( string name ) {
			VNN item = BM.A<VNN>( name );
			if( item == null ) {
				item = new VNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, DKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Same shape as LNN for an NKX target, with JNN doing all the reading.
	/// </summary>
	internal class KNN : EM<NKX> {
        JNN innerParser;

		public KNN( string name ) : base( name ) {
            innerParser = JNN.HC( null );
        }

		public static KNN HC( string name ) {
			KNN item = BM.A<KNN>( name );
			if( item == null ) {
				item = new KNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, NKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Passes each element or attribute of a TKX element to a CI parser, which does all the
	/// reading.
	/// </summary>
	internal class RNN : EM<TKX> {
        CI innerParser;

		public RNN( string name ) : base( name ) {
            innerParser = CI.HC( null );
        }

		public static RNN HC( string name ) {
			RNN item = BM.A<RNN>( name );
			if( item == null ) {
				item = new RNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, TKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Passes each element or attribute of an XKX element to UI; it is the inner step under UNN.
	/// </summary>
	internal class HNN : EM<XKX> {
        UI innerParser;

		public HNN( string name ) : base( name ) {
            innerParser = UI.HC( null );
        }

		public static HNN HC( string name ) {
			HNN item = BM.A<HNN>( name );
			if( item == null ) {
				item = new HNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, XKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Mirrors JNN for an OKX target: NewBodyContent goes to YI and target.VR, and everything else
	/// goes to HNN and then to UI.
	/// </summary>
	internal class UNN : EM<OKX> {
        HNN innerParser;
        YI newBodyParser;

		public UNN( string name ) : base( name ) {
            innerParser = HNN.HC( null );
        }

		public static UNN HC( string name ) {
			UNN item = BM.A<UNN>( name );
			if( item == null ) {
				item = new UNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, OKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    switch ( name ) {
                        case "NewBodyContent":
                            newBodyParser = YI.HC( "NewBodyContent" );
                            // As in JNN, a later NewBodyContent overwrites target.VR.
                            target.VR = newBodyParser.XC( oXmlR.ReadSubtree() );
                            LC( oXmlR, "NewBodyContent" ); // skip elements
                            break;
                        default:
                            innerParser.XC( oXmlR, target );
                            break;
                    }
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Passes each element or attribute of a WKX element to UI without handling any name itself.
	/// </summary>
	internal class BNN : EM<WKX> {
        UI innerParser;

		public BNN( string name ) : base( name ) {
            innerParser = UI.HC( null );
        }

		public static BNN HC( string name ) {
			BNN item = BM.A<BNN>( name );
			if( item == null ) {
				item = new BNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, WKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Passes each element or attribute of a JKX element to UI without handling any name itself.
	/// </summary>
	internal class CNN : EM<JKX> {
        UI innerParser;

		public CNN( string name ) : base( name ) {
            innerParser = UI.HC( null );
        }

		public static CNN HC( string name ) {
			CNN item = BM.A<CNN>( name );
			if( item == null ) {
				item = new CNN( name );
                BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, JKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
                    innerParser.XC( oXmlR, target );
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Passes each element or attribute of an LKX element to CI, as RNN does for TKX.
	/// </summary>
	internal class GNN : EM<LKX> {
        CI innerParser;

		public GNN( string name ) : base( name ) {
            innerParser = CI.HC( null );
        }

		public static GNN HC( string name ) {
			GNN item = BM.A<GNN>( name );
			if( item == null ) {
				item = new GNN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, LKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					string name = oXmlR.LocalName;
					// The switch has only a default branch, so every name reaches CI; a case added
					// above default would take that name away from CI.
					switch ( name ) {
                        default:
                            innerParser.XC( oXmlR, target );
                            break;
                        }
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	/// <summary>
	/// Fills an AKX from seven children that each hold a boolean text. Six of them set one field
	/// each, and ViewPrivateItems also sets target.V to record that it was present.
	/// </summary>
	internal class PNN : EM<AKX> {
		public PNN( string name ) : base( name ) {}

		public static PNN HC( string name ) {
			PNN item = BM.A<PNN>( name );
			if( item == null ) {
				item = new PNN( name );
                BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, AKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					switch ( oXmlR.LocalName ) {
                        case "CreateAssociated":
                            // An empty element such as <CreateAssociated/> has no text child, so
                            // Read would land on the next node; breaking first leaves target.D
                            // unchanged.
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string createAssoc = oXmlR.Value;
                            // For <CreateAssociated>true</CreateAssociated>, Read moves onto the
                            // text "true" and D becomes true. Convert.ToBoolean accepts only true
                            // or false in any case, with surrounding spaces allowed, and throws
                            // FormatException for the XML forms 1 and 0.
                            target.D = Convert.ToBoolean( createAssoc );
							break;
						case "CreateContents":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string createCont = oXmlR.Value;
							target.N = Convert.ToBoolean( createCont );
							break;
						case "CreateHierarchy":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string createHier = oXmlR.Value;
							target.T = Convert.ToBoolean( createHier );
							break;
						case "Delete":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string del = oXmlR.Value;
							target.O = Convert.ToBoolean( del );
							break;
						case "Modify":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string mod = oXmlR.Value;
							target.J = Convert.ToBoolean( mod );
							break;
						case "Read":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string read = oXmlR.Value;
							target.L = Convert.ToBoolean( read );
							break;
                        // Only this case has a presence flag. For the other six, an absent or
                        // empty element leaves the field untouched, and the target keeps no record
                        // of whether it was seen.
                        case "ViewPrivateItems":
                            if ( !oXmlR.IsEmptyElement ) { 
                                oXmlR.Read();
                                string viewPriv = oXmlR.Value;
                                target.A = Convert.ToBoolean( viewPriv );
                                target.V = true;
                            }
							break;
						default:
							break;
					}
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

	// flagged
	internal class ENN : EM<VKX> {
		public ENN( string name ) : base( name ) {}

		public static ENN HC( string name ) {
			ENN item = BM.A<ENN>( name );
			if( item == null ) {
				item = new ENN( name );
				BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR, VKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
					switch ( oXmlR.LocalName ) {
						case "FlagStatus":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string flagStat = oXmlR.Value;
                            // GZN.D receives the raw text; nothing here checks it first.
                            target.D = GZN.D( flagStat );
                            break;
                        case "StartDate":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string startDate = oXmlR.Value;
                            // XmlConvert.ToDateTime parses with the xs:dateTime rules and throws on
                            // text it cannot read. In that case the presence flag on the next line
                            // is never set.
                            target.N = XmlConvert.ToDateTime( startDate,
                                XmlDateTimeSerializationMode.RoundtripKind );
                            target.T = true;
                            break;
                        case "DueDate":
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string dueDate = oXmlR.Value;
                            // DueDate follows the StartDate steps, writing target.O and then
                            // target.J. RoundtripKind keeps the zone of the text: a trailing Z
                            // gives a Utc value, no zone gives Unspecified, and an offset is
                            // converted to local time.
                            target.O = XmlConvert.ToDateTime( dueDate,
                                XmlDateTimeSerializationMode.RoundtripKind );
                            target.J = true;
                            break;
                        case "CompleteDate":
                            // Written as a positive test instead of an early break, with the same
                            // effect: an empty CompleteDate leaves target.L and target.A
                            // untouched.
                            if ( !oXmlR.IsEmptyElement ) { 
                                oXmlR.Read();
                                string compDate = oXmlR.Value;
                                target.L = XmlConvert.ToDateTime( compDate,
                                    XmlDateTimeSerializationMode.RoundtripKind );
                                target.A = true;
                            }
                            break;
						default:
							break;
					}
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
	}

    /// <summary>
    /// Fills a KKX from up to seven wrapper elements, each holding a list of one entity kind. Each
    /// wrapper becomes an array in one target field: Addresses in D, MeetingSuggestions in N,
    /// TaskSuggestions in T, EmailAddresses in O, Contacts in J, Urls in L and PhoneNumbers in A.
    /// </summary>
    internal class FNN : EM<KKX> {
        /// <summary>
        /// Each of these holds the parser from the latest HC call for its entity name; it is
        /// overwritten for every entity and read only within the same case.
        /// </summary>
        ZNN addressParser;
        NTN meetingSuggestionParser;
        YNN taskSuggestionParser;
        XTN emailAddressParser;
        SNN contactParser;
        TTN urlParser;
        INN phoneParser;

        public FNN ( string name ) : base( name ) {}

        public static FNN HC ( string name ) {
			FNN item = BM.A<FNN>( name );
			if( item == null ) {
				item = new FNN( name );
                BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR , KKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    switch ( oXmlR.LocalName ) {
                        case ( "Addresses" ) :
                        {
                            // The wrapper is read through its own subtree reader; AC decides how
                            // long the loop over it continues, and JC is applied to it after each
                            // node.
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            // A new list is made for each wrapper, so a repeated Addresses element
                            // replaces target.D instead of adding to it.
                            List<HKX> kolekciaAddr = new List<HKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        // Only AddressEntity children are parsed; other names
                                        // inside the wrapper are passed over and nothing is added
                                        // for them.
                                        case ( "AddressEntity" ) :
                                        addressParser = ZNN.HC ( "AddressEntity" );
                                        // Each entity gets a nested subtree reader, so its parser
                                        // sees only that one entity; the returned HKX is appended
                                        // in document order.
                                        kolekciaAddr.Add( addressParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "AddressEntity" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            // ToArray returns an empty array rather than null when no
                            // AddressEntity was added, so target.D is then a zero-length array.
                            target.D = kolekciaAddr.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with MeetingSuggestion children read by NTN and
                        // the array stored in target.N.
                        case ( "MeetingSuggestions" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<EKX> kolekciaMSgg = new List<EKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "MeetingSuggestion" ) :
                                        meetingSuggestionParser = NTN.HC ( "MeetingSuggestion" );
                                        kolekciaMSgg.Add( meetingSuggestionParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "MeetingSuggestion" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.N = kolekciaMSgg.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with TaskSuggestion children read by YNN and
                        // the array stored in target.T.
                        case ( "TaskSuggestions" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<UKX> kolekciaTSgg = new List<UKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "TaskSuggestion" ) :
                                        taskSuggestionParser = YNN.HC ( "TaskSuggestion" );
                                        kolekciaTSgg.Add( taskSuggestionParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "TaskSuggestion" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.T = kolekciaTSgg.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with EmailAddressEntity children read by XTN
                        // and the array stored in target.O.
                        case ( "EmailAddresses" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<MKX> kolekciaEmlAdd = new List<MKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "EmailAddressEntity" ) :
                                        emailAddressParser = XTN.HC ( "EmailAddressEntity" );
                                        kolekciaEmlAdd.Add( emailAddressParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "EmailAddressEntity" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.O = kolekciaEmlAdd.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with Contact children read by SNN and the array
                        // stored in target.J.
                        case ( "Contacts" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<GKX> kolekciaCont = new List<GKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "Contact" ) :
                                        contactParser = SNN.HC ( "Contact" );
                                        kolekciaCont.Add( contactParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "Contact" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.J = kolekciaCont.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with UrlEntity children read by TTN and the
                        // array stored in target.L.
                        case ( "Urls" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<FKX> kolekciaURls = new List<FKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "UrlEntity" ) :
                                        urlParser = TTN.HC ( "UrlEntity" );
                                        kolekciaURls.Add( urlParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "UrlEntity" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.L = kolekciaURls.ToArray();
                        }
                        break;
                        // Same steps as Addresses, with Phone children read by INN and the array
                        // stored in target.A.
                        case ( "PhoneNumbers" ) :
                        {
                            XmlReader afserReader = oXmlR.ReadSubtree();
                            List<CKX> kolekciaPhones = new List<CKX>();
                            while ( AC( afserReader ) ) {
                                if ( oXmlR.NodeType == XmlNodeType.Element ) {
                                    switch ( afserReader.LocalName ) {
                                        case ( "Phone" ) :
                                        phoneParser = INN.HC ( "Phone" );
                                        kolekciaPhones.Add( phoneParser.XC ( afserReader.ReadSubtree () ) );
                                        LC ( oXmlR, "Phone" );
                                    break;
                                    }
                                }
                                JC( afserReader );
                            }
                            target.A = kolekciaPhones.ToArray();
                        }
                        break;
                        // Any other child of the KKX element is ignored, and its field keeps
                        // whatever it held before.
                        default:
                        break;
                    }
				}

				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
        }
    }

    /// <summary>
    /// Adds Position values to target.D instead of replacing it. The existing array is copied into
    /// a list, each Position child adds one entry, and the longer array is written back once the
    /// loop ends.
    /// </summary>
    internal class MNN : EM < RKX > {

        public MNN ( string name ) : base( name ) {}

        public static MNN HC( string name ) {
			MNN item = BM.A<MNN>( name );
			if( item == null ) {
				item = new MNN( name );
                BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR , RKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag
            List<EmailPositionType> pozicie;

            // A null target.D starts an empty list; otherwise the current entries come first. If D
            // holds 2 entries and one Position child is met, the result has 3, with the new one
            // last, and duplicates are kept.
            if ( target.D == null ) {
                pozicie = new List<EmailPositionType>();
            } else {
                pozicie = new List<EmailPositionType>(target.D);
            }

			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    switch ( oXmlR.LocalName ) {
                        case "Position" :
                        {
                            // Read moves onto the Position's text, and its Value is passed to
                            // PZN.D, with the result appended.
                            oXmlR.Read();
                            string pos = oXmlR.Value;
                            pozicie.Add( PZN.D( pos ) );
                        }
                        break;
                        default:
                        break;
                    }
				}
				
				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag



            // The array is rebuilt only after VC ends the loop, so if PZN.D or the reader throws
            // partway, target.D keeps its earlier contents.
            target.D = pozicie.ToArray();
        }
    }

    /// <summary>
    /// Fills an HKX. An Address child sets target.N to its text. Every other element or attribute
    /// goes to MNN with the same target, so positions build up in target.D.
    /// </summary>
    internal class ZNN : EM < HKX > {
        MNN positionParser;

        public ZNN ( string name ) : base( name ) {
            // Fetched once through MNN.HC with a null name and reused for every delegated node.
            positionParser = MNN.HC( null );
        }

        public static ZNN HC( string name ) {
			ZNN item = BM.A<ZNN>( name );
			if( item == null ) {
				item = new ZNN( name );
                BM.V( (IEN)item );
			}
			return item;
		}

		public override void XC( XmlReader oXmlR , HKX target ) {
			if ( WC ( oXmlR ) ) JC( oXmlR ); // ReadStartTag


			do {
				if ( oXmlR.NodeType == XmlNodeType.Element || oXmlR.NodeType == XmlNodeType.Attribute ) {
                    switch ( oXmlR.LocalName ) {
                        case "Address" :
                        {
                            // An empty <Address/> has no text to read, so target.N keeps whatever
                            // it held before.
                            if ( oXmlR.IsEmptyElement ) break;
                            oXmlR.Read();
                            string adr = oXmlR.Value;
                            target.N = adr;
                        }
                        break;
                        default:
                        // MNN copies and extends target.D on each call, so several delegated calls
                        // for one HKX add up instead of overwriting; two calls that each meet one
                        // Position leave two new entries.
                        positionParser.XC( oXmlR, target );
                        break;
                    }
				}
				
				if ( OC ) JC( oXmlR ); // skip elements
			} while ( VC( oXmlR ) ); // ReadEndTag
		}
    }
}
