/*
 * XML writers for request types in the Exchange 2006 types namespace, each taking one in-memory
 * value and writing it as nested elements through a shared XmlWriter. Each class has a static
 * factory that returns a cached instance from the cilai registry, keyed by namespace and name, and
 * creates and registers one on a miss. A write method optionally opens a wrapping element, writes
 * the value's members in a fixed order, and closes the wrapper. Members that can hold one of
 * several types are sent to a per-type child serializer. Some serializers are fetched with a null
 * name and called first by other serializers to write their leading, shared content.
 */
namespace alvodor {
	using System.IO;
	using System.Xml;
	using Rebex;


	/// <summary>
	/// Writes an lrcgq value: its Aggregate value, then at most one field-path element taken from
	/// bojke.
	/// </summary>
	internal class wsvcs : nchqh<lrcgq> {

		/// <summary>
		/// These three fields only hold the serializer most recently fetched for a path type. Each
		/// write fetches the serializer again from the registry and stores it here, so the fields
		/// carry nothing between calls.
		/// </summary>
		private aiqez extendedFieldUriSerializer;
		private lqatn indexedFieldUriSerializer;
		private rksln fieldUriSerializer;

		public static wsvcs oxurr(string name, string ns) {
			wsvcs serializer = cilai.uohqr<wsvcs>(ns + "/" + name);
			if (serializer == null) {
				serializer = new wsvcs(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public wsvcs(string name, string ns) : base(name, ns) {
		}

		/// <summary>
		/// The wrapper is opened and closed under the same uhbjz check, so start and end elements
		/// always pair. The prefix comes from ugqqb.kaynr applied to the namespace in tjnea.
		/// </summary>
		public override void jsriw(System.Xml.XmlWriter writer, lrcgq value) {
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			// Aggregate is written before the path, so it comes first in the output. Both this
			// call and the path branch below run on every write.
			nvzew.cnbca(writer , value.ycpkd, "Aggregate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			// A null bojke writes no path element at all.
			if (value.bojke != null) {
				// Matching uses exact runtime type equality, not "is". A subclass of xfunq, rwhys
				// or juuia matches no branch and writes nothing. A value has one runtime type, so
				// at most one of the three branches runs.
				if (value.bojke.GetType() == typeof(xfunq)) {
					extendedFieldUriSerializer = aiqez.wimmu("ExtendedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.jsriw(writer, (xfunq)value.bojke);
				}
				if (value.bojke.GetType() == typeof(rwhys)) {
					indexedFieldUriSerializer = lqatn.bbcxu("IndexedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.jsriw(writer, (rwhys)value.bojke);
				}
				if (value.bojke.GetType() == typeof(juuia)) {
					fieldUriSerializer = rksln.fwqey("FieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.jsriw(writer, (juuia)value.bojke);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes the Order member of an xnmir. It derives from cqnpr and exposes xrjcb rather than an
	/// override, and other serializers call it to write Order ahead of their own elements.
	/// </summary>
	internal class hispa : cqnpr {

		/// <summary>
		/// Same registry lookup as the other factories. Callers in this file pass a null name, so
		/// the key is the namespace followed by "/".
		/// </summary>
		public static hispa olpre(string name, string ns) {
			hispa serializer = cilai.uohqr<hispa>(ns + "/" + name);
			if (serializer == null) {
				serializer = new hispa(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public hispa(string name, string ns) : base(name, ns) {
		}

		/// <summary>
		/// When uhbjz is null, only the Order element is written, directly inside whatever element
		/// the caller has open.
		/// </summary>
		public void xrjcb(System.Xml.XmlWriter writer, xnmir value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			nvzew.cnbca(writer , value.edhnn, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an aguhd as the Order element followed by StandardGroupBy.
	/// </summary>
	internal class cfval : nchqh<aguhd> {

		private hispa baseSerializer;

		public static cfval iiwza(string name, string ns) {
			cfval serializer = cilai.uohqr<cfval>(ns + "/" + name);
			if (serializer == null) {
				serializer = new cfval(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The Order writer is fetched once, at construction, with a null name, and kept for every
		/// later write of this instance.
		/// </summary>
		public cfval(string name, string ns) : base(name, ns) {
			baseSerializer = hispa.olpre(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, aguhd value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// Order is written before StandardGroupBy, so Order comes first among the children.
			// The same value is passed on unchanged.
			baseSerializer.xrjcb(writer, value);
			// Unlike Order and Aggregate, this call passes bitfo.rnoyk rather than bitfo.uspwn as
			// the last argument.
			nvzew.cnbca(writer , value.qwyfk, "StandardGroupBy", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a bjwcx in three parts, in this order: the Order element from hispa, at most one
	/// field-path element from hoyzv, then an AggregateOn element from uvkda if it is set.
	/// </summary>
	internal class etdaf : nchqh<bjwcx> {

		private hispa baseSerializer;
		private rksln fieldUriSerializer;
		private aiqez extendedFieldUriSerializer;
		private lqatn indexedFieldUriSerializer;
		private wsvcs aggregateOnSerializer;

		public static etdaf dkhqg(string name, string ns) {
			etdaf serializer = cilai.uohqr<etdaf>(ns + "/" + name);
			if (serializer == null) {
				serializer = new etdaf(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public etdaf(string name, string ns) : base(name, ns) {
			baseSerializer = hispa.olpre(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, bjwcx value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// Order comes before the path and AggregateOn children.
			baseSerializer.xrjcb(writer, value);

			// The branches are the same exact-type match as in wsvcs, checked here in a different
			// order. A null hoyzv, or a type outside the three, writes no path.
			if (value.hoyzv != null) {
				if (value.hoyzv.GetType() == typeof(juuia)) {
					fieldUriSerializer = rksln.fwqey("FieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.jsriw(writer, (juuia)value.hoyzv);
				}
				if (value.hoyzv.GetType() == typeof(xfunq)) {
					extendedFieldUriSerializer = aiqez.wimmu("ExtendedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.jsriw(writer, (xfunq)value.hoyzv);
				}
				if (value.hoyzv.GetType() == typeof(rwhys)) {
					indexedFieldUriSerializer = lqatn.bbcxu("IndexedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.jsriw(writer, (rwhys)value.hoyzv);
				}
			}

			// The AggregateOn element is written by the wsvcs serializer keyed under that name.
			// That serializer writes the Aggregate value and the nested path inside it.
			if (value.uvkda != null) {
				aggregateOnSerializer = wsvcs.oxurr("AggregateOn" , "http://schemas.microsoft.com/exchange/services/2006/types");
				aggregateOnSerializer.jsriw(writer, value.uvkda);
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a vvdoc: at most one item-id element, then an Updates element holding one child per
	/// update.
	/// </summary>
	internal class iinqk : nchqh<vvdoc> {

		private iiudt itemIdSerializer;
		private zriba recurringMasterItemIdSerializer;
		private tviaf occurrenceItemIdSerializer;
		private prnqr setItemFieldSerializer;
		private swoax appendToItemFieldSerializer;
		private pzeso deleteItemFieldSerializer;

		public static iinqk pclus(string name, string ns) {
			iinqk serializer = cilai.uohqr<iinqk>(ns + "/" + name);
			if (serializer == null) {
				serializer = new iinqk(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public iinqk(string name, string ns) : base(name, ns) {
		}

		public override void jsriw(System.Xml.XmlWriter writer, vvdoc value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// The id member is matched by exact type against three id types. A null or unmatched
			// value writes no id element, and the Updates list is still written.
			if (value.mhmuq != null) {
				if (value.mhmuq.GetType() == typeof(ioliu)) {
					itemIdSerializer = iiudt.zoecq("ItemId" , "http://schemas.microsoft.com/exchange/services/2006/types");
					itemIdSerializer.jsriw(writer, (ioliu)value.mhmuq);
				}
				if (value.mhmuq.GetType() == typeof(xidxz)) {
					recurringMasterItemIdSerializer = zriba.eodhh("RecurringMasterItemId" , "http://schemas.microsoft.com/exchange/services/2006/types");
					recurringMasterItemIdSerializer.jsriw(writer, (xidxz)value.mhmuq);
				}
				if (value.mhmuq.GetType() == typeof(wvfed)) {
					occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId" , "http://schemas.microsoft.com/exchange/services/2006/types");
					occurrenceItemIdSerializer.jsriw(writer, (wvfed)value.mhmuq);
				}
			}

			// A null list writes no Updates element. An empty list writes an empty Updates
			// element.
			if (value.bepds != null) {
				// The Updates wrapper uses the literal prefix "t" instead of the ugqqb.kaynr
				// lookup used for wrappers elsewhere.
				writer.WriteStartElement("t", "Updates" , "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each update is sent by its exact type to the set, append or delete serializer,
				// and list order is kept in the output. An entry of any other type, including a
				// plain doalq, adds no child. A null entry would throw on GetType.
				foreach (doalq update in value.bepds) {
					if (update.GetType() == typeof(xdubq)) {
						setItemFieldSerializer = prnqr.cexly("SetItemField" , "http://schemas.microsoft.com/exchange/services/2006/types");
						setItemFieldSerializer.jsriw(writer, (xdubq)update);
					}
					if (update.GetType() == typeof(wxnuy)) {
						appendToItemFieldSerializer = swoax.zwdof("AppendToItemField" , "http://schemas.microsoft.com/exchange/services/2006/types");
						appendToItemFieldSerializer.jsriw(writer, (wxnuy)update);
					}
					if (update.GetType() == typeof(ctpwx)) {
						deleteItemFieldSerializer = pzeso.jjzam("DeleteItemField" , "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteItemFieldSerializer.jsriw(writer, (ctpwx)update);
					}
				}
				writer.WriteEndElement();
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes the field path of an rhecl as one of the FieldURI, IndexedFieldURI or
	/// ExtendedFieldURI elements. The update and folder-change serializers use it, through sejqb
	/// and dhsju, as their first content.
	/// </summary>
	internal class migxe : cqnpr {

		private lqatn indexedFieldUriSerializer;
		private aiqez extendedFieldUriSerializer;
		private rksln fieldUriSerializer;

		public static migxe nrxnj(string name, string ns) {
			migxe serializer = cilai.uohqr<migxe>(ns + "/" + name);
			if (serializer == null) {
				serializer = new migxe(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public migxe(string name, string ns) : base(name, ns) {
		}

		/// <summary>
		/// The wrapper is skipped when uhbjz is null. Callers in this file fetch this serializer
		/// with a null name and expect the path element to appear directly in their own element.
		/// </summary>
		public void dsfnt(System.Xml.XmlWriter writer, rhecl value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// A null xksbq, or a type outside the three, produces no path element.
			if (value.xksbq != null) {
				if (value.xksbq.GetType() == typeof(rwhys)) {
					indexedFieldUriSerializer = lqatn.bbcxu("IndexedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.jsriw(writer, (rwhys)value.xksbq);
				}
				if (value.xksbq.GetType() == typeof(xfunq)) {
					extendedFieldUriSerializer = aiqez.wimmu("ExtendedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.jsriw(writer, (xfunq)value.xksbq);
				}
				if (value.xksbq.GetType() == typeof(juuia)) {
					fieldUriSerializer = rksln.fwqey("FieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.jsriw(writer, (juuia)value.xksbq);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes the path part of a doalq update by passing the value to migxe.dsfnt. The delete, set
	/// and append serializers call it before their own content.
	/// </summary>
	internal class sejqb : nchqh<doalq> {

		private migxe pathSerializer;

		public static sejqb sarep(string name, string ns) {
			sejqb serializer = cilai.uohqr<sejqb>(ns + "/" + name);
			if (serializer == null) {
				serializer = new sejqb(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Fetches the path writer with a null name once and keeps it for the lifetime of this
		/// instance.
		/// </summary>
		public sejqb(string name, string ns) : base(name, ns) {
			pathSerializer = migxe.nrxnj(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, doalq value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// The doalq value is passed to a method that takes rhecl without a cast.
			pathSerializer.dsfnt(writer, value);

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an append update: the path from sejqb, then at most one item element chosen from
	/// rpbnh by exact type.
	/// </summary>
	internal class swoax : nchqh<wxnuy> {

		private sejqb baseSerializer;
		private lczft taskSerializer;
		private jcacn postItemSerializer;
		private vbybz itemSerializer;
		private ndsja meetingCancellationSerializer;
		private iiiwf messageSerializer;
		private adjwp calendarItemSerializer;
		private ejola contactSerializer;
		private tcyqe distributionListSerializer;
		private mefut meetingMessageSerializer;
		private dbbuu meetingRequestSerializer;
		private yidhz meetingResponseSerializer;

		public static swoax zwdof(string name, string ns) {
			swoax serializer = cilai.uohqr<swoax>(ns + "/" + name);
			if (serializer == null) {
				serializer = new swoax(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public swoax(string name, string ns) : base(name, ns) {
			// The base is fetched with a null name, so it writes the path without an element of
			// its own around it.
			baseSerializer = sejqb.sarep(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, wxnuy value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// The path must come before the item element, and this call writes it first.
			baseSerializer.jsriw(writer, value);
			// A null rpbnh leaves the update with only its path. Eleven exact-type branches
			// follow, and one runtime type can match at most one of them.
			if (value.rpbnh != null) {
				if (value.rpbnh.GetType() == typeof(lwxjt)) {
					taskSerializer = lczft.ctwvb("Task" , "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSerializer.jsriw(writer, (lwxjt)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(toyac)) {
					postItemSerializer = jcacn.ugvsl("PostItem" , "http://schemas.microsoft.com/exchange/services/2006/types");
					postItemSerializer.jsriw(writer, (toyac)value.rpbnh);
				}
				// Here the value is passed without a cast, unlike the other branches.
				if (value.rpbnh.GetType() == typeof(svmgk)) {
					itemSerializer = vbybz.fronc("Item" , "http://schemas.microsoft.com/exchange/services/2006/types");
					itemSerializer.jsriw(writer, value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(gvrqf)) {
					meetingCancellationSerializer = ndsja.saeyy("MeetingCancellation" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingCancellationSerializer.jsriw(writer, (gvrqf)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(xirjv)) {
					messageSerializer = iiiwf.wosed("Message" , "http://schemas.microsoft.com/exchange/services/2006/types");
					messageSerializer.jsriw(writer, (xirjv)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(dhbei)) {
					calendarItemSerializer = adjwp.uddro("CalendarItem" , "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarItemSerializer.jsriw(writer, (dhbei)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(beerq)) {
					contactSerializer = ejola.nlfqz("Contact" , "http://schemas.microsoft.com/exchange/services/2006/types");
					contactSerializer.jsriw(writer, (beerq)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(mcuha)) {
					distributionListSerializer = tcyqe.zrdoi("DistributionList" , "http://schemas.microsoft.com/exchange/services/2006/types");
					distributionListSerializer.jsriw(writer, (mcuha)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(vjnlb)) {
					meetingMessageSerializer = mefut.aptdt("MeetingMessage" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingMessageSerializer.jsriw(writer, (vjnlb)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(buydx)) {
					meetingRequestSerializer = dbbuu.ktukp("MeetingRequest" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingRequestSerializer.jsriw(writer, (buydx)value.rpbnh);
				}
				if (value.rpbnh.GetType() == typeof(kuqap)) {
					meetingResponseSerializer = yidhz.qljgt("MeetingResponse" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingResponseSerializer.jsriw(writer, (kuqap)value.rpbnh);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes the path part of an rwnzz through migxe, like sejqb does for item updates. The
	/// folder-change serializers below use it first.
	/// </summary>
	internal class dhsju : nchqh<rwnzz> {

		private migxe pathSerializer;

		public static dhsju giive(string name, string ns) {
			dhsju serializer = cilai.uohqr<dhsju>(ns + "/" + name);
			if (serializer == null) {
				serializer = new dhsju(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public dhsju(string name, string ns) : base(name, ns) {
			pathSerializer = migxe.nrxnj(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, rwnzz value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// Path writing is shared with sejqb through the migxe serializer, fetched under the
			// same null-name key.
			pathSerializer.dsfnt(writer, value);

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an nwztl: the path from dhsju, then at most one folder element chosen from mpnkp by
	/// exact type.
	/// </summary>
	internal class oykxf : nchqh<nwztl> {

		private dhsju baseSerializer;
		private zapvp tasksFolderSerializer;
		private vvacv folderSerializer;
		private lsorv searchFolderSerializer;
		private wvkzo calendarFolderSerializer;
		private arxqd contactsFolderSerializer;

		public static oykxf pyirc(string name, string ns) {
			oykxf serializer = cilai.uohqr<oykxf>(ns + "/" + name);
			if (serializer == null) {
				serializer = new oykxf(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public oykxf(string name, string ns) : base(name, ns) {
			baseSerializer = dhsju.giive(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, nwztl value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// Path first. A folder element, if any, follows it.
			baseSerializer.jsriw(writer, value);
			
			// Five exact folder types are checked. Subclasses and a null mpnkp yield only the
			// path.
			if (value.mpnkp != null) {
				if (value.mpnkp.GetType() == typeof(ciczh)) {
					tasksFolderSerializer = zapvp.ndnul("TasksFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.jsriw(writer, (ciczh)value.mpnkp);
				}
				if (value.mpnkp.GetType() == typeof(kacil)) {
					folderSerializer = vvacv.pthqs("Folder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.jsriw(writer, (kacil)value.mpnkp);
				}
				if (value.mpnkp.GetType() == typeof(tzmda)) {
					searchFolderSerializer = lsorv.mhzna("SearchFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.jsriw(writer, (tzmda)value.mpnkp);
				}
				if (value.mpnkp.GetType() == typeof(ofaex)) {
					calendarFolderSerializer = wvkzo.xzxtj("CalendarFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.jsriw(writer, (ofaex)value.mpnkp);
				}
				if (value.mpnkp.GetType() == typeof(sngof)) {
					contactsFolderSerializer = arxqd.hfmhp("ContactsFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.jsriw(writer, (sngof)value.mpnkp);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes an albjl as its path only. There is no further content after the dhsju call.
	/// </summary>
	internal class wgbbz : nchqh<albjl> {

		private dhsju baseSerializer;

		public static wgbbz obscg(string name, string ns) {
			wgbbz serializer = cilai.uohqr<wgbbz>(ns + "/" + name);
			if (serializer == null) {
				serializer = new wgbbz(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public wgbbz(string name, string ns) : base(name, ns) {
			baseSerializer = dhsju.giive(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, albjl value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			baseSerializer.jsriw(writer, value);

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a tbjgi: the path from dhsju, then at most one folder element from peyju. It uses the
	/// same five folder types as oykxf, checked in a different order.
	/// </summary>
	internal class hxubs : nchqh<tbjgi> {

		private dhsju baseSerializer;
		private vvacv folderSerializer;
		private zapvp tasksFolderSerializer;
		private wvkzo calendarFolderSerializer;
		private arxqd contactsFolderSerializer;
		private lsorv searchFolderSerializer;

		public static hxubs glssf(string name, string ns) {
			hxubs serializer = cilai.uohqr<hxubs>(ns + "/" + name);
			if (serializer == null) {
				serializer = new hxubs(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public hxubs(string name, string ns) : base(name, ns) {
			baseSerializer = dhsju.giive(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, tbjgi value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			baseSerializer.jsriw(writer, value);
			
			// A null peyju, or a type outside the five, writes just the path.
			if (value.peyju != null) {
				if (value.peyju.GetType() == typeof(kacil)) {
					folderSerializer = vvacv.pthqs("Folder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.jsriw(writer, (kacil)value.peyju);
				}
				if (value.peyju.GetType() == typeof(ciczh)) {
					tasksFolderSerializer = zapvp.ndnul("TasksFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.jsriw(writer, (ciczh)value.peyju);
				}
				if (value.peyju.GetType() == typeof(ofaex)) {
					calendarFolderSerializer = wvkzo.xzxtj("CalendarFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.jsriw(writer, (ofaex)value.peyju);
				}
				if (value.peyju.GetType() == typeof(sngof)) {
					contactsFolderSerializer = arxqd.hfmhp("ContactsFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.jsriw(writer, (sngof)value.peyju);
				}
				if (value.peyju.GetType() == typeof(tzmda)) {
					searchFolderSerializer = lsorv.mhzna("SearchFolder" , "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.jsriw(writer, (tzmda)value.peyju);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a delete update, which consists only of its path, through the shared sejqb
	/// serializer.
	/// </summary>
	internal class pzeso : nchqh<ctpwx> {

		private sejqb baseSerializer;

		public static pzeso jjzam(string name, string ns) {
			pzeso serializer = cilai.uohqr<pzeso>(ns + "/" + name);
			if (serializer == null) {
				serializer = new pzeso(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public pzeso(string name, string ns) : base(name, ns) {
			baseSerializer = sejqb.sarep(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, ctpwx value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			baseSerializer.jsriw(writer, value);

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a set update: the path from sejqb, then at most one item element from pfdip. The type
	/// set is the same as in swoax, checked in a different order.
	/// </summary>
	internal class prnqr : nchqh<xdubq> {

		private sejqb baseSerializer;
		private iiiwf messageSerializer;
		private adjwp calendarItemSerializer;
		private ejola contactSerializer;
		private tcyqe distributionListSerializer;
		private vbybz itemSerializer;
		private ndsja meetingCancellationSerializer;
		private mefut meetingMessageSerializer;
		private dbbuu meetingRequestSerializer;
		private yidhz meetingResponseSerializer;
		private jcacn postItemSerializer;
		private lczft taskSerializer;

		public static prnqr cexly(string name, string ns) {
			prnqr serializer = cilai.uohqr<prnqr>(ns + "/" + name);
			if (serializer == null) {
				serializer = new prnqr(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public prnqr(string name, string ns) : base(name, ns) {
			baseSerializer = sejqb.sarep(null, ns);
		}

		public override void jsriw(System.Xml.XmlWriter writer, xdubq value) {
			if (this.uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}

			// The path is written before the item so that it comes first inside the update
			// element.
			baseSerializer.jsriw(writer, value);

			// Null pfdip or an unmatched type leaves only the path.
			if (value.pfdip != null) {
				if (value.pfdip.GetType() == typeof(xirjv)) {
					messageSerializer = iiiwf.wosed("Message" , "http://schemas.microsoft.com/exchange/services/2006/types");
					messageSerializer.jsriw(writer, (xirjv)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(dhbei)) {
					calendarItemSerializer = adjwp.uddro("CalendarItem" , "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarItemSerializer.jsriw(writer, (dhbei)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(beerq)) {
					contactSerializer = ejola.nlfqz("Contact" , "http://schemas.microsoft.com/exchange/services/2006/types");
					contactSerializer.jsriw(writer, (beerq)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(mcuha)) {
					distributionListSerializer = tcyqe.zrdoi("DistributionList" , "http://schemas.microsoft.com/exchange/services/2006/types");
					distributionListSerializer.jsriw(writer, (mcuha)value.pfdip);
				}
				// Only this branch passes pfdip without a cast.
				if (value.pfdip.GetType() == typeof(svmgk)) {
					itemSerializer = vbybz.fronc("Item" , "http://schemas.microsoft.com/exchange/services/2006/types");
					itemSerializer.jsriw(writer, value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(gvrqf)) {
					meetingCancellationSerializer = ndsja.saeyy("MeetingCancellation" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingCancellationSerializer.jsriw(writer, (gvrqf)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(vjnlb)) {
					meetingMessageSerializer = mefut.aptdt("MeetingMessage" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingMessageSerializer.jsriw(writer, (vjnlb)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(buydx)) {
					meetingRequestSerializer = dbbuu.ktukp("MeetingRequest" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingRequestSerializer.jsriw(writer, (buydx)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(kuqap)) {
					meetingResponseSerializer = yidhz.qljgt("MeetingResponse" , "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingResponseSerializer.jsriw(writer, (kuqap)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(toyac)) {
					postItemSerializer = jcacn.ugvsl("PostItem" , "http://schemas.microsoft.com/exchange/services/2006/types");
					postItemSerializer.jsriw(writer, (toyac)value.pfdip);
				}
				if (value.pfdip.GetType() == typeof(lwxjt)) {
					taskSerializer = lczft.ctwvb("Task" , "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSerializer.jsriw(writer, (lwxjt)value.pfdip);
				}
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writes a shape description for an iivwk: BaseShape, then optional flags and settings, then
	/// an optional AdditionalProperties list of paths.
	/// </summary>
	internal class bbvpn : nchqh<iivwk> {

		/// <summary>
		/// The path-serializer fields are refilled for each list entry and keep no state across
		/// writes.
		/// </summary>
		private dvxll pathSerializer;
		private aiqez extendedFieldUriSerializer;
		private rksln fieldUriSerializer;
		private lqatn indexedFieldUriSerializer;

		public static bbvpn bivhc(string name, string ns) {
			bbvpn serializer = cilai.uohqr<bbvpn>(ns + "/" + name);
			if (serializer == null) {
				serializer = new bbvpn(name, ns);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public bbvpn(string name, string ns) : base(name, ns) {
		}

		public override void jsriw(System.Xml.XmlWriter writer, iivwk value) {
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			// BaseShape is written on every call, with no flag check.
			nvzew.cnbca(writer , value.iogdt, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// Each optional member is written only when its paired boolean is true. For example,
			// IncludeMimeContent is emitted only if nqwpj is set, whatever jjbje holds.
			if (value.nqwpj)
				nvzew.faipr(writer , value.jjbje, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.lqzjx)
				nvzew.cnbca(writer , value.qojfs, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.rpmoo)
				nvzew.cnbca(writer , value.pgrlk, "UniqueBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.riggk)
				nvzew.cnbca(writer , value.wjdzv, "NormalizedBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.uwblk)
				nvzew.faipr(writer , value.ukryj, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.ogeox)
				nvzew.faipr(writer , value.qyfaa, "ConvertHtmlCodePageToUTF8", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// InlineImageUrlTemplate has no flag guard here and is handed to nvzew.ahnxp on every
			// write.
			nvzew.ahnxp(writer , value.adojm, "InlineImageUrlTemplate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.xewhy)
				nvzew.faipr(writer , value.tqhje, "BlockExternalImages", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.hqhey)
				nvzew.faipr(writer , value.lvjlv, "AddBlankTargetToLinks", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// MaximumBodySize uses nvzew.xyxyo, unlike the other optional members, and is guarded
			// by zjsmz.
			if (value.zjsmz)
				nvzew.xyxyo(writer , value.nlybw, "MaximumBodySize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// A null aunxc omits AdditionalProperties entirely. An empty list gives an empty
			// element with the literal "t" prefix.
			if (value.aunxc != null) {
				writer.WriteStartElement("t", "AdditionalProperties" , "http://schemas.microsoft.com/exchange/services/2006/types");
				// Entries are written in list order, each as one path element chosen by exact
				// type.
				foreach (yqtjs property in value.aunxc) {
					// An entry whose runtime type is exactly yqtjs goes to the dvxll Path
					// serializer through eyqak. The three field types go to their own serializers,
					// and any other subtype writes nothing.
					if (property.GetType() == typeof(yqtjs)) {
						pathSerializer = dvxll.xgxbf("Path" , "http://schemas.microsoft.com/exchange/services/2006/types");
						pathSerializer.eyqak(writer, property);
					}
					if (property.GetType() == typeof(xfunq)) {
						extendedFieldUriSerializer = aiqez.wimmu("ExtendedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedFieldUriSerializer.jsriw(writer, (xfunq)property);
					}
					if (property.GetType() == typeof(juuia)) {
						fieldUriSerializer = rksln.fwqey("FieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
						fieldUriSerializer.jsriw(writer, (juuia)property);
					}
					if (property.GetType() == typeof(rwhys)) {
						indexedFieldUriSerializer = lqatn.bbcxu("IndexedFieldURI" , "http://schemas.microsoft.com/exchange/services/2006/types");
						indexedFieldUriSerializer.jsriw(writer, (rwhys)property);
					}
				}
				// This closes AdditionalProperties before the outer wrapper, so the two end
				// elements come in nested order.
				writer.WriteEndElement();
			}

			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
