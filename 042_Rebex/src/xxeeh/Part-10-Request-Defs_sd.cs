/*
 * Writes request objects as XML elements through an XmlWriter, one writer class per request type,
 * using element names in the Exchange Web Services messages and types namespaces. Each class is
 * fetched through a static factory that first looks in the zisuh registry under the key namespace
 * + "/" + elementName and creates and registers a new instance only when none is found. A write
 * call opens the element when a local name is set, then lets a base writer add the shared content,
 * then writes the type's own fields in a fixed order, and finally closes the element. Child
 * objects and arrays are written by further cached writers fetched during the write.
 */
namespace xxeeh {

	/// <summary>
	/// Writes the ssydo request: shared base content, then SmtpAddress, an optional DataType and
	/// SharedFolderId, in that order.
	/// </summary>
	internal class xipoj : sqdeb<ssydo>
	{
		private gfgof baseSerializer;

		public  static xipoj stlsq(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash, so name "X" in namespace "N"
			// gives "N/X"; a null name is joined as empty text and gives "N/".
			xipoj ret = zisuh.wrqqn<xipoj>(xmlNamespace + "/" + elementName);
			// Only a lookup miss creates an instance, and it is registered at once so later calls
			// with the same pair get this same object back.
			if (ret == null) { ret = new xipoj(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public xipoj(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The base writer is made with a null element name, so its own write call opens no
			// element and its output becomes part of this element's content.
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, ssydo obj)
		{
			string localName = zimpc;
			// A null local name means the caller only wants the content, as with the base writers
			// made above, so neither start nor end tag is written.
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			// Base content is written first so that it comes before this type's own child
			// elements; the order of the calls below sets the order of the children in the output.
			baseSerializer.vxjfp(xml_writer, obj);
			ylrii.zvqnb(xml_writer, obj.ubuot, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			// DataType is written only when the libmu flag is set; when it is false, ukfua is not
			// written at all, whatever it holds.
			if (obj.libmu)
				ylrii.rjvsn(xml_writer, obj.ukfua, "DataType", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ylrii.zvqnb(xml_writer, obj.nupgi, "SharedFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			// This check matches the one at the start, so an end tag is written only when a start
			// tag was.
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class gevoa : sqdeb<hlhmv>
	{
		private gfgof baseSerializer;
		private mhbms sharingFolderIdSerializer;

		public  static gevoa xqhia(string elementName, string xmlNamespace)
		{
			gevoa ret = zisuh.wrqqn<gevoa>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new gevoa(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public gevoa(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, hlhmv obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			// A null trwkq writes no SharingFolderId element at all.
			if (obj.trwkq != null)
			{
				// The field is simply overwritten on every write with the cached instance from the
				// factory, so it holds whichever writer was fetched last.
				sharingFolderIdSerializer = mhbms.dizoi("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				sharingFolderIdSerializer.mrrhq(xml_writer, obj.trwkq);
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class tpwvr : sqdeb<ulaxg>
	{
		private gfgof baseSerializer;
		private mhbms folderToShareSerializer;

		public  static tpwvr xrhtj(string elementName, string xmlNamespace)
		{
			tpwvr ret = zisuh.wrqqn<tpwvr>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new tpwvr(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public tpwvr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, ulaxg obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			// The children follow the order IdOfFolderToShare, SenderSmtpAddress, Recipients; a
			// null jwomy leaves out only the first one.
			if (obj.jwomy != null)
			{
				folderToShareSerializer = mhbms.dizoi("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderToShareSerializer.mrrhq(xml_writer, obj.jwomy);
			}
			ylrii.zvqnb(xml_writer, obj.jtsih, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			// A null zldmn leaves out the Recipients element, while an empty array still writes an
			// empty Recipients element.
			if (obj.zldmn != null) {
				xml_writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.zldmn.Length; index++)
					ylrii.zvqnb(xml_writer, obj.zldmn[index], "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				xml_writer.WriteEndElement();
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Unlike the other writers it derives from zwemy and has no override; the four writers below
	/// call its iqsnn method to write the content shared by their request types.
	/// </summary>
	internal class pfmpa : zwemy
	{
		private gfgof baseSerializer;
		private kazst mailboxSerializer;

		public  static pfmpa adzho(string elementName, string xmlNamespace)
		{
			pfmpa ret = zisuh.wrqqn<pfmpa>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new pfmpa(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public pfmpa(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		/// <summary>
		/// The object passed in is the derived request itself, so mkoul, epuol, eltol and mmxxx
		/// must each be usable as feyoh; the Mailbox child is written only when hxuox is set.
		/// </summary>
		public void iqsnn(System.Xml.XmlWriter xml_writer, feyoh obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			if (obj.hxuox != null)
			{
				mailboxSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				mailboxSerializer.mrrhq(xml_writer, obj.hxuox);
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class qlana : sqdeb<mkoul>
	{
		private pfmpa requestSerializer;
		private gvutv delegateUserSerializer;

		public  static qlana rxptl(string elementName, string xmlNamespace)
		{
			qlana ret = zisuh.wrqqn<qlana>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new qlana(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public qlana(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Built with a null name, so its output is merged into this element's content rather
			// than wrapped in an element of its own.
			requestSerializer = pfmpa.adzho(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, mkoul obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			// The shared part, including any Mailbox, comes before DelegateUsers and
			// DeliverMeetingRequests.
			requestSerializer.iqsnn(xml_writer, obj);
			if (obj.jyyll != null) {
				xml_writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.jyyll.Length; index++)
				{
					// Each DelegateUser entry is written with the same cached writer, fetched
					// again on every pass of the loop.
					delegateUserSerializer = gvutv.xofko("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					delegateUserSerializer.mrrhq(xml_writer, obj.jyyll[index]);
				}
				xml_writer.WriteEndElement();
			}
			// DeliverMeetingRequests is written only when mgtua is set; otherwise cmzfj is
			// ignored.
			if (obj.mgtua)
				ylrii.rjvsn(xml_writer, obj.cmzfj, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class rvamp : sqdeb<epuol>
	{
		private pfmpa requestSerializer;
		private cuamx userIdSerializer;

		public  static rvamp zmgpc(string elementName, string xmlNamespace)
		{
			rvamp ret = zisuh.wrqqn<rvamp>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new rvamp(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public rvamp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			requestSerializer = pfmpa.adzho(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, epuol obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			// UserIds follows the shared content; a null fztig leaves it out, while an empty array
			// gives an empty UserIds element.
			requestSerializer.iqsnn(xml_writer, obj);
			if (obj.fztig != null) {
				xml_writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.fztig.Length; index++)
				{
					userIdSerializer = cuamx.qnlmz("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
					userIdSerializer.mrrhq(xml_writer, obj.fztig[index]);
				}
				xml_writer.WriteEndElement();
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class xcqhs : sqdeb<eltol>
	{
		private pfmpa requestSerializer;
		private gvutv delegateUserSerializer;

		public  static xcqhs fpzxx(string elementName, string xmlNamespace)
		{
			xcqhs ret = zisuh.wrqqn<xcqhs>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new xcqhs(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public xcqhs(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			requestSerializer = pfmpa.adzho(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, eltol obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			requestSerializer.iqsnn(xml_writer, obj);
			if (obj.fqavh != null) {
				xml_writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.fqavh.Length; index++)
				{
					delegateUserSerializer = gvutv.xofko("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					delegateUserSerializer.mrrhq(xml_writer, obj.fqavh[index]);
				}
				xml_writer.WriteEndElement();
			}
			// Same gating as in qlana: the bpmdk flag decides whether qdisr is written.
			if (obj.bpmdk)
				ylrii.rjvsn(xml_writer, obj.qdisr, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class eeqkg : sqdeb<mmxxx>
	{
		private pfmpa requestSerializer;
		private cuamx userIdSerializer;

		public  static eeqkg ojqmv(string elementName, string xmlNamespace)
		{
			eeqkg ret = zisuh.wrqqn<eeqkg>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new eeqkg(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public eeqkg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			requestSerializer = pfmpa.adzho(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, mmxxx obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			requestSerializer.iqsnn(xml_writer, obj);
			// IncludePermissions is written with no flag check and with psgpe.bsajy instead of
			// psgpe.yshws, and it comes before UserIds.
			ylrii.qazrt(xml_writer, obj.booje, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
			if (obj.kscjy != null) {
				xml_writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.kscjy.Length; index++)
				{
					userIdSerializer = cuamx.qnlmz("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
					userIdSerializer.mrrhq(xml_writer, obj.kscjy[index]);
				}
				xml_writer.WriteEndElement();
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class sasae : sqdeb<rkpap>
	{
		private gfgof baseSerializer;
		private mhwaw alternateIdSerializer;
		private ktzut alternatePublicFolderIdSerializer;
		private lvszb alternatePublicFolderItemIdSerializer;

		public  static sasae fqkpr(string elementName, string xmlNamespace)
		{
			sasae ret = zisuh.wrqqn<sasae>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new sasae(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public sasae(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, rkpap obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			// DestinationFormat is written with no flag check, before SourceIds.
			ylrii.rjvsn(xml_writer, obj.kjhsh, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
			if (obj.afpvu != null) {
				xml_writer.WriteStartElement("m", "SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.afpvu.Length; index++)
				{
					// Each entry is matched by its exact runtime type, so an entry of a subclass
					// or of any other type passes none of the three tests and is skipped without
					// output.
					if (obj.afpvu[index].GetType() == typeof(yokls))
					{
						alternateIdSerializer = mhwaw.nazwj("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types");
						alternateIdSerializer.mrrhq(xml_writer, (yokls) obj.afpvu[index]);
					}
					if (obj.afpvu[index].GetType() == typeof(zbvjr))
					{
						alternatePublicFolderIdSerializer = ktzut.pechd("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						alternatePublicFolderIdSerializer.mrrhq(xml_writer, (zbvjr) obj.afpvu[index]);
					}
					if (obj.afpvu[index].GetType() == typeof(ffgpo))
					{
						alternatePublicFolderItemIdSerializer = lvszb.takqe("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						alternatePublicFolderItemIdSerializer.mrrhq(xml_writer, (ffgpo) obj.afpvu[index]);
					}
				}
				xml_writer.WriteEndElement();
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class oovjv : sqdeb<yuzen>
	{
		private gfgof baseSerializer;
		private rhssw mailboxSerializer;
		private esebf userOofSettingsSerializer;

		public  static oovjv irbem(string elementName, string xmlNamespace)
		{
			oovjv ret = zisuh.wrqqn<oovjv>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new oovjv(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public oovjv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, yuzen obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			if (obj.xzkfe != null)
			{
				// Mailbox is written only when xzkfe is non-null and exactly of type nhidv; any
				// other runtime type writes nothing.
				if (obj.xzkfe.GetType() == typeof(nhidv))
				{
					mailboxSerializer = rhssw.miijh("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxSerializer.mrrhq(xml_writer, (nhidv) obj.xzkfe);
				}
			}
			if (obj.szifs != null)
			{
				// UserOofSettings follows Mailbox and is likewise written only for an object
				// exactly of type esour.
				if (obj.szifs.GetType() == typeof(esour))
				{
					userOofSettingsSerializer = esebf.wfosl("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
					userOofSettingsSerializer.mrrhq(xml_writer, (esour) obj.szifs);
				}
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class dchqr : sqdeb<tfsto>
	{
		private gfgof baseSerializer;
		private rhssw mailboxSerializer;

		public  static dchqr dfovg(string elementName, string xmlNamespace)
		{
			dchqr ret = zisuh.wrqqn<dchqr>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new dchqr(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public dchqr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, tfsto obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			if (obj.mnruu != null)
			{
				// The single optional child is written only for an object exactly of type nhidv;
				// anything else, or null, leaves the element with just its base content.
				if (obj.mnruu.GetType() == typeof(nhidv))
				{
					mailboxSerializer = rhssw.miijh("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxSerializer.mrrhq(xml_writer, (nhidv) obj.mnruu);
				}
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

	internal class fzfma : sqdeb<xnbqs>
	{
		private gfgof baseSerializer;
		private ajpwq timeZoneSerializer;
		private ornqa mailboxDataSerializer;
		private hlgfo freeBusyViewOptionsSerializer;
		private obbqs suggestionsViewOptionsSerializer;

		public  static fzfma ydakp(string elementName, string xmlNamespace)
		{
			fzfma ret = zisuh.wrqqn<fzfma>(xmlNamespace + "/" + elementName);
			if (ret == null) { ret = new fzfma(elementName, xmlNamespace); zisuh.gbcdu(ret); }
			return ret;
		}

		public fzfma(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			baseSerializer = gfgof.sjzqy(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xml_writer, xnbqs obj)
		{
			string localName = zimpc;
			if (localName != null)
				xml_writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseSerializer.vxjfp(xml_writer, obj);
			// The children follow the order TimeZone, MailboxDataArray, FreeBusyViewOptions,
			// SuggestionsViewOptions, and each object child needs the exact type tested for it.
			if (obj.ivclx != null)
			{
				if (obj.ivclx.GetType() == typeof(cears))
				{
					timeZoneSerializer = ajpwq.wfsxd("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
					timeZoneSerializer.mrrhq(xml_writer, (cears) obj.ivclx);
				}
			}
			// A null vsrqq leaves out MailboxDataArray, while an empty array gives an empty
			// MailboxDataArray element.
			if (obj.vsrqq != null) {
				xml_writer.WriteStartElement("m", "MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				for (int index = 0; index < obj.vsrqq.Length; index++)
				{
					// The writer is asked for with an empty name rather than null, so its cache
					// key ends in "/" followed by nothing.
					mailboxDataSerializer = ornqa.dgusl("", "http://schemas.microsoft.com/exchange/services/2006/types");
					mailboxDataSerializer.mrrhq(xml_writer, obj.vsrqq[index]);
				}
				xml_writer.WriteEndElement();
			}
			if (obj.bqwzn != null)
			{
				if (obj.bqwzn.GetType() == typeof(rfttt))
				{
					freeBusyViewOptionsSerializer = hlgfo.jwllw("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					freeBusyViewOptionsSerializer.mrrhq(xml_writer, (rfttt) obj.bqwzn);
				}
			}
			// SuggestionsViewOptions is written last, and only when kyjcy is exactly of type
			// erotw.
			if (obj.kyjcy != null)
			{
				if (obj.kyjcy.GetType() == typeof(erotw))
				{
					suggestionsViewOptionsSerializer = obbqs.rxmea("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					suggestionsViewOptionsSerializer.mrrhq(xml_writer, (erotw) obj.kyjcy);
				}
			}
			if (localName != null)
				xml_writer.WriteEndElement();
		}
	}

}
