/*
 * Defines thirty-three XML parser classes. Each is a guqez bound to its own context type, and all
 * share one shape. A static factory returns the instance that mkldy holds for a prefix, or builds
 * and registers one. The fuliz method then walks an XmlReader and hands each element or attribute
 * node it stops on to a contentParser obtained from mbnmx.wbdbz(null). Before the walk, uxezc runs
 * once if fxomp accepts the reader; after each node it runs again whenever siqsa is set, and the
 * walk goes on while llvge returns true.
 */
using System;
using System.Xml;

namespace ipksn {
	/// <summary>
	/// Parser for the oenrp context. The prefix goes to the guqez base and is also the key the
	/// factory uses to find the instance in mkldy.
	/// </summary>
	internal class rhacy : guqez<oenrp> {
		/// <summary>
		/// Created once in the constructor and reused by every fuliz call on this instance, so all
		/// nodes it forwards go to the same mbnmx object.
		/// </summary>
		private mbnmx contentParser;
		/// <summary>
		/// Get-or-create lookup: returns whatever mkldy.evmai yields for the prefix, and builds a
		/// parser only when that is null.
		/// </summary>
		public static rhacy jckci(string prefix) {
			rhacy result = mkldy.evmai<rhacy>(prefix);
			// A null from evmai means nothing is registered under this prefix yet; this is the
			// only path that constructs a new rhacy.
			if (result==null) {
				result = new rhacy(prefix);
				// Registering right after construction lets a later jckci call with the same
				// prefix get this instance from evmai instead of building another.
				mkldy.xsqqj(result);
			}
			return result;
		}

		/// <summary>
		/// Passes the prefix to guqez, then obtains contentParser so it is set before any fuliz
		/// call can need it.
		/// </summary>
		public rhacy(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Walks the reader from its current position and forwards matching nodes with the caller's
		/// context. The reader is shared with contentParser, so the position that call leaves is
		/// where the loop continues.
		/// </summary>
		public override void fuliz(XmlReader reader, oenrp context) {
			// Checked once, before any node is examined; when fxomp is false the loop starts on
			// the reader's current node unchanged.
			if (fxomp(reader)) uxezc(reader);
			// A do-while, so the current node is handled before llvge is first called. Even if
			// llvge returns false at once, exactly one node is examined.
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					// Attribute and Element share this body. Any other node type, such as text,
					// comments or end tags, leaves the switch with no action and the loop just
					// moves on.
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						// The context object is passed through untouched; only contentParser reads
						// or fills it here.
						contentParser.fuliz(reader, context);
						break;
					}
				}
				// Tested after every node, including skipped types, so uxezc can run several times
				// within one fuliz call, not only at the start.
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Same pattern for the bjodx context. uuxma returns the mkldy entry for the prefix, or
	/// constructs an eztmk and registers it with xsqqj.
	/// </summary>
	internal class eztmk : guqez<bjodx> {
		private mbnmx contentParser;
		public static eztmk uuxma(string prefix) {
			eztmk result = mkldy.evmai<eztmk>(prefix);
			if (result==null) {
				result = new eztmk(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public eztmk(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Element and attribute nodes are passed with the bjodx context to contentParser; other
		/// node types are passed over until llvge returns false.
		/// </summary>
		public override void fuliz(XmlReader reader, bjodx context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the dkoul context; paacd is its get-or-create factory, keyed by the prefix string
	/// through mkldy.
	/// </summary>
	internal class xxhfy : guqez<dkoul> {
		private mbnmx contentParser;
		public static xxhfy paacd(string prefix) {
			xxhfy result = mkldy.evmai<xxhfy>(prefix);
			if (result==null) {
				result = new xxhfy(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public xxhfy(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same walk: uxezc may run before the first node and after any node where siqsa holds.
		/// </summary>
		public override void fuliz(XmlReader reader, dkoul context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the aawux context. roirw builds a btcpa only when evmai finds none for the
	/// prefix.
	/// </summary>
	internal class btcpa : guqez<aawux> {
		private mbnmx contentParser;
		public static btcpa roirw(string prefix) {
			btcpa result = mkldy.evmai<btcpa>(prefix);
			if (result==null) {
				result = new btcpa(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public btcpa(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Forwards each element or attribute node with the aawux context; the loop body runs at
		/// least once.
		/// </summary>
		public override void fuliz(XmlReader reader, aawux context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the tnrfd context, obtained through ftkgb. A new pbqks is registered so the next
	/// lookup by the same prefix can find it.
	/// </summary>
	internal class pbqks : guqez<tnrfd> {
		private mbnmx contentParser;
		public static pbqks ftkgb(string prefix) {
			pbqks result = mkldy.evmai<pbqks>(prefix);
			if (result==null) {
				result = new pbqks(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public pbqks(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// The contentParser it uses is the one made in the constructor, shared by every call on
		/// this instance.
		/// </summary>
		public override void fuliz(XmlReader reader, tnrfd context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the leoas context; toytr returns the registered dztsi for a prefix or creates and
	/// registers one.
	/// </summary>
	internal class dztsi : guqez<leoas> {
		private mbnmx contentParser;
		public static dztsi toytr(string prefix) {
			dztsi result = mkldy.evmai<dztsi>(prefix);
			if (result==null) {
				result = new dztsi(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public dztsi(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Node types other than Element and Attribute reach no handler here and only advance the
		/// loop.
		/// </summary>
		public override void fuliz(XmlReader reader, leoas context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the fphcc context, reached through pjbom with the same null-check-then-register
	/// sequence.
	/// </summary>
	internal class jodtn : guqez<fphcc> {
		private mbnmx contentParser;
		public static jodtn pjbom(string prefix) {
			jodtn result = mkldy.evmai<jodtn>(prefix);
			if (result==null) {
				result = new jodtn(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public jodtn(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// The fxomp check happens once per call, before the do-while starts.
		/// </summary>
		public override void fuliz(XmlReader reader, fphcc context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the mpjlv context; zwzuu is the get-or-create entry point keyed by prefix.
	/// </summary>
	internal class bhndj : guqez<mpjlv> {
		private mbnmx contentParser;
		public static bhndj zwzuu(string prefix) {
			bhndj result = mkldy.evmai<bhndj>(prefix);
			if (result==null) {
				result = new bhndj(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public bhndj(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Passes element and attribute nodes with the mpjlv context to contentParser, then tests
		/// siqsa and llvge.
		/// </summary>
		public override void fuliz(XmlReader reader, mpjlv context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the jqeso context. xhlwm registers a newly built jzsgu in mkldy before returning
	/// it.
	/// </summary>
	internal class jzsgu : guqez<jqeso> {
		private mbnmx contentParser;
		public static jzsgu xhlwm(string prefix) {
			jzsgu result = mkldy.evmai<jzsgu>(prefix);
			if (result==null) {
				result = new jzsgu(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public jzsgu(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// The reader is shared with contentParser, so whatever it consumes is not seen again by
		/// this loop.
		/// </summary>
		public override void fuliz(XmlReader reader, jqeso context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the qiflg context; uuzhh returns the instance held for the prefix or makes one.
	/// </summary>
	internal class bqbty : guqez<qiflg> {
		private mbnmx contentParser;
		public static bqbty uuzhh(string prefix) {
			bqbty result = mkldy.evmai<bqbty>(prefix);
			if (result==null) {
				result = new bqbty(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public bqbty(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same per-node sequence: dispatch by NodeType, optional uxezc, then the llvge test.
		/// </summary>
		public override void fuliz(XmlReader reader, qiflg context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the jgdre context, created by fcztt only when evmai returns null.
	/// </summary>
	internal class xsfjb : guqez<jgdre> {
		private mbnmx contentParser;
		public static xsfjb fcztt(string prefix) {
			xsfjb result = mkldy.evmai<xsfjb>(prefix);
			if (result==null) {
				result = new xsfjb(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public xsfjb(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// At least one node is examined per call because the loop condition is tested at the end.
		/// </summary>
		public override void fuliz(XmlReader reader, jgdre context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the aiqui context; pdyzi is its factory, registering new instances through xsqqj.
	/// </summary>
	internal class ctzas : guqez<aiqui> {
		private mbnmx contentParser;
		public static ctzas pdyzi(string prefix) {
			ctzas result = mkldy.evmai<ctzas>(prefix);
			if (result==null) {
				result = new ctzas(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public ctzas(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with the aiqui context; all other nodes are passed
		/// over.
		/// </summary>
		public override void fuliz(XmlReader reader, aiqui context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the gogou context, looked up or built by yikhb under the given prefix.
	/// </summary>
	internal class kbzfd : guqez<gogou> {
		private mbnmx contentParser;
		public static kbzfd yikhb(string prefix) {
			kbzfd result = mkldy.evmai<kbzfd>(prefix);
			if (result==null) {
				result = new kbzfd(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public kbzfd(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// uxezc can run before the loop when fxomp holds and again after any node where siqsa
		/// holds.
		/// </summary>
		public override void fuliz(XmlReader reader, gogou context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the ugqvm context. lrvxi returns the mkldy entry or a newly registered nxhfq.
	/// </summary>
	internal class nxhfq : guqez<ugqvm> {
		private mbnmx contentParser;
		public static nxhfq lrvxi(string prefix) {
			nxhfq result = mkldy.evmai<nxhfq>(prefix);
			if (result==null) {
				result = new nxhfq(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public nxhfq(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same walk as the other parsers here, with the ugqvm context handed to contentParser.
		/// </summary>
		public override void fuliz(XmlReader reader, ugqvm context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the klarw context; cfmbp builds and registers a vivuf when none exists for the
	/// prefix.
	/// </summary>
	internal class vivuf : guqez<klarw> {
		private mbnmx contentParser;
		public static vivuf cfmbp(string prefix) {
			vivuf result = mkldy.evmai<vivuf>(prefix);
			if (result==null) {
				result = new vivuf(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public vivuf(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Only Element and Attribute node types reach contentParser in this loop.
		/// </summary>
		public override void fuliz(XmlReader reader, klarw context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the jhwxz context, obtained through qlwgf's lookup-then-create sequence.
	/// </summary>
	internal class fnfjx : guqez<jhwxz> {
		private mbnmx contentParser;
		public static fnfjx qlwgf(string prefix) {
			fnfjx result = mkldy.evmai<fnfjx>(prefix);
			if (result==null) {
				result = new fnfjx(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public fnfjx(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// The loop ends only when llvge returns false; siqsa is checked first on every pass.
		/// </summary>
		public override void fuliz(XmlReader reader, jhwxz context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the pvpyu context; xqfzr returns the instance registered for the prefix or makes
	/// one.
	/// </summary>
	internal class awohz : guqez<pvpyu> {
		private mbnmx contentParser;
		public static awohz xqfzr(string prefix) {
			awohz result = mkldy.evmai<awohz>(prefix);
			if (result==null) {
				result = new awohz(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public awohz(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with the pvpyu context to the shared contentParser.
		/// </summary>
		public override void fuliz(XmlReader reader, pvpyu context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the sdtuc context. xnwhb constructs an hgygr only when evmai finds nothing.
	/// </summary>
	internal class hgygr : guqez<sdtuc> {
		private mbnmx contentParser;
		public static hgygr xnwhb(string prefix) {
			hgygr result = mkldy.evmai<hgygr>(prefix);
			if (result==null) {
				result = new hgygr(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public hgygr(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// One node is handled per pass; uxezc may run between passes when siqsa is set.
		/// </summary>
		public override void fuliz(XmlReader reader, sdtuc context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the hiqjm context; dgqqx is its get-or-create factory through mkldy.
	/// </summary>
	internal class rklww : guqez<hiqjm> {
		private mbnmx contentParser;
		public static rklww dgqqx(string prefix) {
			rklww result = mkldy.evmai<rklww>(prefix);
			if (result==null) {
				result = new rklww(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public rklww(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Element and attribute nodes go to contentParser with the hiqjm context; others are
		/// passed over.
		/// </summary>
		public override void fuliz(XmlReader reader, hiqjm context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the ytdgi context, returned by dxglc from mkldy or freshly built and registered.
	/// </summary>
	internal class hemqn : guqez<ytdgi> {
		private mbnmx contentParser;
		public static hemqn dxglc(string prefix) {
			hemqn result = mkldy.evmai<hemqn>(prefix);
			if (result==null) {
				result = new hemqn(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public hemqn(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// The do-while runs the body once before llvge is first consulted.
		/// </summary>
		public override void fuliz(XmlReader reader, ytdgi context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the rcvqj context. ntoad registers a new vcscm so later lookups with the prefix
	/// can find it.
	/// </summary>
	internal class vcscm : guqez<rcvqj> {
		private mbnmx contentParser;
		public static vcscm ntoad(string prefix) {
			vcscm result = mkldy.evmai<vcscm>(prefix);
			if (result==null) {
				result = new vcscm(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public vcscm(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same sequence of fxomp, per-node dispatch, siqsa and llvge, with the rcvqj context.
		/// </summary>
		public override void fuliz(XmlReader reader, rcvqj context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the sjdzx context; vxwaw returns the mkldy entry for the prefix or creates a
	/// qpfkd.
	/// </summary>
	internal class qpfkd : guqez<sjdzx> {
		private mbnmx contentParser;
		public static qpfkd vxwaw(string prefix) {
			qpfkd result = mkldy.evmai<qpfkd>(prefix);
			if (result==null) {
				result = new qpfkd(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public qpfkd(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Hands element and attribute nodes with the sjdzx context to contentParser.
		/// </summary>
		public override void fuliz(XmlReader reader, sjdzx context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the pxngk context, looked up or built by hspyz under the prefix.
	/// </summary>
	internal class wpinr : guqez<pxngk> {
		private mbnmx contentParser;
		public static wpinr hspyz(string prefix) {
			wpinr result = mkldy.evmai<wpinr>(prefix);
			if (result==null) {
				result = new wpinr(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public wpinr(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Other node types fall through the switch and only affect the loop through siqsa and
		/// llvge.
		/// </summary>
		public override void fuliz(XmlReader reader, pxngk context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the oddkc context; eehuj builds and registers an nyfhq when evmai returns null.
	/// </summary>
	internal class nyfhq : guqez<oddkc> {
		private mbnmx contentParser;
		public static nyfhq eehuj(string prefix) {
			nyfhq result = mkldy.evmai<nyfhq>(prefix);
			if (result==null) {
				result = new nyfhq(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public nyfhq(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with the oddkc context; the reader position is
		/// shared with contentParser.
		/// </summary>
		public override void fuliz(XmlReader reader, oddkc context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the kzdik context, obtained through kbtsh's get-or-create lookup.
	/// </summary>
	internal class lhypk : guqez<kzdik> {
		private mbnmx contentParser;
		public static lhypk kbtsh(string prefix) {
			lhypk result = mkldy.evmai<lhypk>(prefix);
			if (result==null) {
				result = new lhypk(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public lhypk(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same walk; uxezc runs up front only when fxomp accepts the reader.
		/// </summary>
		public override void fuliz(XmlReader reader, kzdik context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the dmsfk context. oxkmz returns the registered pbseg or constructs and registers
	/// one.
	/// </summary>
	internal class pbseg : guqez<dmsfk> {
		private mbnmx contentParser;
		public static pbseg oxkmz(string prefix) {
			pbseg result = mkldy.evmai<pbseg>(prefix);
			if (result==null) {
				result = new pbseg(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public pbseg(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Element and attribute nodes are handed on with the dmsfk context; the loop continues
		/// while llvge holds.
		/// </summary>
		public override void fuliz(XmlReader reader, dmsfk context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the bhcwy context; jlvhd is its factory keyed by prefix through mkldy.
	/// </summary>
	internal class szonf : guqez<bhcwy> {
		private mbnmx contentParser;
		public static szonf jlvhd(string prefix) {
			szonf result = mkldy.evmai<szonf>(prefix);
			if (result==null) {
				result = new szonf(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public szonf(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Passes element and attribute nodes with the bhcwy context to contentParser, one node per
		/// pass.
		/// </summary>
		public override void fuliz(XmlReader reader, bhcwy context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the uzwmx context, returned by ezcuh from mkldy or newly built and registered.
	/// </summary>
	internal class rxidj : guqez<uzwmx> {
		private mbnmx contentParser;
		public static rxidj ezcuh(string prefix) {
			rxidj result = mkldy.evmai<rxidj>(prefix);
			if (result==null) {
				result = new rxidj(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public rxidj(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same per-node dispatch, with uxezc possible before the loop and after any node.
		/// </summary>
		public override void fuliz(XmlReader reader, uzwmx context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the fvjxk context. sqhqb constructs a qjbjf only when nothing is registered for
	/// the prefix.
	/// </summary>
	internal class qjbjf : guqez<fvjxk> {
		private mbnmx contentParser;
		public static qjbjf sqhqb(string prefix) {
			qjbjf result = mkldy.evmai<qjbjf>(prefix);
			if (result==null) {
				result = new qjbjf(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public qjbjf(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with the fvjxk context; at least one node is
		/// examined.
		/// </summary>
		public override void fuliz(XmlReader reader, fvjxk context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the bvxkq context; hgpnw returns the instance for the prefix or registers a new
	/// one.
	/// </summary>
	internal class qivmz : guqez<bvxkq> {
		private mbnmx contentParser;
		public static qivmz hgpnw(string prefix) {
			qivmz result = mkldy.evmai<qivmz>(prefix);
			if (result==null) {
				result = new qivmz(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public qivmz(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Element and attribute nodes reach contentParser with the bvxkq context; other types are
		/// passed over.
		/// </summary>
		public override void fuliz(XmlReader reader, bvxkq context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the xvhzo context, looked up or created by awjoj through mkldy.
	/// </summary>
	internal class ppcjn : guqez<xvhzo> {
		private mbnmx contentParser;
		public static ppcjn awjoj(string prefix) {
			ppcjn result = mkldy.evmai<ppcjn>(prefix);
			if (result==null) {
				result = new ppcjn(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public ppcjn(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Same walk: fxomp check, do-while over nodes, siqsa check per pass, llvge as the loop
		/// condition.
		/// </summary>
		public override void fuliz(XmlReader reader, xvhzo context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the zstpp context; yvrco builds and registers a jwwtf when evmai finds none.
	/// </summary>
	internal class jwwtf : guqez<zstpp> {
		private mbnmx contentParser;
		public static jwwtf yvrco(string prefix) {
			jwwtf result = mkldy.evmai<jwwtf>(prefix);
			if (result==null) {
				result = new jwwtf(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public jwwtf(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Hands element and attribute nodes with the zstpp context to the contentParser made in
		/// the constructor.
		/// </summary>
		public override void fuliz(XmlReader reader, zstpp context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}

	/// <summary>
	/// Parser for the bcreo context. rvlho returns the mkldy entry for the prefix or a newly
	/// registered hzyhi.
	/// </summary>
	internal class hzyhi : guqez<bcreo> {
		private mbnmx contentParser;
		public static hzyhi rvlho(string prefix) {
			hzyhi result = mkldy.evmai<hzyhi>(prefix);
			if (result==null) {
				result = new hzyhi(prefix);
				mkldy.xsqqj(result);
			}
			return result;
		}

		public hzyhi(string prefix) : base(prefix) {
			contentParser = mbnmx.wbdbz(null);
		}

		/// <summary>
		/// Last of the identical walks: forwards element and attribute nodes with the bcreo context
		/// until llvge returns false.
		/// </summary>
		public override void fuliz(XmlReader reader, bcreo context) {
			if (fxomp(reader)) uxezc(reader);
			do  {
				switch(reader.NodeType) {
					case XmlNodeType.Attribute:
					case XmlNodeType.Element: {
						string text = reader.LocalName;
						contentParser.fuliz(reader, context);
						break;
					}
				}
				if (siqsa) uxezc(reader);
			} while (llvge(reader));
		}
	}
}
