using System;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GetDiscoverySearchConfiguration".
	/// </summary>
	internal class wvzeb : fsdzc<vioah>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="wvzeb" /> serializable type.
		/// </summary>
		public static wvzeb asfuu(string p0, string p1)
		{
			// The lookup key joins namespace and element name with a slash. For example, namespace
			// "urn:a" and name "Foo" give "urn:a/Foo". The same name under two namespaces
			// therefore gets two instances.
			wvzeb al_instance = wdrjs.pbdvx<wvzeb>(p1 + "/" + p0);
			// On a miss, a new instance is built and registered, so later calls with the same pair
			// get it back from the lookup.
			if (al_instance == null)
			{
				al_instance = new wvzeb(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public wvzeb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The base-type serializer gets a null element name, so it adds its fields inside this
			// element instead of opening one of its own.
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="wvzeb" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, vioah p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// The start element is written only when this serializer has a name. The end
				// element further down uses the same test, so the two calls stay paired. With no
				// name, the children go straight into whatever element the caller has open.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			// Base-type content is written before this type's own children, so the inherited
			// fields always come first in the output.
			this.baseTypeSerializer.dresv(p0, p1);
			// A null list writes no Mailboxes wrapper at all. An empty list still writes an empty
			// Mailboxes element.
			if (p1.ydjnz != null)
			{
				p0.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string alv_item in p1.ydjnz)
				{
					vjliv.vlxbk(p0, alv_item, "LegacyDN", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			// The flag decides whether SearchArchiveOnly is written at all. When it is false, the
			// element is left out even if the value is true, so an unset value and an explicit
			// false give different XML.
			if (p1.hldue != false)
			{
				vjliv.eycbg(p0, p1.izgzn, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/SetHoldOnMailboxes".
	/// </summary>
	internal class yigkn : fsdzc<dagsc>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="yigkn" /> serializable type.
		/// </summary>
		public static yigkn dsdzk(string p0, string p1)
		{
			yigkn al_instance = wdrjs.pbdvx<yigkn>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new yigkn(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public yigkn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="yigkn" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, dagsc p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named, and closed under the same test at the end of the method.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			// The children below are written in this fixed order. Moving a call changes the
			// element order in the output.
			vjliv.oiknc(p0, p1.xngbf, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(p0, p1.fqxeo, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(p0, p1.kvbwz, "Query", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// A null list writes no Mailboxes wrapper. An empty list writes an empty one.
			if (p1.nlrer != null)
			{
				p0.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string alv_item in p1.nlrer)
				{
					vjliv.vlxbk(p0, alv_item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			vjliv.vlxbk(p0, p1.pdhcl, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// The element is written only when its companion flag is set, so an explicit false can
			// be told apart from an unset value.
			if (p1.vqcyk != false)
			{
				vjliv.eycbg(p0, p1.bljwl, "IncludeNonIndexableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// Deduplication has its own flag for the same reason. Each boolean is guarded on its
			// own.
			if (p1.giscl != false)
			{
				vjliv.eycbg(p0, p1.hzgqc, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			vjliv.vlxbk(p0, p1.gapor, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.vlxbk(p0, p1.awpcf, "ItemHoldPeriod", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GetHoldOnMailboxes".
	/// </summary>
	internal class slkdt : fsdzc<jotxy>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="slkdt" /> serializable type.
		/// </summary>
		public static slkdt vrllt(string p0, string p1)
		{
			slkdt al_instance = wdrjs.pbdvx<slkdt>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new slkdt(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public slkdt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="slkdt" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, jotxy p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.wiqlj, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GetInPlaceHoldConfiguration".
	/// </summary>
	internal class krahh : fsdzc<vnwgv>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="krahh" /> serializable type.
		/// </summary>
		public static krahh gomyd(string p0, string p1)
		{
			krahh al_instance = wdrjs.pbdvx<krahh>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new krahh(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public krahh(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="krahh" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, vnwgv p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.gnjya, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// The flag decides whether ExpandGroupMembership is written at all, whatever its
			// value.
			if (p1.pzbeb != false)
			{
				vjliv.eycbg(p0, p1.ytiwp, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// This second boolean is guarded by its own flag, independent of the one above.
			if (p1.iywfa != false)
			{
				vjliv.eycbg(p0, p1.usyjx, "InPlaceHoldConfigurationOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/SearchDiscoveryMailboxesPreview".
	/// </summary>
	internal class mmeja : fsdzc<ihldt>
	{
		private bpjhc baseTypeSerializer;
		private xhyii mailboxQuerySerializer;
		private cutlw previewShapeSerializer;
		private rqjov sortBySerializer;


		/// <summary>
		///  Returns an instance of the <see cref="mmeja" /> serializable type.
		/// </summary>
		public static mmeja iqbpm(string p0, string p1)
		{
			mmeja al_instance = wdrjs.pbdvx<mmeja>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new mmeja(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public mmeja(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="mmeja" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, ihldt p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			// A null list writes no SearchQueries wrapper. An empty list writes an empty one.
			if (p1.rqwos != null)
			{
				p0.WriteStartElement("m", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (qwbxp alv_item in p1.rqwos)
				{
					// The child serializer is fetched again for each item and stored in the field,
					// which keeps only the last one fetched.
					this.mailboxQuerySerializer = xhyii.ssdda("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.mailboxQuerySerializer.yybsn(p0, alv_item);
				}

				p0.WriteEndElement();
			}

			vjliv.oiknc(p0, p1.ckbbp, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// PreviewItemResponseShape is written only when a shape object is present.
			if (p1.dkexu != null)
			{
				this.previewShapeSerializer = cutlw.xjqgt("PreviewItemResponseShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.previewShapeSerializer.yybsn(p0, p1.dkexu);
			}

			// SortBy is written only when a sort object is present.
			if (p1.vqxxw != null)
			{
				this.sortBySerializer = rqjov.juhsf("SortBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.sortBySerializer.yybsn(p0, p1.vqxxw);
			}

			vjliv.vlxbk(p0, p1.nvspm, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			if (p1.kfabo != false)
			{
				vjliv.eycbg(p0, p1.dsxvo, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// PageSize is written only when its flag is set. When the flag is clear, no PageSize
			// element appears, whatever the value.
			if (p1.oynri != false)
			{
				vjliv.wtpxv(p0, p1.xmxkh, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			vjliv.vlxbk(p0, p1.xusrl, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// PageDirection is guarded by its own flag, separate from the one for PageSize.
			if (p1.hulcm != false)
			{
				vjliv.oiknc(p0, p1.fxfbe, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GetSearchableMailboxes".
	/// </summary>
	internal class dvmhl : fsdzc<pwfly>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="dvmhl" /> serializable type.
		/// </summary>
		public static dvmhl razjn(string p0, string p1)
		{
			dvmhl al_instance = wdrjs.pbdvx<dvmhl>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new dvmhl(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public dvmhl(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="dvmhl" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, pwfly p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.vbwnb, "SearchFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// The flag decides whether ExpandGroupMembership is written at all.
			if (p1.seacf != false)
			{
				vjliv.eycbg(p0, p1.cbqhi, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/SetDiscoverySearchConfiguration".
	/// </summary>
	internal class bmnjx : fsdzc<pctut>
	{
		private bpjhc baseTypeSerializer;
		private vzuwz userMailboxSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="bmnjx" /> serializable type.
		/// </summary>
		public static bmnjx wpnqz(string p0, string p1)
		{
			bmnjx al_instance = wdrjs.pbdvx<bmnjx>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new bmnjx(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public bmnjx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="bmnjx" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, pctut p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			// Each list below follows the same rule: null writes no wrapper, and empty writes an
			// empty wrapper.
			if (p1.vrfhp != null)
			{
				p0.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (aekwq alv_item in p1.vrfhp)
				{
					// The serializer is fetched for each item and overwrites the field, so the
					// field holds only the last one fetched.
					this.userMailboxSerializer = vzuwz.ewrrl("UserMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.userMailboxSerializer.yybsn(p0, alv_item);
				}

				p0.WriteEndElement();
			}

			if (p1.yzwdp != null)
			{
				p0.WriteStartElement("m", "Keywords", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string alv_item in p1.yzwdp)
				{
					vjliv.vlxbk(p0, alv_item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			vjliv.vlxbk(p0, p1.bhrlp, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			if (p1.qpoit != null)
			{
				// Senders and Recipients both write their items as SmtpAddress elements, each
				// under its own wrapper.
				p0.WriteStartElement("m", "Senders", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string alv_item in p1.qpoit)
				{
					vjliv.vlxbk(p0, alv_item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			if (p1.iyfvi != null)
			{
				p0.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string alv_item in p1.iyfvi)
				{
					vjliv.vlxbk(p0, alv_item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			// FromDate and ToDate each have their own flag. Either one can be written without the
			// other.
			if (p1.dzqmu != false)
			{
				vjliv.yovxo(p0, p1.zoivq, "FromDate", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (p1.dtcni != false)
			{
				vjliv.yovxo(p0, p1.fjdxt, "ToDate", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// Each message kind is written as its own SearchItemKind element inside MessageTypes.
			if (p1.kgwca != null)
			{
				p0.WriteStartElement("m", "MessageTypes", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (vkthh alv_item in p1.kgwca)
				{
					vjliv.oiknc(p0, alv_item, "SearchItemKind", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}

				p0.WriteEndElement();
			}

			// The three booleans below are each written only when their own flag is set.
			if (p1.bnrxo != false)
			{
				vjliv.eycbg(p0, p1.iqzss, "SearchDumpster", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (p1.yvdgq != false)
			{
				vjliv.eycbg(p0, p1.qjyvj, "IncludePersonalArchive", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			if (p1.dotww != false)
			{
				vjliv.eycbg(p0, p1.jzqhy, "IncludeUnsearchableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/UpdateDiscoveryMailboxRecipientRoleEntries".
	/// </summary>
	internal class cbfct : fsdzc<msdsq>
	{
		private bpjhc baseTypeSerializer;
		private ufkjt deleteRuleSerializer;
		private jjhyn setRuleSerializer;
		private hooky createRuleSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="cbfct" /> serializable type.
		/// </summary>
		public static cbfct dsqbf(string p0, string p1)
		{
			cbfct al_instance = wdrjs.pbdvx<cbfct>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new cbfct(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public cbfct(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="cbfct" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, msdsq p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.lfwiy, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// RemoveOutlookRuleBlob is written only when its flag is set, whatever its value.
			if (p1.etdvv != false)
			{
				vjliv.eycbg(p0, p1.ehqbb, "RemoveOutlookRuleBlob", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			// A null list writes no Operations element. An empty list writes an empty one.
			if (p1.gxkhw != null)
			{
				p0.WriteStartElement("m", "Operations", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (idqns alv_item in p1.gxkhw)
				{
					// Each test compares the exact runtime type, so a subclass of one of these
					// types matches none of them. An item that matches none of the three types is
					// skipped, with nothing written for it.
					if (alv_item.GetType() == typeof(utanb))
					{
						this.deleteRuleSerializer = ufkjt.ejmaf("DeleteRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.deleteRuleSerializer.yybsn(p0, (utanb)alv_item);
					}

					// These tests are separate ifs rather than else-ifs. Only exact-type matches
					// write anything, so at most one can match a given item.
					if (alv_item.GetType() == typeof(cvjwu))
					{
						this.setRuleSerializer = jjhyn.ztwmh("SetRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.setRuleSerializer.yybsn(p0, (cvjwu)alv_item);
					}

					if (alv_item.GetType() == typeof(egoxq))
					{
						this.createRuleSerializer = hooky.kyydr("CreateRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.createRuleSerializer.yybsn(p0, (egoxq)alv_item);
					}
				}

				p0.WriteEndElement();
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GetDiscoveryMailboxRecipientRoleEntries".
	/// </summary>
	internal class agvqx : fsdzc<cakrq>
	{
		private bpjhc baseTypeSerializer;


		/// <summary>
		///  Returns an instance of the <see cref="agvqx" /> serializable type.
		/// </summary>
		public static agvqx gqzcl(string p0, string p1)
		{
			agvqx al_instance = wdrjs.pbdvx<agvqx>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new agvqx(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public agvqx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="agvqx" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, cakrq p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.wrsqk, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializable object representing the XML shema "http://schemas.microsoft.com/exchange/services/2006/messages/GenerateMessageTrackingReport".
	/// </summary>
	internal class olono : fsdzc<vvtzf>
	{
		private bpjhc baseTypeSerializer;
		private vffjc recipientFilterSerializer;
		private tqbgk propertySerializer;


		/// <summary>
		///  Returns an instance of the <see cref="olono" /> serializable type.
		/// </summary>
		public static olono ojtuc(string p0, string p1)
		{
			olono al_instance = wdrjs.pbdvx<olono>(p1 + "/" + p0);
			if (al_instance == null)
			{
				al_instance = new olono(p0, p1);
				wdrjs.qcusm(al_instance);
			}

			return al_instance;
		}


		/// <summary>
		/// Creates a new XmlObject of the given element name and namespace.
		/// </summary>
		public olono(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseTypeSerializer = bpjhc.ppsao(null, xmlNamespace);
		}


		/// <summary>
		/// Writes the <see cref="olono" /> to the XML representation.
		/// </summary>
		public override void yybsn(XmlWriter p0, vvtzf p1)
		{

			// write startElement if the element has a name
			if (this.roqst != null)
			{
				// Opened only when named. The closing call below uses the same test.
				p0.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}

			this.baseTypeSerializer.dresv(p0, p1);
			vjliv.vlxbk(p0, p1.nbrgv, "Scope", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			vjliv.oiknc(p0, p1.avccq, "ReportTemplate", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// RecipientFilter is written only when a filter object is present.
			if (p1.bwrik != null)
			{
				this.recipientFilterSerializer = vffjc.fojvd("RecipientFilter", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.recipientFilterSerializer.yybsn(p0, p1.bwrik);
			}

			vjliv.vlxbk(p0, p1.xvsnr, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// ReturnQueueEvents is written only when its flag is set.
			if (p1.gdtxh != false)
			{
				vjliv.eycbg(p0, p1.ytrua, "ReturnQueueEvents", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}

			vjliv.vlxbk(p0, p1.zngto, "DiagnosticsLevel", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			// A null list writes no Properties element. An empty list writes an empty one.
			if (p1.nqssf != null)
			{
				p0.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (jkfph alv_item in p1.nqssf)
				{
					// The property serializer is fetched again for each item and overwrites the
					// field.
					this.propertySerializer = tqbgk.kxqpo("TrackingPropertyType",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					this.propertySerializer.yybsn(p0, alv_item);
				}

				p0.WriteEndElement();
			}

			// write endElement only if the element has a name
			if (this.roqst != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
