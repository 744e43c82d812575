/*
 * Writes request objects as XML through System.Xml.XmlWriter, with one serializer class per
 * request value type, built on nchqh<T> (twtxv on cqnpr). Each class gets its instances from a
 * static factory. The factory looks up cilai.uohqr under namespaceUri + "/" + elementName and, on
 * a null result, constructs an instance and hands it to cilai.mmgtf. Each writer method opens an
 * enclosing element only when the inherited uhbjz is non-null. It then writes the shared content
 * through a base serializer built with a null element name, appends the type's own children in a
 * fixed order, and closes only what it opened. Nested objects go to other serializers' jsriw,
 * arrays sit inside an "m"-prefixed wrapper element, and scalars go through nvzew helpers; cwsve,
 * hmxhg, eabeb and runcg take their shared part from twtxv.olxcn instead of ibnmu.gryin.
 */
namespace alvodor
{
	using System;
	using System.Xml;

	/// <summary>
	/// Writes a zsvba: shared content first, then ActingAs, RequestedConfiguration and
	/// ConfigurationRequestDetails, each only when its field is non-null.
	/// </summary>
	internal class kauvm : nchqh<zsvba> {
		/// <summary>
		/// Returns the instance cilai.uohqr finds under namespaceUri + "/" + elementName, or builds
		/// one and registers it with cilai.mmgtf when that lookup returns null. For element "X" in
		/// namespace "urn:a" the key is "urn:a/X". A null elementName concatenates as empty, giving
		/// "urn:a/".
		/// </summary>
		public static kauvm nkquy(string elementName, string namespaceUri) {
			kauvm serializer = cilai.uohqr<kauvm>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new kauvm(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Writes the content this type shares with the other request serializers; it is fetched
		/// once in the constructor with a null element name and this serializer's namespace.
		/// </summary>
		private ibnmu baseSerializer;

		/// <summary>
		/// Assigned inside jsriw just before use, not in the constructor, so it stays null until a
		/// value with ActingAs has been written.
		/// </summary>
		private awaij actingAsSerializer;

		private ppmto detailsSerializer;

		/// <summary>
		/// Hands name and namespace to nchqh and fetches the shared-content serializer through
		/// ibnmu.oeqkj, so it exists before jsriw first runs.
		/// </summary>
		public kauvm(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		/// <summary>
		/// The order of the calls below is the order of the children in the output: start tag,
		/// shared content, this type's own elements, end tag.
		/// </summary>
		public override void jsriw(System.Xml.XmlWriter writer, zsvba value) {
			// When uhbjz is null no element of its own is written, and everything lands inside
			// whatever element the caller has open. The prefix comes from ugqqb.kaynr for
			// namespace tjnea, and uhbjz is the local name.
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.jerjv != null) {
				// Asks the factory for a serializer under the fixed name ActingAs in the namespace
				// ending in /messages, independent of the names this serializer was built with.
				actingAsSerializer = awaij.umwlp("ActingAs", "http://schemas.microsoft.com/exchange/services/2006/messages");
				actingAsSerializer.jsriw(writer, value.jerjv);
			}
			if (value.bptfs != null) {
				// A null array omits the wrapper entirely. An empty array still writes an empty
				// RequestedConfiguration element, because start and end run regardless of count.
				// Three items yield three ConfigurationName children in array order.
				writer.WriteStartElement("m", "RequestedConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					frfxj[] items = value.bptfs;
					for (int i = 0; i < items.Length; i++) {
						frfxj item = items[i];
						{
							// Each item goes through nvzew.cnbca as ConfigurationName with
							// bitfo.rnoyk, the option passed for most scalar fields in these
							// classes.
							nvzew.cnbca(writer, item, "ConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (value.omtfn != null) {
				detailsSerializer = ppmto.mimwk("ConfigurationRequestDetails", "http://schemas.microsoft.com/exchange/services/2006/messages");
				detailsSerializer.jsriw(writer, value.omtfn);
			}
			// Must mirror the opening check exactly; closing without having opened, or the
			// reverse, would leave the writer's element nesting unbalanced.
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a zdzpd: shared content, then a ReminderItemActions wrapper holding one
	/// ReminderItemAction element per array entry.
	/// </summary>
	internal class szldn : nchqh<zdzpd> {
		public static szldn jafjy(string elementName, string namespaceUri) {
			szldn serializer = cilai.uohqr<szldn>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new szldn(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private knirt actionSerializer;

		public szldn(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, zdzpd value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			// Shared content is written before the wrapper, so it comes first inside the enclosing
			// element.
			baseSerializer.gryin(writer, value);
			if (value.wvxnw != null) {
				writer.WriteStartElement("m", "ReminderItemActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					bwuyo[] items = value.wvxnw;
					for (int i = 0; i < items.Length; i++) {
						bwuyo item = items[i];
						{
							// The wrapper is in the namespace ending in /messages, while each item
							// element is requested in the one ending in /types.
							actionSerializer = knirt.atbyc("ReminderItemAction", "http://schemas.microsoft.com/exchange/services/2006/types");
							actionSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a ksoun whose four optional scalars are each guarded by a separate boolean rather
	/// than by a null check.
	/// </summary>
	internal class mzour : nchqh<ksoun> {
		public static mzour xzpjz(string elementName, string namespaceUri) {
			mzour serializer = cilai.uohqr<mzour>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new mzour(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		public mzour(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, ksoun value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			// Only the flag decides. With ajoic false, BeginTime is left out even if ournj holds a
			// value; with it true, ournj is written even at its default. The same pairing holds
			// for EndTime, MaxItems and ReminderType below.
			if (value.ajoic)
				nvzew.alceg(writer, value.ournj, "BeginTime", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (value.awycg)
				nvzew.alceg(writer, value.ypboj, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (value.dvugs)
				nvzew.xyxyo(writer, value.dcali, "MaxItems", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (value.elass)
				nvzew.cnbca(writer, value.zmyrb, "ReminderType", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an lwnsl: shared content plus an optional RoomList element written by awaij, the
	/// serializer type kauvm uses for ActingAs.
	/// </summary>
	internal class xdkbx : nchqh<lwnsl> {
		public static xdkbx kxflk(string elementName, string namespaceUri) {
			xdkbx serializer = cilai.uohqr<xdkbx>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new xdkbx(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private awaij roomListSerializer;

		public xdkbx(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, lwnsl value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.pazpi != null) {
				roomListSerializer = awaij.umwlp("RoomList", "http://schemas.microsoft.com/exchange/services/2006/messages");
				roomListSerializer.jsriw(writer, value.pazpi);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a talqx, which adds nothing beyond the shared content, so its output is the optional
	/// enclosing element around what ibnmu.gryin writes.
	/// </summary>
	internal class hkulk : nchqh<talqx> {
		public static hkulk exhfs(string elementName, string namespaceUri) {
			hkulk serializer = cilai.uohqr<hkulk>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new hkulk(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		public hkulk(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, talqx value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a jcczg: shared content and, when ozkne is non-null, an EmailAddress element.
	/// </summary>
	internal class bkahi : nchqh<jcczg> {
		public static bkahi tgimp(string elementName, string namespaceUri) {
			bkahi serializer = cilai.uohqr<bkahi>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new bkahi(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private awaij emailAddressSerializer;

		public bkahi(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, jcczg value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.ozkne != null) {
				emailAddressSerializer = awaij.umwlp("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				emailAddressSerializer.jsriw(writer, value.ozkne);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an mhzux: shared content, an optional EmailAddress, then SharePointSiteUrl and State.
	/// </summary>
	internal class qrcly : nchqh<mhzux> {
		public static qrcly mvkjg(string elementName, string namespaceUri) {
			qrcly serializer = cilai.uohqr<qrcly>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new qrcly(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private awaij emailAddressSerializer;

		public qrcly(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, mhzux value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.ssmww != null) {
				emailAddressSerializer = awaij.umwlp("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/messages");
				emailAddressSerializer.jsriw(writer, value.ssmww);
			}
			// SharePointSiteUrl and State reach nvzew with no null or flag check here, so any
			// skipping of absent values is left to nvzew.ahnxp and nvzew.cnbca.
			nvzew.ahnxp(writer, value.gxpmy, "SharePointSiteUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.cnbca(writer, value.qgkxp, "State", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a kikgy with an optional UserConfiguration child; gedom below writes an awbxd the
	/// same way with the same ghlpy serializer.
	/// </summary>
	internal class fdhfs : nchqh<kikgy> {
		public static fdhfs drqnk(string elementName, string namespaceUri) {
			fdhfs serializer = cilai.uohqr<fdhfs>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new fdhfs(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private ghlpy configurationSerializer;

		public fdhfs(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, kikgy value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.ahtdc != null) {
				configurationSerializer = ghlpy.itmty("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationSerializer.jsriw(writer, value.ahtdc);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a zhway: an optional UserConfigurationName followed by UserConfigurationProperties.
	/// </summary>
	internal class tqdub : nchqh<zhway> {
		public static tqdub iieju(string elementName, string namespaceUri) {
			tqdub serializer = cilai.uohqr<tqdub>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new tqdub(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private hlefr configurationNameSerializer;

		public tqdub(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, zhway value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.xoqcv != null) {
				configurationNameSerializer = hlefr.tedip("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationNameSerializer.jsriw(writer, value.xoqcv);
			}
			// Written with no guard after the optional name, so whenever both appear the
			// properties element follows UserConfigurationName.
			nvzew.cnbca(writer, value.ivhkr, "UserConfigurationProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an mkywo: shared content and an optional UserConfigurationName via hlefr, like tqdub
	/// but without the properties element.
	/// </summary>
	internal class ekqeh : nchqh<mkywo> {
		public static ekqeh dqmli(string elementName, string namespaceUri) {
			ekqeh serializer = cilai.uohqr<ekqeh>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ekqeh(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private hlefr configurationNameSerializer;

		public ekqeh(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, mkywo value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.typms != null) {
				configurationNameSerializer = hlefr.tedip("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationNameSerializer.jsriw(writer, value.typms);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an awbxd: shared content and an optional UserConfiguration, identical in shape to
	/// fdhfs.
	/// </summary>
	internal class gedom : nchqh<awbxd> {
		public static gedom uzukz(string elementName, string namespaceUri) {
			gedom serializer = cilai.uohqr<gedom>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new gedom(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private ghlpy configurationSerializer;

		public gedom(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, awbxd value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.rbtuk != null) {
				configurationSerializer = ghlpy.itmty("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
				configurationSerializer.jsriw(writer, value.rbtuk);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a tbydm: SmtpAddress, an optional DataType, and SharedFolderId, in that order.
	/// </summary>
	internal class aljif : nchqh<tbydm> {
		public static aljif gxsbx(string elementName, string namespaceUri) {
			aljif serializer = cilai.uohqr<aljif>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new aljif(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		public aljif(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, tbydm value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			// SmtpAddress and SharedFolderId are passed to nvzew.ahnxp unguarded, while DataType
			// between them depends on oduvu being true.
			nvzew.ahnxp(writer, value.gilom, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (value.oduvu)
				nvzew.cnbca(writer, value.bpgee, "DataType", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.dxmiy, "SharedFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an ahyly with an optional SharingFolderId; objhy also backs IdOfFolderToShare in
	/// jzzuy, so one serializer type serves both element names.
	/// </summary>
	internal class hggha : nchqh<ahyly> {
		public static hggha tyudj(string elementName, string namespaceUri) {
			hggha serializer = cilai.uohqr<hggha>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new hggha(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private objhy folderIdSerializer;

		public hggha(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, ahyly value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.vurmm != null) {
				folderIdSerializer = objhy.vinwc("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderIdSerializer.jsriw(writer, value.vurmm);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an nmdnm: folder id, sender address, then a Recipients list of plain strings.
	/// </summary>
	internal class jzzuy : nchqh<nmdnm> {
		public static jzzuy oohgu(string elementName, string namespaceUri) {
			jzzuy serializer = cilai.uohqr<jzzuy>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new jzzuy(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private objhy folderIdSerializer;

		public jzzuy(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, nmdnm value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.uvexu != null) {
				folderIdSerializer = objhy.vinwc("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderIdSerializer.jsriw(writer, value.uvexu);
			}
			nvzew.ahnxp(writer, value.rgkfk, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (value.wytmr != null) {
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					// Each string becomes an SmtpAddress element in the namespace ending in
					// /types, inside a Recipients wrapper in the one ending in /messages, in array
					// order.
					string[] items = value.wytmr;
					for (int i = 0; i < items.Length; i++) {
						string item = items[i];
						{
							nvzew.ahnxp(writer, item, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Derives from cqnpr rather than nchqh and exposes olxcn taking a dcqac instead of overriding
	/// jsriw. cwsve, hmxhg, eabeb and runcg call olxcn for their shared part, which compiles only
	/// because their value types convert implicitly to dcqac.
	/// </summary>
	internal class twtxv : cqnpr {
		public static twtxv wmnsm(string elementName, string namespaceUri) {
			twtxv serializer = cilai.uohqr<twtxv>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new twtxv(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private awaij mailboxSerializer;

		public twtxv(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		/// <summary>
		/// Writes the shared content, then Mailbox from tniak when it is non-null. Callers append
		/// their own elements afterwards, so Mailbox precedes them.
		/// </summary>
		public void olxcn(System.Xml.XmlWriter writer, dcqac value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.tniak != null) {
				mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				mailboxSerializer.jsriw(writer, value.tniak);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a frelz: twtxv's part first, then a DelegateUsers list and a DeliverMeetingRequests
	/// value gated by zrhar. eabeb writes efqos with the same layout.
	/// </summary>
	internal class cwsve : nchqh<frelz> {
		public static cwsve tyklk(string elementName, string namespaceUri) {
			cwsve serializer = cilai.uohqr<cwsve>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new cwsve(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private twtxv delegateBaseSerializer;

		private dtjcp delegateUserSerializer;

		public cwsve(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			// The twtxv instance comes from its factory with a null element name, the way the
			// other classes fetch their ibnmu serializer.
			delegateBaseSerializer = twtxv.wmnsm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, frelz value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			// frelz is passed where olxcn expects a dcqac, so olxcn writes only what it reads
			// through the dcqac type.
			delegateBaseSerializer.olxcn(writer, value);
			if (value.ovtlt != null) {
				writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					pcigr[] items = value.ovtlt;
					for (int i = 0; i < items.Length; i++) {
						pcigr item = items[i];
						{
							delegateUserSerializer = dtjcp.akyhh("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
							delegateUserSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (value.zrhar)
				nvzew.cnbca(writer, value.fvoaq, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a wluup: twtxv's part, then a UserIds wrapper with one UserId element per npcez
	/// entry.
	/// </summary>
	internal class hmxhg : nchqh<wluup> {
		public static hmxhg sslpe(string elementName, string namespaceUri) {
			hmxhg serializer = cilai.uohqr<hmxhg>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new hmxhg(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private twtxv delegateBaseSerializer;

		private pxqav userIdSerializer;

		public hmxhg(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			delegateBaseSerializer = twtxv.wmnsm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, wluup value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			delegateBaseSerializer.olxcn(writer, value);
			if (value.dbbxv != null) {
				writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					npcez[] items = value.dbbxv;
					for (int i = 0; i < items.Length; i++) {
						npcez item = items[i];
						{
							userIdSerializer = pxqav.snual("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
							userIdSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Same element layout as cwsve for an efqos value: DelegateUsers list, then
	/// DeliverMeetingRequests when gckjg is true.
	/// </summary>
	internal class eabeb : nchqh<efqos> {
		public static eabeb qtlwr(string elementName, string namespaceUri) {
			eabeb serializer = cilai.uohqr<eabeb>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new eabeb(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private twtxv delegateBaseSerializer;

		private dtjcp delegateUserSerializer;

		public eabeb(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			delegateBaseSerializer = twtxv.wmnsm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, efqos value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			delegateBaseSerializer.olxcn(writer, value);
			if (value.mryka != null) {
				writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					pcigr[] items = value.mryka;
					for (int i = 0; i < items.Length; i++) {
						pcigr item = items[i];
						{
							delegateUserSerializer = dtjcp.akyhh("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
							delegateUserSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (value.gckjg)
				nvzew.cnbca(writer, value.grqny, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a cthgb: twtxv's part, IncludePermissions, then an optional UserIds list.
	/// </summary>
	internal class runcg : nchqh<cthgb> {
		public static runcg qpsdy(string elementName, string namespaceUri) {
			runcg serializer = cilai.uohqr<runcg>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new runcg(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private twtxv delegateBaseSerializer;

		private pxqav userIdSerializer;

		public runcg(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			delegateBaseSerializer = twtxv.wmnsm(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, cthgb value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			delegateBaseSerializer.olxcn(writer, value);
			// IncludePermissions is written unguarded and before UserIds, with bitfo.uspwn where
			// most fields in these classes pass bitfo.rnoyk.
			nvzew.faipr(writer, value.zpprp, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (value.mnvhx != null) {
				writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					npcez[] items = value.mnvhx;
					for (int i = 0; i < items.Length; i++) {
						npcez item = items[i];
						{
							userIdSerializer = pxqav.snual("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
							userIdSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a zfebf whose SourceIds array mixes identifier kinds. Each entry is written by the
	/// serializer that matches its exact runtime type.
	/// </summary>
	internal class rxfah : nchqh<zfebf> {
		public static rxfah fftje(string elementName, string namespaceUri) {
			rxfah serializer = cilai.uohqr<rxfah>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new rxfah(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private plvpd alternateIdSerializer;

		private atzgm alternatePublicFolderIdSerializer;

		private edhhf alternatePublicFolderItemIdSerializer;

		public rxfah(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, zfebf value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			// DestinationFormat is written unguarded ahead of SourceIds and, like
			// IncludePermissions in runcg, passes bitfo.uspwn.
			nvzew.cnbca(writer, value.dgiro, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (value.iohoq != null) {
				writer.WriteStartElement("m", "SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					bhnfi[] items = value.iohoq;
					for (int i = 0; i < items.Length; i++) {
						bhnfi item = items[i];
						{
							// GetType() == typeof compares exact types. An instance of a class
							// derived from cduuz, bqifi or bfkzt, or any other bhnfi type, matches
							// no branch and adds nothing to SourceIds. Entries must be non-null,
							// since GetType is called on each. The three tests are independent,
							// but an object has one runtime type, so at most one runs.
							if (item.GetType() == typeof(cduuz))
							{
								alternateIdSerializer = plvpd.rygbu("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types");
								alternateIdSerializer.jsriw(writer, (cduuz)item);
							}
							if (item.GetType() == typeof(bqifi))
							{
								alternatePublicFolderIdSerializer = atzgm.rfbsh("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
								alternatePublicFolderIdSerializer.jsriw(writer, (bqifi)item);
							}
							if (item.GetType() == typeof(bfkzt))
							{
								alternatePublicFolderItemIdSerializer = edhhf.zdcdr("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
								alternatePublicFolderItemIdSerializer.jsriw(writer, (bfkzt)item);
							}
						}
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an fpwit with an optional Mailbox and UserOofSettings, both requested in the
	/// namespace ending in /types.
	/// </summary>
	internal class rheto : nchqh<fpwit> {
		public static rheto nncnd(string elementName, string namespaceUri) {
			rheto serializer = cilai.uohqr<rheto>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new rheto(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private dnjfg mailboxSerializer;

		private sbdww oofSettingsSerializer;

		public rheto(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, fpwit value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			// The exact-type test skips Mailbox when cgixe is null or of any type other than
			// fcnkt, including a subclass. The UserOofSettings check below works the same way with
			// zvomg.
			if (value.cgixe != null && value.cgixe.GetType() == typeof(fcnkt)) {
				mailboxSerializer = dnjfg.dgkpa("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				mailboxSerializer.jsriw(writer, value.cgixe);
			}
			if (value.fbtym != null && value.fbtym.GetType() == typeof(zvomg)) {
				oofSettingsSerializer = sbdww.iadrb("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
				oofSettingsSerializer.jsriw(writer, value.fbtym);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a kozwh: shared content and a Mailbox that is written only when gdpne is exactly an
	/// fcnkt.
	/// </summary>
	internal class bpuup : nchqh<kozwh> {
		public static bpuup vwvdh(string elementName, string namespaceUri) {
			bpuup serializer = cilai.uohqr<bpuup>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new bpuup(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private dnjfg mailboxSerializer;

		public bpuup(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, kozwh value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.gdpne != null && value.gdpne.GetType() == typeof(fcnkt)) {
				mailboxSerializer = dnjfg.dgkpa("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				mailboxSerializer.jsriw(writer, value.gdpne);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a gfzcp: TimeZone, MailboxDataArray, FreeBusyViewOptions and SuggestionsViewOptions,
	/// in that order. Each part is skipped when absent, and each nested object also when it is not
	/// of its exact expected type.
	/// </summary>
	internal class xcstu : nchqh<gfzcp> {
		public static xcstu njtoo(string elementName, string namespaceUri) {
			xcstu serializer = cilai.uohqr<xcstu>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new xcstu(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		private ibnmu baseSerializer;

		private nmced timeZoneSerializer;

		private hfttf mailboxDataSerializer;

		private yxhng freeBusyOptionsSerializer;

		private sgbxr suggestionsOptionsSerializer;

		public xcstu(
			string elementName, string namespaceUri
		)
			: base(elementName, namespaceUri) {
			baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}

		public override void jsriw(System.Xml.XmlWriter writer, gfzcp value) {
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			baseSerializer.gryin(writer, value);
			if (value.rdxzl != null && value.rdxzl.GetType() == typeof(ymbdc)) {
				timeZoneSerializer = nmced.aymof("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeZoneSerializer.jsriw(writer, value.rdxzl);
			}
			// A null gsfyy omits MailboxDataArray; otherwise each yeebn entry goes to hfttf's
			// jsriw in array order inside the wrapper.
			if (value.gsfyy != null) {
				writer.WriteStartElement("m", "MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				{
					yeebn[] items = value.gsfyy;
					for (int i = 0; i < items.Length; i++) {
						yeebn item = items[i];
						{
							mailboxDataSerializer = hfttf.busrs("", "http://schemas.microsoft.com/exchange/services/2006/types");
							mailboxDataSerializer.jsriw(writer, item);
						}
					}
				}
				writer.WriteEndElement();
			}
			// Same exact-type rule as TimeZone: only a kgodd instance is written, and only a klmrj
			// instance below.
			if (value.fxybe != null && value.fxybe.GetType() == typeof(kgodd)) {
				freeBusyOptionsSerializer = yxhng.ngpub("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
				freeBusyOptionsSerializer.jsriw(writer, value.fxybe);
			}
			if (value.wucwd != null && value.wucwd.GetType() == typeof(klmrj)) {
				suggestionsOptionsSerializer = sgbxr.bguju("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
				suggestionsOptionsSerializer.jsriw(writer, value.wucwd);
			}
			if (uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
