using System;
using System.Collections.Generic;
#pragma warning disable 219
using System.Xml;
namespace alvodor {
/// <summary>
/// Sends every element or attribute node it reaches to one shared edwcc instance and has no
/// handling of its own; the B and C classes below repeat this shape for gnzmp and hgqzd targets.
/// </summary>
internal class PassThroughDeserializerA: loqhh<bvadc> {
	private edwcc baseDeserializer;
	/// <summary>
	/// Asks nddso.peips for an instance of this type under key p0. Only when that returns null does
	/// it construct one and pass it to nddso.qovip before returning it. Every GetInstance in this
	/// file follows the same lookup-then-register pattern.
	/// </summary>
	public static PassThroughDeserializerA GetInstance(string p0) {
		PassThroughDeserializerA instance = nddso.peips<PassThroughDeserializerA>(p0);
		if (instance == null) {
			instance = new PassThroughDeserializerA(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	/// <summary>
	/// The edwcc instance comes from edwcc.xcolc(null) once, in the constructor, so every uyzam
	/// call on this object forwards to the same base reader.
	/// </summary>
	public PassThroughDeserializerA(string p0) : base(p0) { baseDeserializer = edwcc.xcolc(null); }
	/// <summary>
	/// If qqgqu reports true for the starting reader, uzcoh runs once before the loop. Because this
	/// is a do-while, the node the reader stands on is examined before ovvrv is first consulted.
	/// </summary>
	public override void uyzam(XmlReader p0, bvadc p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			// Only element and attribute nodes are forwarded. Text, whitespace and end-tag nodes
			// go straight to the ibdvv and uzcoh step.
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				baseDeserializer.uyzam(p0, p1);
			}
			// ibdvv is checked on every pass after the node has been handled, and uzcoh runs only
			// when it is true. After that, ovvrv decides whether to loop again.
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Same forwarding loop as PassThroughDeserializerA, with gnzmp as the target type.
/// </summary>
internal class PassThroughDeserializerB: loqhh<gnzmp> {
	private edwcc baseDeserializer;
	public static PassThroughDeserializerB GetInstance(string p0) {
		PassThroughDeserializerB instance = nddso.peips<PassThroughDeserializerB>(p0);
		if (instance == null) {
			instance = new PassThroughDeserializerB(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public PassThroughDeserializerB(string p0) : base(p0) { baseDeserializer = edwcc.xcolc(null); }
	public override void uyzam(XmlReader p0, gnzmp p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				baseDeserializer.uyzam(p0, p1);
			}			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Same forwarding loop as PassThroughDeserializerA, with hgqzd as the target type.
/// </summary>
internal class PassThroughDeserializerC: loqhh<hgqzd> {
	private edwcc baseDeserializer;
	public static PassThroughDeserializerC GetInstance(string p0) {
		PassThroughDeserializerC instance = nddso.peips<PassThroughDeserializerC>(p0);
		if (instance == null) {
			instance = new PassThroughDeserializerC(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public PassThroughDeserializerC(string p0) : base(p0) { baseDeserializer = edwcc.xcolc(null); }
	public override void uyzam(XmlReader p0, hgqzd p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				baseDeserializer.uyzam(p0, p1);
			}			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Handles the ImItemList child itself and forwards every other element or attribute to the shared
/// edwcc instance, like the pass-through classes.
/// </summary>
internal class ImItemListOwnerDeserializer: loqhh<zkect> {
	private edwcc baseDeserializer;
	private ImItemListDeserializer imItemListDeserializer;
	public static ImItemListOwnerDeserializer GetInstance(string p0) {
		ImItemListOwnerDeserializer instance = nddso.peips<ImItemListOwnerDeserializer>(p0);
		if (instance == null) {
			instance = new ImItemListOwnerDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ImItemListOwnerDeserializer(string p0) : base(p0) { baseDeserializer = edwcc.xcolc(null); }
	public override void uyzam(XmlReader p0, zkect p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				switch (localname) {
				case "ImItemList":
					// The nested deserializer is fetched by the key "ImItemList" each time the
					// element is met. The field only holds it for the call that follows.
					imItemListDeserializer = ImItemListDeserializer.GetInstance("ImItemList");
					// ReadSubtree gives a reader scoped to this element and its descendants, so
					// the nested parse stays inside ImItemList. The result replaces p1.lhqmg, so a
					// second ImItemList element would overwrite the first.
					p1.lhqmg = imItemListDeserializer.vccpr(p0.ReadSubtree());
					// uugem gets the outer reader and the element name after the subtree has been
					// consumed, before this loop moves on.
					uugem(p0, "ImItemList");
					break;
				default:
					baseDeserializer.uyzam(p0, p1);
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Fills two arrays on a zftjg: ImGroup entries under Groups go to cbpwm, and Persona entries under
/// Personas go to ilvyh. There is no edwcc fallback here, so any other element falls into the empty
/// default case.
/// </summary>
internal class ImItemListDeserializer: loqhh<zftjg> {
	private ImGroupDeserializer imGroupDeserializer;
	private cdadl personaDeserializer;
	public static ImItemListDeserializer GetInstance(string p0) {
		ImItemListDeserializer instance = nddso.peips<ImItemListDeserializer>(p0);
		if (instance == null) {
			instance = new ImItemListDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ImItemListDeserializer(string p0) : base(p0) {
	}
	public override void uyzam(XmlReader p0, zftjg p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				switch (localname) {
				case "Groups":
					// The subtree reader bounds the inner while loop to the Groups element, with
					// stmtu as the loop condition on that reader.
					XmlReader groupsReader = p0.ReadSubtree();
					// A new list is made for each Groups element and then assigned over cbpwm. For
					// example, Groups elements holding 2 and then 3 ImGroup children leave cbpwm
					// with the 3 entries of the last one.
					List<cssak> groups = new List<cssak>();
					while (stmtu(groupsReader)) {
						if (groupsReader.NodeType == XmlNodeType.Element) {
							localname = groupsReader.LocalName;
							switch (localname) {
							case "ImGroup":
								imGroupDeserializer = ImGroupDeserializer.GetInstance("ImGroup");
								// Each ImGroup is parsed from its own subtree reader into a cssak
								// and appended in document order.
								groups.Add(imGroupDeserializer.vccpr(groupsReader.ReadSubtree()));
								uugem(p0, "ImGroup");
								break;
							default:
								break;
							}
						}
						// uzcoh is called on the inner reader on every iteration, whether or not
						// the node was an ImGroup element.
						uzcoh(groupsReader);
					}
					// A Groups element with no ImGroup children still assigns a zero-length array,
					// not null.
					p1.cbpwm = groups.ToArray();
					break;
				case "Personas":
					XmlReader personasReader = p0.ReadSubtree();
					List<tzolh> personas = new List<tzolh>();
					while (stmtu(personasReader)) {
						if (personasReader.NodeType == XmlNodeType.Element) {
							localname = personasReader.LocalName;
							switch (localname) {
							case "Persona":
								// Persona entries come from a cdadl obtained through cdadl.askha
								// with the key "Persona", and each vccpr result is a tzolh.
								personaDeserializer = cdadl.askha("Persona");
								personas.Add(personaDeserializer.vccpr(personasReader.ReadSubtree()));
								uugem(p0, "Persona");
								break;
							default:
								break;
							}
						}
						uzcoh(personasReader);
					}
					// As with Groups, the array replaces ilvyh and is empty rather than null when
					// no Persona children appear.
					p1.ilvyh = personas.ToArray();
					break;
				default:
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Fills a cssak. DisplayName, GroupType and SmtpAddress are taken as text. ExchangeStoreId and
/// each ItemId under MemberCorrelationKey are parsed through eeeik, and ExtendedProperties through
/// its own deserializer.
/// </summary>
internal class ImGroupDeserializer: loqhh<cssak> {
	private eeeik itemIdDeserializer;
	private ExtendedPropertiesDeserializer extendedPropertiesDeserializer;
	public static ImGroupDeserializer GetInstance(string p0) {
		ImGroupDeserializer instance = nddso.peips<ImGroupDeserializer>(p0);
		if (instance == null) {
			instance = new ImGroupDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ImGroupDeserializer(string p0) : base(p0) {
	}
	public override void uyzam(XmlReader p0, cssak p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				switch (localname) {
				case "DisplayName":
					// An empty element such as <DisplayName/> has no content node, so the break
					// leaves acyze unchanged instead of reading past the element.
					if (p0.IsEmptyElement) break;
					// Read moves from the start tag onto the content node, and that node's Value
					// is taken as the text.
					p0.Read();
					string str = p0.Value;
					p1.acyze = str;
					break;
				case "GroupType":
					if (p0.IsEmptyElement) break;
					p0.Read();
					string str0 = p0.Value;
					p1.mybxs = str0;
					break;
				case "ExchangeStoreId":
					// The same eeeik.vkrdm factory serves both ExchangeStoreId and ItemId, keyed
					// by the element name.
					itemIdDeserializer = eeeik.vkrdm("ExchangeStoreId");
					p1.gkeie = itemIdDeserializer.vccpr(p0.ReadSubtree());
					uugem(p0, "ExchangeStoreId");
					break;
				case "MemberCorrelationKey":
					XmlReader keyReader = p0.ReadSubtree();
					// The item list is rebuilt for each MemberCorrelationKey element, and kwvcr
					// takes the array from the last one seen.
					List<ioliu> itemIds = new List<ioliu>();
					while (stmtu(keyReader)) {
						if (keyReader.NodeType == XmlNodeType.Element) {
							localname = keyReader.LocalName;
							switch (localname) {
							case "ItemId":
								itemIdDeserializer = eeeik.vkrdm("ItemId");
								itemIds.Add(itemIdDeserializer.vccpr(keyReader.ReadSubtree()));
								uugem(p0, "ItemId");
								break;
							default:
								break;
							}
						}
						// As in the Groups loop, uzcoh is applied to the inner reader on every
						// pass.
						uzcoh(keyReader);
					}
					p1.kwvcr = itemIds.ToArray();
					break;
				case "ExtendedProperties":
					extendedPropertiesDeserializer = ExtendedPropertiesDeserializer.GetInstance("ExtendedProperties");
					// wonni receives the ospem built from the ExtendedProperties subtree.
					p1.wonni = extendedPropertiesDeserializer.vccpr(p0.ReadSubtree());
					uugem(p0, "ExtendedProperties");
					break;
				case "SmtpAddress":
					// The inverted test gives the same result as the DisplayName case: an empty
					// SmtpAddress element leaves wbxml unchanged.
					if (!p0.IsEmptyElement) {
						p0.Read();
						string smtpAddress = p0.Value;
						p1.wbxml = smtpAddress;
					}
					break;
				default:
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Collects ExtendedProperty entries into the pjbaa array of an ospem, appending to whatever that
/// array already holds.
/// </summary>
internal class ExtendedPropertiesDeserializer: loqhh<ospem> {
	private ExtendedPropertyDeserializer extendedPropertyDeserializer;
	public static ExtendedPropertiesDeserializer GetInstance(string p0) {
		ExtendedPropertiesDeserializer instance = nddso.peips<ExtendedPropertiesDeserializer>(p0);
		if (instance == null) {
			instance = new ExtendedPropertiesDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ExtendedPropertiesDeserializer(string p0) : base(p0) {
	}
	public override void uyzam(XmlReader p0, ospem p1) {
		if (qqgqu(p0)) uzcoh(p0);
		List<smwix> properties;
		// The list is seeded from any existing pjbaa. For example, with 2 entries already present
		// and 3 ExtendedProperty children read, pjbaa ends with 5 entries, the old two first.
		if (p1.pjbaa == null) {
			properties = new List<smwix>();
		} else {
			properties = new List<smwix>(p1.pjbaa);
		}
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				switch (localname) {
				case "ExtendedProperty":
					extendedPropertyDeserializer = ExtendedPropertyDeserializer.GetInstance("ExtendedProperty");
					properties.Add(extendedPropertyDeserializer.vccpr(p0.ReadSubtree()));
					uugem(p0, "ExtendedProperty");
					break;
				default:
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
		// The array is written back once, after the loop ends. From then on pjbaa is non-null even
		// if no ExtendedProperty was found.
		p1.pjbaa = properties.ToArray();
	}
}

/// <summary>
/// Both Value and Values write mhehj. Whichever of the two appears later in the element decides the
/// final content.
/// </summary>
internal class ExtendedPropertyDeserializer: loqhh<smwix> {
	private ExtendedFieldUriDeserializer extendedFieldUriDeserializer;
	private ValueListDeserializer valuesDeserializer;
	public static ExtendedPropertyDeserializer GetInstance(string p0) {
		ExtendedPropertyDeserializer instance = nddso.peips<ExtendedPropertyDeserializer>(p0);
		if (instance == null) {
			instance = new ExtendedPropertyDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ExtendedPropertyDeserializer(string p0) : base(p0) {
	}
	public override void uyzam(XmlReader p0, smwix p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				switch (localname) {
				case "ExtendedFieldURI":
					extendedFieldUriDeserializer = ExtendedFieldUriDeserializer.GetInstance("ExtendedFieldURI");
					p1.lkbnh = extendedFieldUriDeserializer.vccpr(p0.ReadSubtree());
					uugem(p0, "ExtendedFieldURI");
					break;
				case "Value":
					// An empty <Value/> leaves mhehj as it was rather than setting an empty
					// string, unlike ValueListDeserializer, which adds string.Empty.
					if (p0.IsEmptyElement) break;
					p0.Read();
					string str = p0.Value;
					p1.mhehj = str;
					break;
				case "Values":
					valuesDeserializer = ValueListDeserializer.GetInstance("Values");
					// Here mhehj receives a sctrv, while the Value case stores a string, so its
					// declared type accepts both.
					p1.mhehj = valuesDeserializer.vccpr(p0.ReadSubtree());
					uugem(p0, "Values");
					break;
				default:
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Derives from hzbur rather than loqhh. Its ReadPathBase takes a yqtjs, and xfunq, plzye, rwhys
/// and juuia are all passed to it below.
/// </summary>
internal class PathBaseDeserializer: hzbur {
	public static PathBaseDeserializer GetInstance(string p0) {
		PathBaseDeserializer instance = nddso.peips<PathBaseDeserializer>(p0);
		if (instance == null) {
			instance = new PathBaseDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public PathBaseDeserializer(string p0) : base(p0) {
	}
	/// <summary>
	/// Walks nodes with the same qqgqu, ibdvv, uzcoh and ovvrv steps as the other loops, but with
	/// no per-node switch.
	/// </summary>
	public void ReadPathBase(XmlReader p0, yqtjs p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Reads each known name with ReadContentAs*, which on an attribute node returns the attribute's
/// value. Names it does not recognise are passed to the shared PathBaseDeserializer.
/// </summary>
internal class ExtendedFieldUriDeserializer: loqhh<xfunq> {
	private PathBaseDeserializer pathBaseDeserializer;
	public static ExtendedFieldUriDeserializer GetInstance(string p0) {
		ExtendedFieldUriDeserializer instance = nddso.peips<ExtendedFieldUriDeserializer>(p0);
		if (instance == null) {
			instance = new ExtendedFieldUriDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	/// <summary>
	/// The PathBaseDeserializer is looked up under a null key. The FieldUri, IndexedFieldUri and
	/// AlternateFieldUri classes below make the same call.
	/// </summary>
	public ExtendedFieldUriDeserializer(string p0) : base(p0) { pathBaseDeserializer = PathBaseDeserializer.GetInstance(null); }
	public override void uyzam(XmlReader p0, xfunq p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				switch (p0.LocalName) {
				case "DistinguishedPropertySetId":
					string str0 = p0.ReadContentAsString();
					// zwwme is set only after izvrg.nzysh has returned, so it marks that slegx
					// actually holds a converted value.
					p1.slegx = izvrg.nzysh(str0);
					p1.zwwme = true;
					break;
				case "PropertySetId":
					p1.vjrru = p0.ReadContentAsString();
					break;
				case "PropertyTag":
					p1.tcope = p0.ReadContentAsString();
					break;
				case "PropertyName":
					p1.nlroh = p0.ReadContentAsString();
					break;
				case "PropertyId":
					// Content that is not an integer makes ReadContentAsInt throw, so the
					// following assignment never runs and qirss stays unset.
					p1.xdjqg = p0.ReadContentAsInt();
					p1.qirss = true;
					break;
				case "PropertyType":
					string str = p0.ReadContentAsString();
					// The text is converted by muxrn.puptq before it is stored in mkcqz.
					p1.mkcqz = muxrn.puptq(str);
					break;
				default:
					pathBaseDeserializer.ReadPathBase(p0, p1);
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Converts a FieldURI value through rjamx.txyrl into vjovg and forwards any other name to
/// PathBaseDeserializer.
/// </summary>
internal class FieldUriDeserializer: loqhh<plzye> {
	private PathBaseDeserializer pathBaseDeserializer;
	public static FieldUriDeserializer GetInstance(string p0) {
		FieldUriDeserializer instance = nddso.peips<FieldUriDeserializer>(p0);
		if (instance == null) {
			instance = new FieldUriDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public FieldUriDeserializer(string p0) : base(p0) { pathBaseDeserializer = PathBaseDeserializer.GetInstance(null); }
	public override void uyzam(XmlReader p0, plzye p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				string str;
				switch (localname) {
				case "FieldURI":
					str = p0.ReadContentAsString();
					p1.vjovg = rjamx.txyrl(str);
					break;
				default:
					pathBaseDeserializer.ReadPathBase(p0, p1);
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Converts FieldURI through suucf.kmlqn into bzpdy and keeps FieldIndex as a raw string in lgwim.
/// Other names go to PathBaseDeserializer.
/// </summary>
internal class IndexedFieldUriDeserializer: loqhh<rwhys> {
	private PathBaseDeserializer pathBaseDeserializer;
	public static IndexedFieldUriDeserializer GetInstance(string p0) {
		IndexedFieldUriDeserializer instance = nddso.peips<IndexedFieldUriDeserializer>(p0);
		if (instance == null) {
			instance = new IndexedFieldUriDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public IndexedFieldUriDeserializer(string p0) : base(p0) { pathBaseDeserializer = PathBaseDeserializer.GetInstance(null); }
	public override void uyzam(XmlReader p0, rwhys p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				string str;
				switch (localname) {
				case "FieldURI":
					str = p0.ReadContentAsString();
					p1.bzpdy = suucf.kmlqn(str);
					break;
				case "FieldIndex":
					p1.lgwim = p0.ReadContentAsString();
					break;
				default:
					pathBaseDeserializer.ReadPathBase(p0, p1);
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Converts FieldURI through mehsi.kyzbn into knufp and forwards any other name to
/// PathBaseDeserializer.
/// </summary>
internal class AlternateFieldUriDeserializer: loqhh<juuia> {
	private PathBaseDeserializer pathBaseDeserializer;
	public static AlternateFieldUriDeserializer GetInstance(string p0) {
		AlternateFieldUriDeserializer instance = nddso.peips<AlternateFieldUriDeserializer>(p0);
		if (instance == null) {
			instance = new AlternateFieldUriDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public AlternateFieldUriDeserializer(string p0) : base(p0) { pathBaseDeserializer = PathBaseDeserializer.GetInstance(null); }
	public override void uyzam(XmlReader p0, juuia p1) {
		if (qqgqu(p0)) uzcoh(p0);
		do {
			if ((p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)) {
				string localname = p0.LocalName;
				string str;
				switch (localname) {
				case "FieldURI":
					str = p0.ReadContentAsString();
					p1.knufp = mehsi.kyzbn(str);
					break;
				default:
					pathBaseDeserializer.ReadPathBase(p0, p1);
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
	}
}

/// <summary>
/// Gathers the text of Value children into the string array efgad of a sctrv, appending to any
/// values already there.
/// </summary>
internal class ValueListDeserializer: loqhh<sctrv> {
	public static ValueListDeserializer GetInstance(string p0) {
		ValueListDeserializer instance = nddso.peips<ValueListDeserializer>(p0);
		if (instance == null) {
			instance = new ValueListDeserializer(p0);
			nddso.qovip(instance);
		}
		return instance;
	}

	public ValueListDeserializer(string p0) : base(p0) {
	}
	public override void uyzam(XmlReader p0, sctrv p1) {
		if (qqgqu(p0)) uzcoh(p0);
		List<string> values;
		// Seeding from the existing efgad keeps earlier values. For example, ["a"] followed by
		// <Value>b</Value><Value/> ends as ["a", "b", ""].
		if (p1.efgad == null) {
			values = new List<string>();
		} else {
			values = new List<string>(p1.efgad);
		}
		do {
			if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
				string localname = p0.LocalName;
				string str;
				switch (localname) {
				case "Value":
					// An empty Value element adds an empty string without moving the reader;
					// otherwise Read moves onto the text node and its Value is added to the list.
					if (p0.IsEmptyElement) {
						values.Add(string.Empty);
						break;
					}
					p0.Read();
					str = p0.Value;
					values.Add(str);
					break;
				default:
					break;
				}
			}
			if (ibdvv) uzcoh(p0);
		} while (ovvrv(p0));
		// The array is assigned once, after the loop, so efgad is non-null afterwards even when no
		// Value child appears.
		p1.efgad = values.ToArray();
	}
}

}
