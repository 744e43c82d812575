/*
 * Reads XML into model objects. There is one deserializer class per target type, and each one
 * fills an object it is handed from a System.Xml.XmlReader. Every class has a static factory that
 * asks the ldtsy registry for an instance by name, and builds and registers a new one only when
 * the lookup returns null. All sblzi overrides share one loop: an optional first advance, then for
 * each element or attribute node a switch on LocalName, then conditional and unconditional moves
 * driven by rvymr, dspjo and kqgdt from the zfvls base. Most classes hand unknown names to a hydjj
 * fallback and send known child elements to other registered deserializers through ReadSubtree.
 */
namespace gnyis {
	/// <summary>
	/// Fills a clfqu. Only the ImGroup element is handled here; every other element or attribute
	/// goes to the hydjj fallback with the same reader and target.
	/// </summary>
	internal class yhexl : zfvls<clfqu> {
		/// <summary>
		/// This is the fallback shared by every call on this instance. The constructor creates it
		/// once, and it is never replaced afterwards.
		/// </summary>
		private hydjj baseDeserializer;
		private urrdc imGroupDeserializer;
		/// <summary>
		/// The factory looks the instance up by name first. It constructs and registers a new one
		/// only when ldtsy.mchvn returns null, so construction and registration happen together or
		/// not at all.
		/// </summary>
		public static yhexl efxtn ( string name ) {
			yhexl instance = ldtsy.mchvn<yhexl>(name);
			if ( instance == null ) {
				instance = new yhexl(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public yhexl ( string name ) : base(name) {
			// The explicit cast on the null argument picks the hydjj-typed overload of tseml.
			// Without it, a bare null could be ambiguous between overloads.
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		/// <summary>
		/// If qlyhz reports true for the starting position, dspjo moves the reader once before any
		/// dispatch. Inside the loop, nodes that are neither elements nor attributes are not
		/// dispatched. After each node, dspjo runs only when rvymr is set, and the loop keeps going
		/// while kqgdt returns true.
		/// </summary>
		public override void sblzi ( System.Xml.XmlReader reader , clfqu target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "ImGroup" ) {
						// The nested deserializer is fetched through its named factory each time
						// an ImGroup appears, and the field is overwritten each time. It holds no
						// state between elements beyond that reference.
						this.imGroupDeserializer = urrdc.epguj("ImGroup");
						// ReadSubtree gives a reader limited to this one element, and the result
						// of vynbh replaces gqhmm. If ImGroup appears twice, only the last one is
						// kept.
						target.gqhmm = this.imGroupDeserializer.vynbh(reader.ReadSubtree());
						// After the subtree is consumed, the outer reader and the element name go
						// to fpeku, before the rvymr and kqgdt steps run.
						this.fpeku(reader,"ImGroup");
					} else {
						// Any name other than ImGroup goes to the fallback with the same reader
						// position and target, so the fallback fills any fields the two classes
						// share.
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				// The base member rvymr is checked after every node, whether it was dispatched or
				// not, and decides whether an extra dspjo step happens.
				if ( rvymr ) {
					this.dspjo(reader);
				}
				// kqgdt both decides whether another node exists and is the last step of each
				// pass. When it returns false, the method returns with the target filled in place.
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a cryww. It has no element names of its own, so every element or attribute node is
	/// passed to the hydjj fallback.
	/// </summary>
	internal class hxdyf : zfvls<cryww> {
		private hydjj baseDeserializer;
		public static hxdyf lieow ( string name ) {
			hxdyf instance = ldtsy.mchvn<hxdyf>(name);
			if ( instance == null ) {
				instance = new hxdyf(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public hxdyf ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		/// <summary>
		/// This is the same loop as the other classes, with no switch. The fallback sees each
		/// element or attribute node in order.
		/// </summary>
		public override void sblzi ( System.Xml.XmlReader reader , cryww target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a viuby. Every element or attribute goes to the hydjj fallback unchanged.
	/// </summary>
	internal class rkpuv : zfvls<viuby> {
		private hydjj baseDeserializer;
		public static rkpuv mptgu ( string name ) {
			rkpuv instance = ldtsy.mchvn<rkpuv>(name);
			if ( instance == null ) {
				instance = new rkpuv(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public rkpuv ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , viuby target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a vzoeu. A Persona element is read by the pgzef deserializer into ykszm, and
	/// everything else goes to the fallback.
	/// </summary>
	internal class kwnxw : zfvls<vzoeu> {
		private hydjj baseDeserializer;
		private pgzef personaDeserializer;
		public static kwnxw axxbi ( string name ) {
			kwnxw instance = ldtsy.mchvn<kwnxw>(name);
			if ( instance == null ) {
				instance = new kwnxw(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kwnxw ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , vzoeu target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "Persona" ) {
						this.personaDeserializer = pgzef.oatue("Persona");
						// The subtree result replaces ykszm, so when Persona appears more than
						// once the last one wins.
						target.ykszm = this.personaDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"Persona");
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a ydjyd the same way as the vzoeu reader, except that the Persona result is stored in
	/// bgqup.
	/// </summary>
	internal class qzkxg : zfvls<ydjyd> {
		private hydjj baseDeserializer;
		private pgzef personaDeserializer;
		public static qzkxg uuwpl ( string name ) {
			qzkxg instance = ldtsy.mchvn<qzkxg>(name);
			if ( instance == null ) {
				instance = new qzkxg(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public qzkxg ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , ydjyd target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "Persona" ) {
						this.personaDeserializer = pgzef.oatue("Persona");
						// The previous bgqup value is overwritten, so the last Persona element
						// wins.
						target.bgqup = this.personaDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"Persona");
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a mdqgi. Every element or attribute is passed to the hydjj fallback.
	/// </summary>
	internal class yfrqq : zfvls<mdqgi> {
		private hydjj baseDeserializer;
		public static yfrqq mxtzc ( string name ) {
			yfrqq instance = ldtsy.mchvn<yfrqq>(name);
			if ( instance == null ) {
				instance = new yfrqq(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public yfrqq ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , mdqgi target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a vlsdw. Every element or attribute is passed to the hydjj fallback.
	/// </summary>
	internal class tfntx : zfvls<vlsdw> {
		private hydjj baseDeserializer;
		public static tfntx iasvn ( string name ) {
			tfntx instance = ldtsy.mchvn<tfntx>(name);
			if ( instance == null ) {
				instance = new tfntx(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public tfntx ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , vlsdw target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an axfgi. Every element or attribute is passed to the hydjj fallback.
	/// </summary>
	internal class ofenf : zfvls<axfgi> {
		private hydjj baseDeserializer;
		public static ofenf kcuks ( string name ) {
			ofenf instance = ldtsy.mchvn<ofenf>(name);
			if ( instance == null ) {
				instance = new ofenf(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ofenf ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , axfgi target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a gkusg. A MovedItemId element is read by the pdglg deserializer into jksyo, and every
	/// other name goes to the fallback.
	/// </summary>
	internal class cmlix : zfvls<gkusg> {
		private hydjj baseDeserializer;
		private pdglg movedItemIdDeserializer;
		public static cmlix cwzly ( string name ) {
			cmlix instance = ldtsy.mchvn<cmlix>(name);
			if ( instance == null ) {
				instance = new cmlix(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public cmlix ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , gkusg target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "MovedItemId" ) {
						this.movedItemIdDeserializer = pdglg.gkopz("MovedItemId");
						// The subtree result replaces jksyo, so only the last MovedItemId is kept.
						target.jksyo = this.movedItemIdDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"MovedItemId");
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a hotvj. AppMarketplaceUrl is read as plain text into trovc, and the rest goes to the
	/// fallback.
	/// </summary>
	internal class ecpma : zfvls<hotvj> {
		private hydjj baseDeserializer;
		public static ecpma udrjc ( string name ) {
			ecpma instance = ldtsy.mchvn<ecpma>(name);
			if ( instance == null ) {
				instance = new ecpma(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ecpma ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , hotvj target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "AppMarketplaceUrl" ) {
						// For a self-closing AppMarketplaceUrl, trovc keeps whatever value it had.
						// Otherwise Read moves onto the first child node, and that node's Value is
						// stored.
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string text;
							text = reader.Value;
							target.trovc = text;
						}
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a szvuu. The Manifests element is collected into a byte-array list, and other names go
	/// to the fallback.
	/// </summary>
	internal class nnyqn : zfvls<szvuu> {
		private hydjj baseDeserializer;
		public static nnyqn fwddc ( string name ) {
			nnyqn instance = ldtsy.mchvn<nnyqn>(name);
			if ( instance == null ) {
				instance = new nnyqn(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public nnyqn ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , szvuu target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "Manifests" ) {
						System.Xml.XmlReader subtree;
						// The scoped subtree lets the inner loop walk only the children of
						// Manifests. ugqqb drives that inner iteration.
						subtree = reader.ReadSubtree();
						System.Collections.Generic.List<byte[]> manifests;
						manifests = new System.Collections.Generic.List<byte[]>();
						// The inner loop runs while ugqqb returns true, and it calls dspjo on the
						// subtree after each child whether or not that child was a Manifest.
						while ( this.ugqqb(subtree) ) {
							if ( reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Manifest" ) {
								// Read steps from the Manifest start tag onto its text node, whose
								// Value is the encoded payload.
								subtree.Read();
								string text;
								text = subtree.Value;
								// Each Manifest text is Base64-decoded. For example, "AQID"
								// becomes the bytes 1, 2, 3. Malformed text throws
								// FormatException, which ends the whole call before zydbd is
								// assigned.
								manifests.Add(System.Convert.FromBase64String(text));
							}
							this.dspjo(subtree);
						}
						// The array holds one entry per decoded Manifest, in document order. An
						// empty Manifests element still assigns a zero-length array and replaces
						// any earlier value.
						target.zydbd = manifests.ToArray();
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a yyfrh. Every element or attribute goes to the hydjj fallback.
	/// </summary>
	internal class txobi : zfvls<yyfrh> {
		private hydjj baseDeserializer;
		public static txobi kmatq ( string name ) {
			txobi instance = ldtsy.mchvn<txobi>(name);
			if ( instance == null ) {
				instance = new txobi(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public txobi ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , yyfrh target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					this.baseDeserializer.sblzi(reader,target);
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a qfjvu. Four text elements map to string fields, and anything else goes to the
	/// fallback.
	/// </summary>
	internal class mcajr : zfvls<qfjvu> {
		private hydjj baseDeserializer;
		public static mcajr txcpx ( string name ) {
			mcajr instance = ldtsy.mchvn<mcajr>(name);
			if ( instance == null ) {
				instance = new mcajr(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public mcajr ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , qfjvu target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					string localName;
					localName = reader.LocalName;
					// Each case below takes the first child node's Value after a Read. A
					// self-closing element leaves its field unchanged.
					switch ( localName ) {
					case "ImageBase64": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string imageText;
							imageText = reader.Value;
							// ImageBase64 is stored as the raw string in jgycj and is not decoded
							// here, unlike the byte-array fields in other classes.
							target.jgycj = imageText;
						}
					} break;
					case "EmailText": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string emailText;
							emailText = reader.Value;
							target.ftqwu = emailText;
						}
					} break;
					case "PortalText": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string portalText;
							portalText = reader.Value;
							target.zxhni = portalText;
						}
					} break;
					case "DisclaimerText": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string disclaimerText;
							disclaimerText = reader.Value;
							target.xhnqc = disclaimerText;
						}
					} break;
					// Names not listed above are handed to the fallback, so shared base fields are
					// still filled.
					default: {
						this.baseDeserializer.sblzi(reader,target);
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a sutfv. ClientExtensions becomes an ifilz array, RawMasterTableXml becomes a string,
	/// and other names go to the fallback.
	/// </summary>
	internal class hzptz : zfvls<sutfv> {
		private hydjj baseDeserializer;
		private vhoot clientExtensionDeserializer;
		public static hzptz lhcwz ( string name ) {
			hzptz instance = ldtsy.mchvn<hzptz>(name);
			if ( instance == null ) {
				instance = new hzptz(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public hzptz ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , sutfv target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					string localName;
					localName = reader.LocalName;
					switch ( localName ) {
					case "ClientExtensions": {
						System.Xml.XmlReader subtree;
						// The subtree confines the inner loop to the ClientExtensions element, and
						// the outer reader resumes after it.
						subtree = reader.ReadSubtree();
						System.Collections.Generic.List<ifilz> extensions;
						extensions = new System.Collections.Generic.List<ifilz>();
						while ( this.ugqqb(subtree) ) {
							if ( reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "ClientExtension" ) {
								// Each ClientExtension child is built by the vhoot deserializer
								// below, which is fetched through its factory on each child.
								this.clientExtensionDeserializer = vhoot.ctcmi("ClientExtension");
								// A second, nested ReadSubtree limits vhoot to a single
								// ClientExtension element. Each result is appended in document
								// order.
								extensions.Add(this.clientExtensionDeserializer.vynbh(subtree.ReadSubtree()));
								this.fpeku(reader,"ClientExtension");
							}
							this.dspjo(subtree);
						}
						// ytyxa is replaced by an array with one entry per ClientExtension read.
						// It is empty when none were found.
						target.ytyxa = extensions.ToArray();
					} break;
					// RawMasterTableXml is kept as the literal text of its first child node. A
					// self-closing element leaves vhthu as it was.
					case "RawMasterTableXml": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string text;
							text = reader.Value;
							target.vhthu = text;
						}
					} break;
					default: {
						this.baseDeserializer.sblzi(reader,target);
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an ifilz. It has no fallback field, so any element name not in the switch is passed
	/// over without effect.
	/// </summary>
	internal class vhoot : zfvls<ifilz> {
		public static vhoot ctcmi ( string name ) {
			vhoot instance = ldtsy.mchvn<vhoot>(name);
			if ( instance == null ) {
				instance = new vhoot(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public vhoot ( string name ) : base(name) {
		}
		/// <summary>
		/// This uses the same outer loop as the other classes, but the switch has no default.
		/// Unknown names change nothing on the target.
		/// </summary>
		public override void sblzi ( System.Xml.XmlReader reader , ifilz target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					string localName;
					localName = reader.LocalName;
					switch ( localName ) {
					case "SpecificUsers": {
						System.Xml.XmlReader subtree;
						// SpecificUsers is walked through its own subtree so that only its
						// children are considered.
						subtree = reader.ReadSubtree();
						System.Collections.Generic.List<string> users;
						users = new System.Collections.Generic.List<string>();
						while ( this.ugqqb(subtree) ) {
							// Only children named String contribute. Read moves onto the text
							// node, and its Value is added.
							if ( reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "String" ) {
								subtree.Read();
								string user;
								user = subtree.Value;
								users.Add(user);
							}
							this.dspjo(subtree);
						}
						// teexo is replaced by the collected strings in document order. An empty
						// SpecificUsers gives an empty array.
						target.teexo = users.ToArray();
					} break;
					case "Manifest": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string manifestText;
							manifestText = reader.Value;
							// The Manifest text is Base64-decoded into fzhqa. Invalid text throws
							// FormatException, and a self-closing element leaves fzhqa unchanged.
							target.fzhqa = System.Convert.FromBase64String(manifestText);
						}
					} break;
					case "IsAvailable": {
						// ReadContentAsBoolean accepts the xs:boolean forms true, false, 1 and 0.
						// Any other text throws.
						target.umfll = reader.ReadContentAsBoolean();
						// yefre is set to true only in this case, so it marks whether IsAvailable
						// appeared at all. This tells a parsed false apart from an absent value.
						target.yefre = true;
					} break;
					case "IsMandatory": {
						target.yexuh = reader.ReadContentAsBoolean();
						// eomaq is the companion flag for yexuh and is set only when IsMandatory
						// was read.
						target.eomaq = true;
					} break;
					case "IsEnabledByDefault": {
						target.ujahj = reader.ReadContentAsBoolean();
						// hvikp is the companion flag for ujahj and is set only when
						// IsEnabledByDefault was read.
						target.hvikp = true;
					} break;
					case "ProvidedTo": {
						string providedTo;
						providedTo = reader.ReadContentAsString();
						// The raw string is converted by grsid.yszag before it is stored. ozsis
						// then records that ProvidedTo was present.
						target.tqgxn = grsid.yszag(providedTo);
						target.ozsis = true;
					} break;
					case "Type": {
						string typeText;
						typeText = reader.ReadContentAsString();
						// Type text is converted by ipaqy.yhkrh, and hchcv marks its presence.
						target.ntsnz = ipaqy.yhkrh(typeText);
						target.hchcv = true;
					} break;
					case "Scope": {
						string scopeText;
						scopeText = reader.ReadContentAsString();
						// Scope text is converted by bynoa.illbp, and epzoi marks its presence.
						target.aycjy = bynoa.illbp(scopeText);
						target.epzoi = true;
					} break;
					case "MarketplaceAssetId": {
						// These last four string fields take the content as is, and no presence
						// flag is paired with them.
						target.zatmu = reader.ReadContentAsString();
					} break;
					case "MarketplaceContentMarket": {
						target.hhrhk = reader.ReadContentAsString();
					} break;
					case "AppStatus": {
						target.kdloa = reader.ReadContentAsString();
					} break;
					case "Etoken": {
						target.aqehg = reader.ReadContentAsString();
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills a wfuwe. A Conversation element is read by kdnns into dvhje, and other names go to the
	/// fallback.
	/// </summary>
	internal class kftfr : zfvls<wfuwe> {
		private hydjj baseDeserializer;
		private kdnns conversationDeserializer;
		public static kftfr ejiqk ( string name ) {
			kftfr instance = ldtsy.mchvn<kftfr>(name);
			if ( instance == null ) {
				instance = new kftfr(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kftfr ( string name ) : base(name) {
			this.baseDeserializer = hydjj.tseml((hydjj)null);
		}
		public override void sblzi ( System.Xml.XmlReader reader , wfuwe target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					if ( reader.LocalName == "Conversation" ) {
						this.conversationDeserializer = kdnns.buiuh("Conversation");
						// The subtree result replaces dvhje, so a later Conversation element
						// overwrites an earlier one.
						target.dvhje = this.conversationDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"Conversation");
					} else {
						this.baseDeserializer.sblzi(reader,target);
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an iyzhm with an identifier, sync state bytes and a node array. It has no fallback, so
	/// unlisted names are ignored.
	/// </summary>
	internal class kdnns : zfvls<iyzhm> {
		private pdglg conversationIdDeserializer;
		private ektau conversationNodeDeserializer;
		public static kdnns buiuh ( string name ) {
			kdnns instance = ldtsy.mchvn<kdnns>(name);
			if ( instance == null ) {
				instance = new kdnns(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kdnns ( string name ) : base(name) {
		}
		public override void sblzi ( System.Xml.XmlReader reader , iyzhm target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					string localName;
					localName = reader.LocalName;
					switch ( localName ) {
					case "ConversationId": {
						this.conversationIdDeserializer = pdglg.gkopz("ConversationId");
						// The identifier comes from the pdglg deserializer over the element's
						// subtree and replaces dfsud.
						target.dfsud = this.conversationIdDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"ConversationId");
					} break;
					case "SyncState": {
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string syncStateText;
							syncStateText = reader.Value;
							// SyncState text is Base64-decoded into epghw. A self-closing element
							// leaves it unchanged, and malformed text throws FormatException.
							target.epghw = System.Convert.FromBase64String(syncStateText);
						}
					} break;
					case "ConversationNodes": {
						System.Xml.XmlReader subtree;
						// The subtree limits node collection to the ConversationNodes element.
						subtree = reader.ReadSubtree();
						System.Collections.Generic.List<mqbmw> nodes;
						nodes = new System.Collections.Generic.List<mqbmw>();
						while ( this.ugqqb(subtree) ) {
							if ( reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "ConversationNode" ) {
								// Each ConversationNode child is built by ektau over its own
								// nested subtree and appended in document order.
								this.conversationNodeDeserializer = ektau.bhvyd("ConversationNode");
								nodes.Add(this.conversationNodeDeserializer.vynbh(subtree.ReadSubtree()));
								this.fpeku(reader,"ConversationNode");
							}
							this.dspjo(subtree);
						}
						// nfycz is replaced by the collected nodes. It is empty when the container
						// had no ConversationNode children.
						target.nfycz = nodes.ToArray();
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an mqbmw with two message-identifier strings and an Items collection. Names outside
	/// the switch are ignored.
	/// </summary>
	internal class ektau : zfvls<mqbmw> {
		private mmpsq itemsDeserializer;
		public static ektau bhvyd ( string name ) {
			ektau instance = ldtsy.mchvn<ektau>(name);
			if ( instance == null ) {
				instance = new ektau(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ektau ( string name ) : base(name) {
		}
		public override void sblzi ( System.Xml.XmlReader reader , mqbmw target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					string localName;
					localName = reader.LocalName;
					switch ( localName ) {
					case "InternetMessageId": {
						// A self-closing element leaves jqohd unchanged. Otherwise the first child
						// node's Value is stored.
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string messageId;
							messageId = reader.Value;
							target.jqohd = messageId;
						}
					} break;
					case "ParentInternetMessageId": {
						// The same text rule fills ivriq from ParentInternetMessageId.
						if ( !reader.IsEmptyElement ) {
							reader.Read();
							string parentMessageId;
							parentMessageId = reader.Value;
							target.ivriq = parentMessageId;
						}
					} break;
					case "Items": {
						this.itemsDeserializer = mmpsq.aniye("Items");
						// Items is read by mmpsq over its subtree, and the result replaces smdph.
						target.smdph = this.itemsDeserializer.vynbh(reader.ReadSubtree());
						this.fpeku(reader,"Items");
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
		}
	}
	/// <summary>
	/// Fills an nwtey's qztmh array from child elements, each naming one concrete item kind. One
	/// field per kind holds the deserializer last fetched for that kind.
	/// </summary>
	internal class mmpsq : zfvls<nwtey> {
		private wxopo postReplyItemDeserializer;
		private lnkoo acceptSharingInvitationDeserializer;
		private injwa acceptItemDeserializer;
		private bcdrr cancelCalendarItemDeserializer;
		private kijpq replyAllToItemDeserializer;
		private rxaga declineItemDeserializer;
		private zgasf distributionListDeserializer;
		private cuevc forwardItemDeserializer;
		private ddgab itemDeserializer;
		private igybd meetingCancellationDeserializer;
		private wzobo meetingMessageDeserializer;
		private zqzxb meetingRequestDeserializer;
		private rhqje meetingResponseDeserializer;
		private qsbmg messageDeserializer;
		private pdgfy postItemDeserializer;
		private qscal removeItemDeserializer;
		private xzyik tentativelyAcceptItemDeserializer;
		private fzndd calendarItemDeserializer;
		private zuclf contactDeserializer;
		private wetwh suppressReadReceiptDeserializer;
		private ttjuq taskDeserializer;
		private ebmxg replyToItemDeserializer;
		public static mmpsq aniye ( string name ) {
			mmpsq instance = ldtsy.mchvn<mmpsq>(name);
			if ( instance == null ) {
				instance = new mmpsq(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public mmpsq ( string name ) : base(name) {
		}
		/// <summary>
		/// Every recognised child element adds exactly one entry to the list, in document order.
		/// Names not in the switch add nothing.
		/// </summary>
		public override void sblzi ( System.Xml.XmlReader reader , nwtey target ) {
			if ( this.qlyhz(reader) ) {
				this.dspjo(reader);
			}
			// Existing entries in qztmh are copied first, so new items are appended after them.
			// For example, 2 existing entries plus a Message and a Task give 4 entries.
			System.Collections.Generic.List<dudxb> items;
			if ( target.qztmh == null ) {
				items = new System.Collections.Generic.List<dudxb>();
			} else {
				items = new System.Collections.Generic.List<dudxb>((target.qztmh as System.Collections.Generic.IEnumerable<dudxb>));
			}
			while ( true ) {
				if ( reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute ) {
					// Each case fetches its deserializer by element name, reads the element's
					// subtree, appends the result, and then passes the outer reader and name to
					// fpeku.
					switch ( reader.LocalName ) {
					case "PostReplyItem": {
						this.postReplyItemDeserializer = wxopo.aosiz("PostReplyItem");
						// Every result except Item is cast to dudxb before it is added. A result
						// that is not a dudxb throws InvalidCastException.
						items.Add((dudxb)this.postReplyItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"PostReplyItem");
					} break;
					case "AcceptSharingInvitation": {
						this.acceptSharingInvitationDeserializer = lnkoo.pfthg("AcceptSharingInvitation");
						items.Add((dudxb)this.acceptSharingInvitationDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"AcceptSharingInvitation");
					} break;
					case "AcceptItem": {
						this.acceptItemDeserializer = injwa.whkpw("AcceptItem");
						items.Add((dudxb)this.acceptItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"AcceptItem");
					} break;
					case "CancelCalendarItem": {
						this.cancelCalendarItemDeserializer = bcdrr.vksws("CancelCalendarItem");
						items.Add((dudxb)this.cancelCalendarItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"CancelCalendarItem");
					} break;
					case "ReplyAllToItem": {
						this.replyAllToItemDeserializer = kijpq.oixls("ReplyAllToItem");
						items.Add((dudxb)this.replyAllToItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"ReplyAllToItem");
					} break;
					case "DeclineItem": {
						this.declineItemDeserializer = rxaga.hqjbr("DeclineItem");
						items.Add((dudxb)this.declineItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"DeclineItem");
					} break;
					case "DistributionList": {
						this.distributionListDeserializer = zgasf.tfwyc("DistributionList");
						items.Add((dudxb)this.distributionListDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"DistributionList");
					} break;
					case "ForwardItem": {
						this.forwardItemDeserializer = cuevc.itouk("ForwardItem");
						items.Add((dudxb)this.forwardItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"ForwardItem");
					} break;
					case "Item": {
						this.itemDeserializer = ddgab.mgszp("Item");
						// The Item result is added without a cast.
						items.Add(this.itemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"Item");
					} break;
					case "MeetingCancellation": {
						this.meetingCancellationDeserializer = igybd.jcsyw("MeetingCancellation");
						items.Add((dudxb)this.meetingCancellationDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"MeetingCancellation");
					} break;
					case "MeetingMessage": {
						this.meetingMessageDeserializer = wzobo.hrbzx("MeetingMessage");
						items.Add((dudxb)this.meetingMessageDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"MeetingMessage");
					} break;
					case "MeetingRequest": {
						this.meetingRequestDeserializer = zqzxb.xprsj("MeetingRequest");
						items.Add((dudxb)this.meetingRequestDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"MeetingRequest");
					} break;
					case "MeetingResponse": {
						this.meetingResponseDeserializer = rhqje.fdtjh("MeetingResponse");
						items.Add((dudxb)this.meetingResponseDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"MeetingResponse");
					} break;
					case "Message": {
						this.messageDeserializer = qsbmg.tottu("Message");
						items.Add((dudxb)this.messageDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"Message");
					} break;
					case "PostItem": {
						this.postItemDeserializer = pdgfy.ideuv("PostItem");
						items.Add((dudxb)this.postItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"PostItem");
					} break;
					case "RemoveItem": {
						this.removeItemDeserializer = qscal.wpqcm("RemoveItem");
						items.Add((dudxb)this.removeItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"RemoveItem");
					} break;
					case "TentativelyAcceptItem": {
						this.tentativelyAcceptItemDeserializer = xzyik.qnhap("TentativelyAcceptItem");
						items.Add((dudxb)this.tentativelyAcceptItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"TentativelyAcceptItem");
					} break;
					case "CalendarItem": {
						this.calendarItemDeserializer = fzndd.glydl("CalendarItem");
						items.Add((dudxb)this.calendarItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"CalendarItem");
					} break;
					case "Contact": {
						this.contactDeserializer = zuclf.lvpdu("Contact");
						items.Add((dudxb)this.contactDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"Contact");
					} break;
					case "SuppressReadReceipt": {
						this.suppressReadReceiptDeserializer = wetwh.aodhz("SuppressReadReceipt");
						items.Add((dudxb)this.suppressReadReceiptDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"SuppressReadReceipt");
					} break;
					case "Task": {
						this.taskDeserializer = ttjuq.cnntw("Task");
						items.Add((dudxb)this.taskDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"Task");
					} break;
					case "ReplyToItem": {
						this.replyToItemDeserializer = ebmxg.vrqkg("ReplyToItem");
						items.Add((dudxb)this.replyToItemDeserializer.vynbh(reader.ReadSubtree()));
						this.fpeku(reader,"ReplyToItem");
					} break;
					}
				}
				if ( rvymr ) {
					this.dspjo(reader);
				}
				if ( !this.kqgdt(reader) ) {
					break;
				}
			}
			// qztmh is always reassigned at the end, even when no item elements were read. In that
			// case it ends up holding the earlier entries, or an empty array if there were none.
			target.qztmh = items.ToArray();
		}
	}
}
