using System;
using System.Xml;

namespace alvodor {

	internal class dsafw : nchqh<alvodor.sdnvo> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static dsafw xwvtc (string pname, string pns) {
			// The registry key is the namespace, a slash, then the name. A null name yields a key
			// of the namespace followed by "/", so the base serializers obtained below share one
			// entry per namespace.
			dsafw lookup = cilai.uohqr<dsafw>(pns + "/" + pname);
			// Only the first request for a key constructs and registers an instance. Later
			// requests return that same instance, so per-instance state is shared by every caller
			// using the key.
			if (lookup == null) {
				lookup = new dsafw(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public dsafw (string pname, string pns) : base(pname, pns) {
			// The base serializer is requested with a null name. Its output is written inside this
			// serializer's own element rather than under a separate name.
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, sdnvo data) {
			// The start and end writes test the same condition so they stay paired. If only one of
			// them changes, the writer gets an unbalanced element.
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// The base content is written between this element's start and end, so it becomes the
			// element's children.
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class fmmox : nchqh<alvodor.jpvqb> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static fmmox ydwrc (string pname, string pns) {
			fmmox lookup = cilai.uohqr<fmmox>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new fmmox(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public fmmox (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, jpvqb data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class swoqi : nchqh<alvodor.igard> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static swoqi exmdb (string pname, string pns) {
			swoqi lookup = cilai.uohqr<swoqi>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new swoqi(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public swoqi (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, igard data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class asjvp : nchqh<alvodor.ozydb> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static asjvp lospu (string pname, string pns) {
			asjvp lookup = cilai.uohqr<asjvp>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new asjvp(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public asjvp (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, ozydb data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class wftqx : nchqh<alvodor.lunej> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static wftqx kmqvs (string pname, string pns) {
			wftqx lookup = cilai.uohqr<wftqx>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new wftqx(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public wftqx (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, lunej data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class gwakt : nchqh<alvodor.zsxxr> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static gwakt kdvcp (string pname, string pns) {
			gwakt lookup = cilai.uohqr<gwakt>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new gwakt(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public gwakt (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, zsxxr data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class jhkoi : nchqh<alvodor.klqfj> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static jhkoi fyibo (string pname, string pns) {
			jhkoi lookup = cilai.uohqr<jhkoi>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new jhkoi(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public jhkoi (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, klqfj data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class ebvfy : nchqh<alvodor.edphh> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static ebvfy lncfi (string pname, string pns) {
			ebvfy lookup = cilai.uohqr<ebvfy>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new ebvfy(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public ebvfy (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, edphh data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class lecnj : nchqh<alvodor.pvtyj> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static lecnj gwqxp (string pname, string pns) {
			lecnj lookup = cilai.uohqr<lecnj>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new lecnj(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public lecnj (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, pvtyj data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class rzipw : nchqh<alvodor.lvkjw> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static rzipw tlvpz (string pname, string pns) {
			rzipw lookup = cilai.uohqr<rzipw>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new rzipw(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public rzipw (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, lvkjw data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class faqld : nchqh<alvodor.njzuh> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static faqld ovhfk (string pname, string pns) {
			faqld lookup = cilai.uohqr<faqld>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new faqld(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public faqld (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, njzuh data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class khfas : nchqh<alvodor.ryljd> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static khfas epgka (string pname, string pns) {
			khfas lookup = cilai.uohqr<khfas>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new khfas(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public khfas (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, ryljd data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class sjzwm : nchqh<alvodor.nyspo> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static sjzwm owjmc (string pname, string pns) {
			sjzwm lookup = cilai.uohqr<sjzwm>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new sjzwm(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public sjzwm (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, nyspo data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class zuzqm : nchqh<alvodor.fihdq> {
		private alvodor.qqwll baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static zuzqm ncuau (string pname, string pns) {
			zuzqm lookup = cilai.uohqr<zuzqm>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new zuzqm(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public zuzqm (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.qqwll.jezwi(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, fihdq data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class zcypx : nchqh<alvodor.kksmw> {
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static zcypx otxxl (string pname, string pns) {
			zcypx lookup = cilai.uohqr<zcypx>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new zcypx(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public zcypx (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, kksmw data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class drjuv : nchqh<alvodor.sehfv> {
		private alvodor.zcypx baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static drjuv bwcaj (string pname, string pns) {
			drjuv lookup = cilai.uohqr<drjuv>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new drjuv(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public drjuv (string pname, string pns) : base(pname, pns) {
			// The base serializer is requested without a name, so it adds no element of its own
			// inside this one.
			baseSchema = alvodor.zcypx.otxxl(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, sehfv data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// The base output comes first, then OrganizerLocation, then AttendeeLocation. The
			// element order in the document follows the order of these calls.
			baseSchema.jsriw(writer,data);
			nvzew.ahnxp(writer,data.jvnlh,"OrganizerLocation","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			nvzew.ahnxp(writer,data.lwqlh,"AttendeeLocation","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class ueciz : nchqh<alvodor.dstal> {
		private alvodor.zcypx baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static ueciz nwopf (string pname, string pns) {
			ueciz lookup = cilai.uohqr<ueciz>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new ueciz(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public ueciz (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.zcypx.otxxl(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, dstal data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class smgch : nchqh<alvodor.ioyfe> {
		private alvodor.zcypx baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static smgch lwkrb (string pname, string pns) {
			smgch lookup = cilai.uohqr<smgch>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new smgch(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public smgch (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.zcypx.otxxl(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, ioyfe data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.jsriw(writer,data);
			// OccurrenceDate is written on every call. IsOccurrencePresent depends on its flag.
			nvzew.alceg(writer,data.hjzjp,"OccurrenceDate","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			// The flag decides whether IsOccurrencePresent appears. When the flag is false, the
			// element is left out entirely, even if the value would be false.
			if (data.lsbkb) {
				nvzew.faipr(writer,data.piymg,"IsOccurrencePresent","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class rbypu : nchqh<alvodor.httjb> {
		private alvodor.ueciz deleteFromFolderSchema;
		private alvodor.smgch deletedOccurrenceSchema;
		private alvodor.drjuv locationBasedSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static rbypu wqnlj (string pname, string pns) {
			rbypu lookup = cilai.uohqr<rbypu>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new rbypu(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public rbypu (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, httjb data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// When the condition object is null, only the wrapper element is written.
			if (data.cvody != null) {
				// These checks compare exact runtime types. An instance of a subclass of any of
				// these types matches no branch and writes nothing inside the wrapper.
				if (data.cvody.GetType() == typeof(dstal)) {
					// The serializer is looked up on every call, and the registry hands back the
					// same instance after the first lookup. The field only holds the result of the
					// most recent lookup.
					deleteFromFolderSchema = ueciz.nwopf("DeleteFromFolderStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deleteFromFolderSchema.jsriw(writer, (dstal)data.cvody);
				}
				if (data.cvody.GetType() == typeof(ioyfe)) {
					deletedOccurrenceSchema = smgch.lwkrb("DeletedOccurrenceStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deletedOccurrenceSchema.jsriw(writer, (ioyfe)data.cvody);
				}
				if (data.cvody.GetType() == typeof(sehfv)) {
					locationBasedSchema = drjuv.bwcaj("LocationBasedStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					locationBasedSchema.jsriw(writer, (sehfv)data.cvody);
				}
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class anfkw : nchqh<alvodor.dumvk> {
		private alvodor.rvxzu clientExtensionSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static anfkw vozbt (string pname, string pns) {
			anfkw lookup = cilai.uohqr<anfkw>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new anfkw(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public anfkw (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, dumvk data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// ActionId and ExtensionId are written on every call, before the optional
			// ClientExtension element.
			nvzew.cnbca(writer,data.fhvgz,"ActionId","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.uspwn);
			nvzew.ahnxp(writer,data.piszk,"ExtensionId","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.uspwn);
			// ClientExtension is written only when present. When absent, no element is emitted for
			// it.
			if (data.jldvv != null) {
				clientExtensionSchema = rvxzu.carqf("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
				clientExtensionSchema.jsriw(writer,data.jldvv);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class uedhr : nchqh<alvodor.fcgov> {
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static uedhr gwrem (string pname, string pns) {
			uedhr lookup = cilai.uohqr<uedhr>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new uedhr(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public uedhr (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, fcgov data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// UserId is written on every call. The elements that follow it are each optional.
			nvzew.ahnxp(writer,data.xtwnu,"UserId","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.uspwn);
			// EnabledOnly appears only when its flag is set, so an unset flag and a false value
			// are not distinguished in the output.
			if (data.seodc) {
				nvzew.faipr(writer,data.bqgsp,"EnabledOnly","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.uspwn);
			}
			// A null list omits the UserEnabledExtensions element. An empty list still writes the
			// element with no children. For example, two entries produce one wrapper holding two
			// String elements.
			if (data.aqldy != null) {
				writer.WriteStartElement("t", "UserEnabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in data.aqldy) {
					nvzew.ahnxp(writer,item,"String","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}
			// The same null-versus-empty rule as above applies to UserDisabledExtensions.
			if (data.lnzpu != null) {
				writer.WriteStartElement("t", "UserDisabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in data.lnzpu) {
					nvzew.ahnxp(writer,item,"String","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class nfuze : nchqh<alvodor.yggoe> {
		private alvodor.iiudt conversationIdSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static nfuze sqfml (string pname, string pns) {
			nfuze lookup = cilai.uohqr<nfuze>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new nfuze(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public nfuze (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, yggoe data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// ConversationId is optional, while SyncState is always written after it.
			if (data.ldptj != null) {
				conversationIdSchema = iiudt.zoecq("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				conversationIdSchema.jsriw(writer,data.ldptj);
			}
			nvzew.zyaqt(writer,data.qvlpd,"SyncState","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class orpis : nchqh<alvodor.vdibq> {
		private alvodor.aiqez additionalPropertySchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static orpis vchak (string pname, string pns) {
			orpis lookup = cilai.uohqr<orpis>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new orpis(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public orpis (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, vdibq data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// BaseShape is written before AdditionalProperties. Every list entry is written as an
			// ExtendedFieldURI element.
			nvzew.cnbca(writer,data.mfesr,"BaseShape","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			// A null list omits AdditionalProperties. An empty list writes the wrapper element
			// with no children.
			if (data.pjmgj != null) {
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (xfunq item in data.pjmgj) {
					// The registry returns the same instance for every item, so repeating this
					// lookup inside the loop does not create a new serializer per entry.
					additionalPropertySchema = aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					additionalPropertySchema.jsriw(writer,item);
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class balgw : alvodor.cqnpr {
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static balgw hdqag (string pname, string pns) {
			balgw lookup = cilai.uohqr<balgw>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new balgw(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public balgw (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public void flqup (System.Xml.XmlWriter writer, alvodor.vurqw data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class mbwxc : nchqh<alvodor.baddy> {
		private alvodor.balgw baseSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static mbwxc qutaj (string pname, string pns) {
			mbwxc lookup = cilai.uohqr<mbwxc>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new mbwxc(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public mbwxc (string pname, string pns) : base(pname, pns) {
			// The base serializer is requested without a name, so its call adds nothing between
			// this element's start and RuleId.
			baseSchema = alvodor.balgw.hdqag(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, baddy data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.flqup(writer,data);
			nvzew.ahnxp(writer,data.lntvv,"RuleId","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class fqxkg : nchqh<alvodor.phnbw> {
		private alvodor.balgw baseSchema;
		private alvodor.tfriy ruleSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static fqxkg fpseb (string pname, string pns) {
			fqxkg lookup = cilai.uohqr<fqxkg>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new fqxkg(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public fqxkg (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.balgw.hdqag(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, phnbw data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.flqup(writer,data);
			// The Rule element is written only when the rule object is present. Otherwise this
			// element contains only the base output.
			if (data.bsqmi != null) {
				ruleSchema = tfriy.mvdwr("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
				ruleSchema.jsriw(writer,data.bsqmi);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class npcqx : nchqh<alvodor.bqeju> {
		private alvodor.balgw baseSchema;
		private alvodor.tfriy ruleSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static npcqx bkpec (string pname, string pns) {
			npcqx lookup = cilai.uohqr<npcqx>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new npcqx(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public npcqx (string pname, string pns) : base(pname, pns) {
			baseSchema = alvodor.balgw.hdqag(null,pns);
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, bqeju data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			baseSchema.flqup(writer,data);
			if (data.atjej != null) {
				ruleSchema = tfriy.mvdwr("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
				ruleSchema.jsriw(writer,data.atjej);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class ppmto : nchqh<alvodor.pvxkw> {
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static ppmto mimwk (string pname, string pns) {
			ppmto lookup = cilai.uohqr<ppmto>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new ppmto(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public ppmto (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, pvxkw data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class knirt : nchqh<alvodor.bwuyo> {
		private alvodor.iiudt itemIdSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static knirt atbyc (string pname, string pns) {
			knirt lookup = cilai.uohqr<knirt>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new knirt(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public knirt (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, bwuyo data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// ActionType is written first and NewReminderTime last on every call. ItemId is
			// written between them only when present.
			nvzew.cnbca(writer,data.eqyfl,"ActionType","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (data.xeggx != null) {
				itemIdSchema = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSchema.jsriw(writer,data.xeggx);
			}
			nvzew.ahnxp(writer,data.itvua,"NewReminderTime","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class sgbxr : nchqh<alvodor.klmrj> {
		private alvodor.rinjj detailedSuggestionsWindowSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static sgbxr bguju (string pname, string pns) {
			sgbxr lookup = cilai.uohqr<sgbxr>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new sgbxr(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public sgbxr (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, klmrj data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// Each numeric or enumerated setting is written only when its paired flag is set. This
			// keeps a default value such as zero from being sent as though it were chosen.
			if (data.yunuc) {
				nvzew.xyxyo(writer,data.ebsod,"GoodThreshold","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (data.kojep) {
				nvzew.xyxyo(writer,data.gestd,"MaximumResultsByDay","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (data.jqlhb) {
				nvzew.xyxyo(writer,data.kizrj,"MaximumNonWorkHourResultsByDay","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (data.gwmxr) {
				nvzew.xyxyo(writer,data.mdwsp,"MeetingDurationInMinutes","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (data.kkgej) {
				nvzew.cnbca(writer,data.edira,"MinimumSuggestionQuality","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			// DetailedSuggestionsWindow is written only when present. Its position among the
			// siblings follows the order of these calls.
			if (data.fueja != null) {
				detailedSuggestionsWindowSchema = rinjj.ntzhe("DetailedSuggestionsWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
				detailedSuggestionsWindowSchema.jsriw(writer,data.fueja);
			}
			// CurrentMeetingTime also depends on its own flag.
			if (data.ajhgr) {
				nvzew.alceg(writer,data.iplck,"CurrentMeetingTime","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			// GlobalObjectId is written last on every call.
			nvzew.ahnxp(writer,data.gcqyx,"GlobalObjectId","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}

	internal class yxhng : nchqh<alvodor.kgodd> {
		private alvodor.rinjj timeWindowSchema;
		/// <summary>
		///Gets the registered schema instance, creating and registering it if needed.
		///</summary>
		public static yxhng ngpub (string pname, string pns) {
			yxhng lookup = cilai.uohqr<yxhng>(pns + "/" + pname);
			if (lookup == null) {
				lookup = new yxhng(pname,pns);
				cilai.mmgtf(lookup);
			}
			return lookup;
		}

		 ///<summary>
		///Ctor.
		///</summary>
		public yxhng (string pname, string pns) : base(pname, pns) {
		}

		///<summary>
		///Serializes specified data object to specified XML writer.
		///</summary>
		public override void jsriw(System.Xml.XmlWriter writer, kgodd data) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea),uhbjz,tjnea);
			}
			// TimeWindow is optional and comes before the flagged interval and view settings.
			if (data.tsdvl != null) {
				timeWindowSchema = rinjj.ntzhe("TimeWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeWindowSchema.jsriw(writer,data.tsdvl);
			}
			// Each of the following elements is written only when its flag is set. When both flags
			// are clear, only TimeWindow can appear.
			if (data.ygsim) {
				nvzew.xyxyo(writer,data.vnhia,"MergedFreeBusyIntervalInMinutes","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (data.rvpje) {
				nvzew.cnbca(writer,data.uvbfb,"RequestedView","http://schemas.microsoft.com/exchange/services/2006/types",bitfo.rnoyk);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
