/*
 * Writes request values as XML through a family of serializers, one class per value type, each
 * deriving from nchqh and overriding jsriw. Each class comes from a static factory that builds a
 * key from namespace and name, reuses an instance registered with cilai when the lookup finds one,
 * and otherwise creates and registers a new one. Writing follows a fixed order. An optional
 * wrapper element comes first. The inherited members follow, through a base serializer's gryin.
 * The class's own children come last. Nested ids and list entries are handed to other serializers
 * fetched from their own factories, and nested members are skipped when null.
 */
using System;
using System.Xml;


namespace alvodor {
    /// <summary>
    /// Serializes wrxvw as its inherited content, then an optional GroupId child, then
    /// NewDisplayName, all in the messages namespace.
    /// </summary>
    internal class llzdc : nchqh<wrxvw> {
        /// <summary>
        /// Created once in the constructor and reused for every write of this instance.
        /// </summary>
        private ibnmu baseSerializer;
        /// <summary>
        /// Assigned inside jsriw each time a GroupId is written, not in the constructor, so it
        /// stays null until the first such write.
        /// </summary>
        private iiudt groupIdSerializer;
        /// <summary>
        /// Returns the shared serializer for a name and namespace pair. The key is ns + "/" + name,
        /// so ("Item", "urn:a") looks up "urn:a/Item". Only when cilai.uohqr returns null is a new
        /// instance built and handed to cilai.mmgtf, so later calls with the same pair can get that
        /// instance instead of constructing another.
        /// </summary>
        public static llzdc akhks (string name, string ns) {
            llzdc serializer = cilai.uohqr<llzdc> (ns + "/" + name);
            if (serializer == null) {
                serializer = new llzdc (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public llzdc (string Name, string Namespace) : base (Name, Namespace) {
            // The base serializer is requested with a null name and this serializer's namespace.
            // It is used only through gryin, which writes the inherited members before this class
            // adds its own.
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, wrxvw value) {
            // uhbjz goes to XmlWriter as the local name and tjnea as the namespace, with the
            // prefix taken from ugqqb.kaynr(tjnea). When uhbjz is null no wrapper is written, and
            // the children land directly in whatever element the caller has open.
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            // gryin has to run before the class's own children, because XmlWriter emits elements
            // in call order and the inherited members must come first in the output.
            baseSerializer.gryin (writer, value);
            if (value.gtouw != null) {
                // The nested serializer is fetched on every write with a fixed element name and
                // namespace and stored in the field, so the field only ever holds the last
                // instance fetched.
                groupIdSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupIdSerializer.jsriw (writer, value.gtouw);
            }
            // Written after GroupId; swapping these two calls would swap the order of the two
            // children in the output.
            nvzew.ahnxp (writer, value.pvsgl, "NewDisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // Closes the wrapper only under the same condition that opened it, which keeps the
            // start and end elements paired.
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes tsgpz as its inherited content followed by an optional GroupId taken from epgwo.
    /// </summary>
    internal class hdmui : nchqh<tsgpz> {
        private ibnmu baseSerializer;
        private iiudt groupIdSerializer;
        /// <summary>
        /// Shared-instance lookup keyed by ns + "/" + name, built and registered on a miss, in the
        /// same way as akhks.
        /// </summary>
        public static hdmui rkslo (string name, string ns) {
            hdmui serializer = cilai.uohqr<hdmui> (ns + "/" + name);
            if (serializer == null) {
                serializer = new hdmui (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public hdmui (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, tsgpz value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            // When epgwo is null the output is just the inherited content inside the optional
            // wrapper.
            if (value.epgwo != null) {
                groupIdSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupIdSerializer.jsriw (writer, value.epgwo);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes fmrgw with the same layout as hdmui: inherited content, then an optional GroupId
    /// taken from dgvow.
    /// </summary>
    internal class pspen : nchqh<fmrgw> {
        private ibnmu baseSerializer;
        private iiudt groupIdSerializer;
        public static pspen rlpdf (string name, string ns) {
            pspen serializer = cilai.uohqr<pspen> (ns + "/" + name);
            if (serializer == null) {
                serializer = new pspen (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public pspen (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, fmrgw value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.dgvow != null) {
                groupIdSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupIdSerializer.jsriw (writer, value.dgvow);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes mlujy. Its single optional child is written as ContactId from kdxyw, through the
    /// same iiudt serializer type that other classes here use for GroupId.
    /// </summary>
    internal class opqwn : nchqh<mlujy> {
        private ibnmu baseSerializer;
        private iiudt contactIdSerializer;
        public static opqwn zlugm (string name, string ns) {
            opqwn serializer = cilai.uohqr<opqwn> (ns + "/" + name);
            if (serializer == null) {
                serializer = new opqwn (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public opqwn (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, mlujy value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.kdxyw != null) {
                contactIdSerializer = iiudt.zoecq ("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                contactIdSerializer.jsriw (writer, value.kdxyw);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes awkie with three optional lists written after the inherited content in this
    /// order: ids under ContactIds, ids under GroupIds, and extended properties under
    /// ExtendedProperties.
    /// </summary>
    internal class mswpv : nchqh<awkie> {
        private ibnmu baseSerializer;
        private zriba recurringMasterIdSerializer;
        private lnkee recurringMasterRangesSerializer;
        private iiudt itemIdSerializer;
        private tviaf occurrenceIdSerializer;
        private aiqez extendedPropertySerializer;
        public static mswpv odqar (string name, string ns) {
            mswpv serializer = cilai.uohqr<mswpv> (ns + "/" + name);
            if (serializer == null) {
                serializer = new mswpv (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public mswpv (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, awkie value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.mghvh != null) {
                // A non-null list always gets its wrapper, so an empty list produces an empty
                // ContactIds element and a null list produces none. The wrapper uses the messages
                // namespace with the fixed prefix "m", while each child is written in the types
                // namespace.
                writer.WriteStartElement ("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each entry is matched by exact runtime type equality rather than an is-check. An
                // entry whose type only derives from one of the four listed types matches no
                // branch and writes nothing, and at most one branch can match any entry. A null
                // entry throws NullReferenceException at GetType.
                foreach (zzmzq id in value.mghvh) {
                    // Example: an entry whose runtime type is xidxz writes one
                    // RecurringMasterItemId element, and the three checks after it fail for that
                    // entry.
                    if (id.GetType () == typeof (xidxz)) {
                        recurringMasterIdSerializer = zriba.eodhh ("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterIdSerializer.jsriw (writer, (xidxz)id);
                    }
                    if (id.GetType () == typeof (jokjl)) {
                        recurringMasterRangesSerializer = lnkee.upqlp ("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterRangesSerializer.jsriw (writer, (jokjl)id);
                    }
                    if (id.GetType () == typeof (ioliu)) {
                        itemIdSerializer = iiudt.zoecq ("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        itemIdSerializer.jsriw (writer, (ioliu)id);
                    }
                    if (id.GetType () == typeof (wvfed)) {
                        occurrenceIdSerializer = tviaf.qohoy ("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        occurrenceIdSerializer.jsriw (writer, (wvfed)id);
                    }
                }

                // ContactIds is closed before GroupIds is opened, so the two lists come out as
                // siblings rather than nested.
                writer.WriteEndElement ();
            }
            if (value.fegvr != null) {
                writer.WriteStartElement ("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Uses the same exact-type dispatch as the ContactIds loop with the checks in a
                // different order. Because types are compared for equality, the order of the
                // checks does not change the output.
                foreach (zzmzq id in value.fegvr) {
                    if (id.GetType () == typeof (jokjl)) {
                        recurringMasterRangesSerializer = lnkee.upqlp ("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterRangesSerializer.jsriw (writer, (jokjl)id);
                    }
                    if (id.GetType () == typeof (wvfed)) {
                        occurrenceIdSerializer = tviaf.qohoy ("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        occurrenceIdSerializer.jsriw (writer, (wvfed)id);
                    }
                    if (id.GetType () == typeof (xidxz)) {
                        recurringMasterIdSerializer = zriba.eodhh ("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterIdSerializer.jsriw (writer, (xidxz)id);
                    }
                    if (id.GetType () == typeof (ioliu)) {
                        itemIdSerializer = iiudt.zoecq ("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        itemIdSerializer.jsriw (writer, (ioliu)id);
                    }
                }

                writer.WriteEndElement ();
            }
            if (value.eegrj != null) {
                writer.WriteStartElement ("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Every entry goes through the same aiqez serializer, which is fetched again on
                // each iteration. No type check is made, so entries are written in list order.
                foreach (xfunq property in value.eegrj) {
                    extendedPropertySerializer = aiqez.wimmu ("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedPropertySerializer.jsriw (writer, property);
                }

                // Closing here, before the outer wrapper, keeps ExtendedProperties as the last
                // child.
                writer.WriteEndElement ();
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes wqsib as its inherited content plus an optional ExtendedProperties wrapper
    /// holding one ExtendedProperty child per entry; an empty list yields an empty wrapper.
    /// </summary>
    internal class rqfpg : nchqh<wqsib> {
        private ibnmu baseSerializer;
        private aiqez extendedPropertySerializer;
        public static rqfpg rjsud (string name, string ns) {
            rqfpg serializer = cilai.uohqr<rqfpg> (ns + "/" + name);
            if (serializer == null) {
                serializer = new rqfpg (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public rqfpg (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, wqsib value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.dzvts != null) {
                writer.WriteStartElement ("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (xfunq property in value.dzvts) {
                    extendedPropertySerializer = aiqez.wimmu ("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedPropertySerializer.jsriw (writer, property);
                }

                writer.WriteEndElement ();
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes reiue as its inherited content followed by SmtpAddress and then DisplayName, both
    /// written through nvzew.ahnxp with bitfo.rnoyk.
    /// </summary>
    internal class rgvfm : nchqh<reiue> {
        private ibnmu baseSerializer;
        public static rgvfm betze (string name, string ns) {
            rgvfm serializer = cilai.uohqr<rgvfm> (ns + "/" + name);
            if (serializer == null) {
                serializer = new rgvfm (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public rgvfm (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, reiue value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.eodtn, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.iogru, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes ncplo as its inherited content plus a single DisplayName child.
    /// </summary>
    internal class aodvl : nchqh<ncplo> {
        private ibnmu baseSerializer;
        public static aodvl ewckq (string name, string ns) {
            aodvl serializer = cilai.uohqr<aodvl> (ns + "/" + name);
            if (serializer == null) {
                serializer = new aodvl (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public aodvl (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, ncplo value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.isfiv, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes ccfdb with two optional ids, ContactId first and then GroupId. Both are written
    /// when both are set, and either one is skipped on its own when null.
    /// </summary>
    internal class zpdar : nchqh<ccfdb> {
        private ibnmu baseSerializer;
        private iiudt idSerializer;
        public static zpdar nkzlh (string name, string ns) {
            zpdar serializer = cilai.uohqr<zpdar> (ns + "/" + name);
            if (serializer == null) {
                serializer = new zpdar (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public zpdar (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, ccfdb value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.wplba != null) {
                // The single idSerializer field is reassigned for each id, so after a write with
                // both ids set it holds the GroupId instance.
                idSerializer = iiudt.zoecq ("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                idSerializer.jsriw (writer, value.wplba);
            }
            if (value.qvhry != null) {
                idSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                idSerializer.jsriw (writer, value.qvhry);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes zkukw with the same ContactId-then-GroupId layout as zpdar, reading mkvqp and
    /// qvpdi.
    /// </summary>
    internal class qsawu : nchqh<zkukw> {
        private ibnmu baseSerializer;
        private iiudt idSerializer;
        public static qsawu pzeua (string name, string ns) {
            qsawu serializer = cilai.uohqr<qsawu> (ns + "/" + name);
            if (serializer == null) {
                serializer = new qsawu (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public qsawu (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, zkukw value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.mkvqp != null) {
                idSerializer = iiudt.zoecq ("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                idSerializer.jsriw (writer, value.mkvqp);
            }
            if (value.qvpdi != null) {
                idSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                idSerializer.jsriw (writer, value.qvpdi);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes lfpja as three string children, TelUriAddress, ImContactSipUriAddress and
    /// ImTelephoneNumber in that order, followed by an optional GroupId.
    /// </summary>
    internal class uvbce : nchqh<lfpja> {
        private ibnmu baseSerializer;
        private iiudt groupIdSerializer;
        public static uvbce xuzbk (string name, string ns) {
            uvbce serializer = cilai.uohqr<uvbce> (ns + "/" + name);
            if (serializer == null) {
                serializer = new uvbce (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public uvbce (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, lfpja value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.vuhxs, "TelUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.duhuv, "ImContactSipUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.xkapo, "ImTelephoneNumber", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // The GroupId comes after the three strings, so it is always the last child when
            // present.
            if (value.ylbnx != null) {
                groupIdSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupIdSerializer.jsriw (writer, value.ylbnx);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes lnszv as ImAddress and DisplayName, followed by an optional GroupId taken from
    /// opvjg.
    /// </summary>
    internal class oqtqi : nchqh<lnszv> {
        private ibnmu baseSerializer;
        private iiudt groupIdSerializer;
        public static oqtqi nqynv (string name, string ns) {
            oqtqi serializer = cilai.uohqr<oqtqi> (ns + "/" + name);
            if (serializer == null) {
                serializer = new oqtqi (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public oqtqi (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, lnszv value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.idznk, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.saobr, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (value.opvjg != null) {
                groupIdSerializer = iiudt.zoecq ("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupIdSerializer.jsriw (writer, value.opvjg);
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes rdjde as an ID string followed by DisableReason.
    /// </summary>
    internal class hgbat : nchqh<rdjde> {
        private ibnmu baseSerializer;
        public static hgbat trrhi (string name, string ns) {
            hgbat serializer = cilai.uohqr<hgbat> (ns + "/" + name);
            if (serializer == null) {
                serializer = new hgbat (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public hgbat (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, rdjde value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.vqsmi, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            // rvbln is cast to Enum so that nvzew.cnbca can receive it through that base type.
            nvzew.cnbca (writer, (Enum)value.rvbln, "DisableReason", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes nksli as its inherited content plus a single ID child.
    /// </summary>
    internal class wqndy : nchqh<nksli> {
        private ibnmu baseSerializer;
        public static wqndy fefyx (string name, string ns) {
            wqndy serializer = cilai.uohqr<wqndy> (ns + "/" + name);
            if (serializer == null) {
                serializer = new wqndy (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public wqndy (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, nksli value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.avpad, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes jvhtq as its inherited content plus a Manifest child, written with nvzew.zyaqt
    /// instead of the string writer used elsewhere in this file.
    /// </summary>
    internal class hvtjq : nchqh<jvhtq> {
        private ibnmu baseSerializer;
        public static hvtjq antoe (string name, string ns) {
            hvtjq serializer = cilai.uohqr<hvtjq> (ns + "/" + name);
            if (serializer == null) {
                serializer = new hvtjq (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public hvtjq (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, jvhtq value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.zyaqt (writer, value.brggu, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes xoyyg as IsJunk and MoveItem, followed by an optional ItemIds list of mixed id
    /// types.
    /// </summary>
    internal class chfmc : nchqh<xoyyg> {
        private ibnmu baseSerializer;
        private lnkee recurringMasterRangesSerializer;
        private zriba recurringMasterIdSerializer;
        private iiudt itemIdSerializer;
        private tviaf occurrenceIdSerializer;
        public static chfmc enobq (string name, string ns) {
            chfmc serializer = cilai.uohqr<chfmc> (ns + "/" + name);
            if (serializer == null) {
                serializer = new chfmc (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public chfmc (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, xoyyg value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            // These two calls pass bitfo.uspwn where most calls in this file pass bitfo.rnoyk; the
            // value is forwarded to nvzew as given.
            nvzew.faipr (writer, value.xywwe, "IsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            nvzew.faipr (writer, value.uyocq, "MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
            if (value.mckiw != null) {
                // Entries are sent by exact runtime type to one of four id serializers, as in
                // mswpv. An entry of any other type adds nothing inside ItemIds, and an empty list
                // leaves ItemIds empty.
                writer.WriteStartElement ("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (zzmzq id in value.mckiw) {
                    if (id.GetType () == typeof (jokjl)) {
                        recurringMasterRangesSerializer = lnkee.upqlp ("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterRangesSerializer.jsriw (writer, (jokjl)id);
                    }
                    if (id.GetType () == typeof (xidxz)) {
                        recurringMasterIdSerializer = zriba.eodhh ("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringMasterIdSerializer.jsriw (writer, (xidxz)id);
                    }
                    if (id.GetType () == typeof (ioliu)) {
                        itemIdSerializer = iiudt.zoecq ("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        itemIdSerializer.jsriw (writer, (ioliu)id);
                    }
                    if (id.GetType () == typeof (wvfed)) {
                        occurrenceIdSerializer = tviaf.qohoy ("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        occurrenceIdSerializer.jsriw (writer, (wvfed)id);
                    }
                }

                writer.WriteEndElement ();
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes skesz, which has no members of its own, so the output is only the optional
    /// wrapper around the base serializer's content.
    /// </summary>
    internal class ushbr : nchqh<skesz> {
        private ibnmu baseSerializer;
        public static ushbr jrxlg (string name, string ns) {
            ushbr serializer = cilai.uohqr<ushbr> (ns + "/" + name);
            if (serializer == null) {
                serializer = new ushbr (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public ushbr (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, skesz value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes drwhs in the same content-only form as ushbr: an optional wrapper around whatever
    /// gryin writes.
    /// </summary>
    internal class ptpjw : nchqh<drwhs> {
        private ibnmu baseSerializer;
        public static ptpjw pbjfw (string name, string ns) {
            ptpjw serializer = cilai.uohqr<ptpjw> (ns + "/" + name);
            if (serializer == null) {
                serializer = new ptpjw (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public ptpjw (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, drwhs value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes ksouc as four string children in a fixed order: ImageBase64, EmailText,
    /// PortalText, DisclaimerText.
    /// </summary>
    internal class yfqeu : nchqh<ksouc> {
        private ibnmu baseSerializer;
        public static yfqeu baylt (string name, string ns) {
            yfqeu serializer = cilai.uohqr<yfqeu> (ns + "/" + name);
            if (serializer == null) {
                serializer = new yfqeu (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public yfqeu (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, ksouc value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            nvzew.ahnxp (writer, value.rhgzk, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.bvyfs, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.dminb, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            nvzew.ahnxp (writer, value.wiiir, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes fnjbx as its inherited content plus an optional Actions list, where each entry
    /// becomes an Action element in the types namespace.
    /// </summary>
    internal class syrbg : nchqh<fnjbx> {
        private ibnmu baseSerializer;
        private anfkw actionSerializer;
        public static syrbg oddue (string name, string ns) {
            syrbg serializer = cilai.uohqr<syrbg> (ns + "/" + name);
            if (serializer == null) {
                serializer = new syrbg (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public syrbg (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, fnjbx value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.cuvbd != null) {
                writer.WriteStartElement ("m", "Actions", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // The action serializer is fetched again for every entry, and entries are written
                // in list order.
                foreach (dumvk action in value.cuvbd) {
                    actionSerializer = anfkw.vozbt ("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
                    actionSerializer.jsriw (writer, action);
                }

                writer.WriteEndElement ();
            }
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes ziaec with no members of its own beyond what gryin writes inside the optional
    /// wrapper.
    /// </summary>
    internal class kdzin : nchqh<ziaec> {
        private ibnmu baseSerializer;
        public static kdzin leobq (string name, string ns) {
            kdzin serializer = cilai.uohqr<kdzin> (ns + "/" + name);
            if (serializer == null) {
                serializer = new kdzin (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public kdzin (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, ziaec value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }

    /// <summary>
    /// Serializes rixjf as an optional RequestedExtensionIds list of strings, an optional
    /// UserParameters child, and an IsDebug child written only when zlpux is set.
    /// </summary>
    internal class pbkae : nchqh<rixjf> {
        private ibnmu baseSerializer;
        private uedhr userParametersSerializer;
        public static pbkae pemss (string name, string ns) {
            pbkae serializer = cilai.uohqr<pbkae> (ns + "/" + name);
            if (serializer == null) {
                serializer = new pbkae (name, ns);
                cilai.mmgtf (serializer);
            }
            return serializer;
        }
        public pbkae (string Name, string Namespace) : base (Name, Namespace) {
            baseSerializer = ibnmu.oeqkj (null, Namespace);
        }

        public override void jsriw (XmlWriter writer, rixjf value) {
            if (uhbjz != null)
                writer.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
            baseSerializer.gryin (writer, value);
            if (value.bfnfi != null) {
                writer.WriteStartElement ("m", "RequestedExtensionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each id is written as a String element in the types namespace inside the
                // messages-namespace wrapper, and an empty list still produces the empty wrapper.
                foreach (string extensionId in value.bfnfi) {
                    nvzew.ahnxp (writer, extensionId, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }

                writer.WriteEndElement ();
            }
            if (value.ywpbx != null) {
                // UserParameters is registered under the messages namespace, unlike the String
                // children of the list before it.
                userParametersSerializer = uedhr.gwrem ("UserParameters", "http://schemas.microsoft.com/exchange/services/2006/messages");
                userParametersSerializer.jsriw (writer, value.ywpbx);
            }
            // zlpux decides whether IsDebug is written at all, and katkh supplies the value passed
            // to nvzew.faipr. With zlpux false the element is omitted whatever katkh holds.
            if (value.zlpux)
                nvzew.faipr (writer, value.katkh, "IsDebug", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            if (uhbjz != null)
                writer.WriteEndElement ();
        }
    }
}
