/*
 * Writes a family of object graphs to an XmlWriter as nested XML elements, with one serializer
 * class per data type, each deriving from sqdeb<T> and overriding mrrhq. Every class gets its
 * instance through a static factory that asks zisuh.wrqqn for one keyed by namespace, a slash and
 * the element name; only on a null result does it build a new one and hand it to zisuh.gbcdu. In
 * mrrhq each serializer opens its own element when zimpc is non-null, writes scalar children
 * through ylrii helpers, passes nested objects and arrays to the factories of the other classes
 * here, then closes its element. Several response writers first run a hyhzx serializer built with
 * a null element name, so its children land inside the same element ahead of the type-specific
 * ones.
 */
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Writes an initg as nine count fields and a Date, followed by an optional averages block that
	/// wimzq writes.
	/// </summary>
	internal class tsxpw: sqdeb<initg>{
		/// <summary>
		/// Holds the wimzq fetched during the most recent mrrhq call; it is reassigned right before
		/// each use, so nothing left from an earlier call is read.
		/// </summary>
		private wimzq averagesSerializer;
		/// <summary>
		/// Example: turvz("X", ns) asks zisuh.wrqqn&lt;tsxpw&gt; for the key ns + "/X"; a non-null
		/// result is returned as it is, so the constructor runs only when that lookup yields null.
		/// </summary>
		public static tsxpw turvz(string elementName,string xmlNamespace) {
			tsxpw serializer = zisuh.wrqqn<tsxpw>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new tsxpw(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public tsxpw(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		/// <summary>
		/// Child elements come out in the order of the calls below, so moving a line changes the
		/// document that is produced.
		/// </summary>
		public override void mrrhq(XmlWriter writer,initg value) {
			// A null zimpc means no wrapper element: the fields go straight into whatever element
			// the caller has open, which is how the response serializers below embed the shared
			// hyhzx part.
			string elementName = base.zimpc;
			if (elementName != null) {
				// The prefix comes from xhyby.ddnpf applied to the namespace xtwsz, and zimpc is
				// used as the local name.
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			ylrii.mgbbb(writer,value.kmmcv,"AutoAttendantCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.eztey,"FailedCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.tbeay,"FaxCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.xlwvd,"MissedCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.klgvz,"OtherCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.nxnpc,"OutboundCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.jibdv,"SubscriberAccessCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.dpjri,"VoiceMailCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.mgbbb(writer,value.xdscu,"TotalCalls","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			// Date is written with jupmx rather than with the mgbbb writer used for the nine
			// counts above it.
			ylrii.jupmx(writer,value.sfsln,"Date","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			// A null averages object leaves AudioMetricsAverages out entirely rather than writing
			// an empty element.
			if (value.jlmmh != null) {
				this.averagesSerializer = wimzq.ngpuq("AudioMetricsAverages","http://schemas.microsoft.com/exchange/services/2006/types");
				this.averagesSerializer.mrrhq(writer, value.jlmmh);
			}
			// zimpc is tested again so that this end call pairs with the start call above; if the
			// two checks saw different values, the writer's element nesting would go out of step.
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes a vdtnz as up to six optional metric blocks, each handled by cwyww, followed by the
	/// count of sampled calls.
	/// </summary>
	internal class wimzq: sqdeb<vdtnz>{
		/// <summary>
		/// Reused for all six metric blocks; each block fetches a fresh reference under its own
		/// element name before writing.
		/// </summary>
		private cwyww metricSerializer;
		public static wimzq ngpuq(string elementName,string xmlNamespace) {
			wimzq serializer = zisuh.wrqqn<wimzq>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new wimzq(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public wimzq(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		public override void mrrhq(XmlWriter writer,vdtnz value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			// Each metric is written only when it is non-null, so the output can hold anywhere
			// from none to all six blocks.
			if (value.xyybx != null) {
				// The six blocks share one class but use different keys: for example, this block
				// looks up namespace + "/NMOS" and the next one looks up namespace +
				// "/NMOSDegradation".
				this.metricSerializer = cwyww.cnvzi("NMOS","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.xyybx);
			}
			if (value.cibjv != null) {
				this.metricSerializer = cwyww.cnvzi("NMOSDegradation","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.cibjv);
			}
			if (value.udwha != null) {
				this.metricSerializer = cwyww.cnvzi("Jitter","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.udwha);
			}
			if (value.drkln != null) {
				this.metricSerializer = cwyww.cnvzi("PercentPacketLoss","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.drkln);
			}
			if (value.zxkht != null) {
				this.metricSerializer = cwyww.cnvzi("RoundTrip","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.zxkht);
			}
			if (value.hawlj != null) {
				this.metricSerializer = cwyww.cnvzi("BurstLossDuration","http://schemas.microsoft.com/exchange/services/2006/types");
				this.metricSerializer.mrrhq(writer, value.hawlj);
			}
			// The sampled-call count is written after the metric blocks whether or not any of
			// those blocks were present.
			ylrii.mgbbb(writer,value.zqymw,"TotalAudioQualityCallsSampled","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes an eswvi as a TotalValue child followed by a TotalCount child, both through pmkbq; it
	/// has no nested objects, so it needs no serializer fields.
	/// </summary>
	internal class cwyww: sqdeb<eswvi>{
		public static cwyww cnvzi(string elementName,string xmlNamespace) {
			cwyww serializer = zisuh.wrqqn<cwyww>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new cwyww(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public cwyww(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		public override void mrrhq(XmlWriter writer,eswvi value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			ylrii.pmkbq(writer,value.eayjv,"TotalValue","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.jkzxw,"TotalCount","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes a wecxd as the shared response part, produced by hyhzx, followed by an optional
	/// CallDataRecords list whose entries bphvz writes.
	/// </summary>
	internal class wtwmc: sqdeb<wecxd>{
		/// <summary>
		/// Fetched once in the constructor, unlike recordSerializer, which is fetched again for
		/// every record.
		/// </summary>
		private hyhzx responseSerializer;
		private bphvz recordSerializer;
		public static wtwmc pzpyo(string elementName,string xmlNamespace) {
			wtwmc serializer = zisuh.wrqqn<wtwmc>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new wtwmc(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public wtwmc(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			// The null element name makes the hyhzx output go inline into this element, and it is
			// built with the namespace this serializer was created with.
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,wecxd value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			// Passing value here requires wecxd to be accepted by hyhzx.mrrhq; the shared fields
			// therefore come before CallDataRecords in the output.
			this.responseSerializer.mrrhq(writer, value);
			// A null array leaves out CallDataRecords, while an empty array still writes the
			// wrapper element with no CDRData children.
			if (value.yosxl != null) {
				// The wrapper uses the fixed prefix m and the messages namespace instead of
				// xhyby.ddnpf, while each entry inside it uses the types namespace.
				writer.WriteStartElement("m","CallDataRecords","http://schemas.microsoft.com/exchange/services/2006/messages");
				zswit[] records = value.yosxl;
				for (int i = 0; i < records.Length; i++) {
					zswit record = records[i];
					// The lookup repeats with the same key on every pass; for example, three
					// records give three CDRData elements inside one wrapper.
					this.recordSerializer = bphvz.itier("CDRData","http://schemas.microsoft.com/exchange/services/2006/types");
					this.recordSerializer.mrrhq(writer, record);
				}
				// Closes only CallDataRecords; the outer element, if one was opened, is closed
				// below.
				writer.WriteEndElement();
			}
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes one zswit as a CDRData entry: a run of scalar fields, an optional AudioQualityMetrics
	/// block written by irrtv, and a trailing CreationTime.
	/// </summary>
	internal class bphvz: sqdeb<zswit>{
		private irrtv qualitySerializer;
		public static bphvz itier(string elementName,string xmlNamespace) {
			bphvz serializer = zisuh.wrqqn<bphvz>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new bphvz(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public bphvz(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		public override void mrrhq(XmlWriter writer,zswit value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			// CallStartTime and CreationTime use jupmx, CallDuration uses kivny, and every other
			// scalar field here uses zvqnb.
			ylrii.jupmx(writer,value.rljag,"CallStartTime","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.zibdj,"CallType","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.glhnc,"CallIdentity","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.skeby,"ParentCallIdentity","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.hjxwd,"UMServerName","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.mzjyu,"DialPlanGuid","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.eiied,"DialPlanName","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.kivny(writer,value.nklzf,"CallDuration","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.cmflv,"IPGatewayAddress","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.nkhhx,"IPGatewayName","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.agulr,"GatewayGuid","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.ktclb,"CalledPhoneNumber","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.oxnuw,"CallerPhoneNumber","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.oiihq,"OfferResult","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.vnkhp,"DropCallReason","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.jkaak,"ReasonForCall","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.mgdob,"TransferredNumber","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.vigxn,"DialedString","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.askix,"CallerMailboxAlias","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.pxtjx,"CalleeMailboxAlias","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.njixd,"CallerLegacyExchangeDN","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.ixcpi,"CalleeLegacyExchangeDN","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.petpc,"AutoAttendantName","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			// AudioQualityMetrics sits between AutoAttendantName and CreationTime and is skipped
			// when null; CreationTime is written in either case.
			if (value.bskvu != null) {
				this.qualitySerializer = irrtv.jgmto("AudioQualityMetrics","http://schemas.microsoft.com/exchange/services/2006/types");
				this.qualitySerializer.mrrhq(writer, value.bskvu);
			}
			ylrii.jupmx(writer,value.tzhbj,"CreationTime","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes an xujte as flat quality values, nine through pmkbq and AudioCodec through zvqnb,
	/// with no nested serializers.
	/// </summary>
	internal class irrtv: sqdeb<xujte>{
		public static irrtv jgmto(string elementName,string xmlNamespace) {
			irrtv serializer = zisuh.wrqqn<irrtv>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new irrtv(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public irrtv(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
		}
		public override void mrrhq(XmlWriter writer,xujte value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			ylrii.pmkbq(writer,value.rgwpw,"NMOS","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.qjxdf,"NMOSDegradation","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.ywidw,"NMOSDegradationPacketLoss","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.twysd,"NMOSDegradationJitter","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.isbyi,"Jitter","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.tlgdn,"PacketLoss","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.gusei,"RoundTrip","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.emhup,"BurstDensity","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.pmkbq(writer,value.vqjhx,"BurstDuration","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			ylrii.zvqnb(writer,value.haxqi,"AudioCodec","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.yshws);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Adds no fields of its own: its element contains only what the shared hyhzx serializer writes
	/// for the xmqfb.
	/// </summary>
	internal class aoqnc: sqdeb<xmqfb>{
		private hyhzx responseSerializer;
		public static aoqnc kjhnm(string elementName,string xmlNamespace) {
			aoqnc serializer = zisuh.wrqqn<aoqnc>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new aoqnc(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public aoqnc(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			// As in the other response writers, a null element name makes the hyhzx output inline
			// into this element.
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,xmqfb value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes a bqflh as the shared response part followed by an optional RecognitionResult, which
	/// azdgx writes.
	/// </summary>
	internal class fgglt: sqdeb<bqflh>{
		private hyhzx responseSerializer;
		private azdgx resultSerializer;
		public static fgglt nsnda(string elementName,string xmlNamespace) {
			fgglt serializer = zisuh.wrqqn<fgglt>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new fgglt(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public fgglt(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,bqflh value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// When the result is null, the element holds only the shared response fields.
			if (value.ijnyi != null) {
				// The RecognitionResult element is in the messages namespace, while the Result
				// inside it is in the types namespace.
				this.resultSerializer = azdgx.ihnif("RecognitionResult","http://schemas.microsoft.com/exchange/services/2006/messages");
				this.resultSerializer.mrrhq(writer, value.ijnyi);
			}
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes an iaaun as a single Result child.
	/// </summary>
	internal class azdgx: sqdeb<iaaun>{
		public static azdgx ihnif(string elementName,string xmlNamespace) {
			azdgx serializer = zisuh.wrqqn<azdgx>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new azdgx(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public azdgx(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		public override void mrrhq(XmlWriter writer,iaaun value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			// Unlike most fields in this document, Result is passed psgpe.bsajy instead of
			// psgpe.yshws.
			ylrii.zvqnb(writer,value.vxzpg,"Result","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.bsajy);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes an ijgzk as the shared response part followed by an optional RecognitionId, which
	/// yizet writes.
	/// </summary>
	internal class jeyob: sqdeb<ijgzk>{
		private hyhzx responseSerializer;
		private yizet idSerializer;
		public static jeyob mxeoj(string elementName,string xmlNamespace) {
			jeyob serializer = zisuh.wrqqn<jeyob>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new jeyob(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public jeyob(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,ijgzk value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			if (value.juexp != null) {
				// Uses the messages namespace for RecognitionId, matching how RecognitionResult is
				// handled above.
				this.idSerializer = yizet.xivan("RecognitionId","http://schemas.microsoft.com/exchange/services/2006/messages");
				this.idSerializer.mrrhq(writer, value.juexp);
			}
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes an nmroo as a single RequestId child, which is also passed psgpe.bsajy.
	/// </summary>
	internal class yizet: sqdeb<nmroo>{
		public static yizet xivan(string elementName,string xmlNamespace) {
			yizet serializer = zisuh.wrqqn<yizet>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new yizet(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public yizet(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {}
		public override void mrrhq(XmlWriter writer,nmroo value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			ylrii.zvqnb(writer,value.lbmpx,"RequestId","http://schemas.microsoft.com/exchange/services/2006/types",psgpe.bsajy);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes a ypqqt as the shared response part followed by HasChanged and PictureData, both in
	/// the messages namespace.
	/// </summary>
	internal class hfioc: sqdeb<ypqqt>{
		private hyhzx responseSerializer;
		public static hfioc hflae(string elementName,string xmlNamespace) {
			hfioc serializer = zisuh.wrqqn<hfioc>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new hfioc(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public hfioc(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,ypqqt value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// Both fields are written without a null check here, right after the shared part, in
			// this order.
			ylrii.qazrt(writer,value.krace,"HasChanged","http://schemas.microsoft.com/exchange/services/2006/messages",psgpe.yshws);
			ylrii.sibyq(writer,value.yesiu,"PictureData","http://schemas.microsoft.com/exchange/services/2006/messages",psgpe.yshws);
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
	/// <summary>
	/// Writes a hapbp as the shared response part followed by an optional RetentionPolicyTags list
	/// whose entries iygyt writes.
	/// </summary>
	internal class rcdtq: sqdeb<hapbp>{
		private hyhzx responseSerializer;
		private iygyt tagSerializer;
		public static rcdtq vqkrb(string elementName,string xmlNamespace) {
			rcdtq serializer = zisuh.wrqqn<rcdtq>(xmlNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new rcdtq(elementName,xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public rcdtq(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null,xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer,hapbp value) {
			string elementName = base.zimpc;
			if (elementName != null) {
				writer.WriteStartElement(xhyby.ddnpf(base.xtwsz),base.zimpc,base.xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// Follows the same list pattern as CallDataRecords: a null array omits the wrapper,
			// and an empty array writes an empty one.
			if (value.hvmcz != null) {
				writer.WriteStartElement("m","RetentionPolicyTags","http://schemas.microsoft.com/exchange/services/2006/messages");
				wespe[] tags = value.hvmcz;
				for (int i = 0; i < tags.Length; i++) {
					wespe tag = tags[i];
					// Each tag is written as a RetentionPolicyTag element in the types namespace,
					// inside the messages-namespace wrapper.
					this.tagSerializer = iygyt.kwfnr("RetentionPolicyTag","http://schemas.microsoft.com/exchange/services/2006/types");
					this.tagSerializer.mrrhq(writer, tag);
				}
				writer.WriteEndElement();
			}
			if (base.zimpc != null) {
				writer.WriteEndElement();
			}
		}}
}
