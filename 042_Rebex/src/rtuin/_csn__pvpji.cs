/*
 * Serializes a family of data objects to XML through an XmlWriter, with one serializer class per
 * data type, each deriving from fsdzc<T> and overriding yybsn. Every class has a static factory
 * that asks wdrjs.pbdvx for an instance under the key ns + "/" + name and, if none is returned,
 * constructs one and passes it to wdrjs.qcusm. yybsn may open a wrapping element, writes scalar
 * fields through vjliv helpers in the types schema namespace, and hands nested objects and list
 * items to other serializers obtained through those factories. One call on an outer serializer
 * therefore walks the whole object graph. Several classes first run a serializer created with a
 * null name on the same data object, then add their own list wrapped in an m-prefixed element of
 * the messages schema namespace.
 */
using System.Xml;

namespace rtuin
{
    internal class lmmeg : fsdzc<nzkbb>
    {
        /// <summary>
        /// Builds the key by plain concatenation. For example, name "Values" and namespace N give
        /// the key "N/Values". When wdrjs.pbdvx returns null, a new serializer is constructed and
        /// passed to wdrjs.qcusm before being returned. Every other factory in this file follows
        /// the same steps with its own type.
        /// </summary>
        public static lmmeg zfuec(string name, string ns)
        {
            lmmeg result = wdrjs.pbdvx<lmmeg>(ns + "/" + name);
            if (!(result != null))
            {
                result = new lmmeg(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public lmmeg(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes each string in data.fpxqd as a Value element of the types namespace, inside an
        /// optional wrapper element.
        /// </summary>
        public override void yybsn(XmlWriter writer, nzkbb data)
        {
            var elementName = this.roqst;
            // If roqst is null, no wrapper is written and the Value elements go straight into
            // whatever element the caller has open. Otherwise the prefix comes from fkuaa.qwztb
            // applied to the namespace rzbac.
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            // If fpxqd is null, or if it is empty, the output is only the wrapper, or nothing when
            // roqst is null.
            if (data.fpxqd != null)
            {
                foreach (var item in data.fpxqd)
                {
                    // This compares the exact runtime type, so only string items are written and
                    // all others are skipped without output. For the items "a", 5 and "b", two
                    // Value elements are emitted.
                    if (item.GetType() == typeof(string))
                    {
                        vjliv.vlxbk(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                    }
                }
            }
            // Tests roqst again so that the end tag is written exactly when the start tag was,
            // which keeps the writer's element stack balanced.
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class ccibv : fsdzc<jwggy>
    {
        public static ccibv svdwk(string name, string ns)
        {
            ccibv result = wdrjs.pbdvx<ccibv>(ns + "/" + name);
            if (!(result != null))
            {
                result = new ccibv(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public ccibv(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Follows the same steps as lmmeg.yybsn, but reads the widqw collection of a jwggy object;
        /// each string item becomes one Value element.
        /// </summary>
        public override void yybsn(XmlWriter writer, jwggy data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            if (data.widqw != null)
            {
                foreach (var item in data.widqw)
                {
                    if (item.GetType() == typeof(string))
                    {
                        vjliv.vlxbk(writer, item, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                    }
                }
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class aagam : fsdzc<jhwyx>
    {
        /// <summary>
        /// Holds the Argument serializer most recently obtained from mehwr.hheyp inside yybsn.
        /// </summary>
        private mehwr argumentSerializer;

        public static aagam saaxn(string name, string ns)
        {
            aagam result = wdrjs.pbdvx<aagam>(ns + "/" + name);
            if (!(result != null))
            {
                result = new aagam(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public aagam(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes the Name field first and then one Argument element per matching item in wpgwx, so
        /// Name comes before the arguments in the output.
        /// </summary>
        public override void yybsn(XmlWriter writer, jhwyx data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            // Name is written through vjliv.oiknc with esjpg.obpso, while most other fields in
            // this file pass esjpg.auifx.
            vjliv.oiknc(writer, data.npvgi, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.obpso);
            if (data.wpgwx != null)
            {
                foreach (var item in data.wpgwx)
                {
                    // The check is an exact type match, so instances of a class derived from rpoxl
                    // fail it and are skipped, as are items of any other type.
                    if (item.GetType() == typeof(rpoxl))
                    {
                        // Requests the serializer under the key formed from the types namespace
                        // plus "/Argument", so each item is written inside its own Argument
                        // element.
                        this.argumentSerializer = mehwr.hheyp("Argument", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.argumentSerializer.yybsn(writer, item);
                    }
                }
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class mehwr : fsdzc<rpoxl>
    {
        public static mehwr hheyp(string name, string ns)
        {
            mehwr result = wdrjs.pbdvx<mehwr>(ns + "/" + name);
            if (!(result != null))
            {
                result = new mehwr(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public mehwr(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes the single pmvwr value as a Value element through vlxbk with esjpg.obpso, wrapped
        /// when roqst is non-null. aagam calls this once for each argument item.
        /// </summary>
        public override void yybsn(XmlWriter writer, rpoxl data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            vjliv.vlxbk(writer, data.pmvwr, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.obpso);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class cqmdg : fsdzc<uemns>
    {
        /// <summary>
        /// Serializer created with a null name. Concatenating null yields an empty string, so its
        /// lookup key is xmlNamespace + "/". It writes the tdust part of the same uemns object.
        /// </summary>
        private tdust baseSerializer;

        public static cqmdg fdtcc(string name, string ns)
        {
            cqmdg result = wdrjs.pbdvx<cqmdg>(ns + "/" + name);
            if (!(result != null))
            {
                result = new cqmdg(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public cqmdg(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // Resolved once, in the constructor, so yybsn uses the same tdust serializer on every
            // write.
            baseSerializer = tdust.tobov(null, xmlNamespace);
        }


        public override void yybsn(XmlWriter writer, uemns data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            // The tdust content is written before UmEnabled and the play-on-phone fields, so those
            // three elements always follow it. Changing this order changes the element order in
            // the output.
            this.baseSerializer.yybsn(writer, data);
            // The two flags are written through eycbg and the dial string through vlxbk, all in
            // the types namespace with esjpg.auifx.
            vjliv.eycbg(writer, data.posux, "UmEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, data.wtowf, "PlayOnPhoneDialString", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.eycbg(writer, data.baqde, "PlayOnPhoneEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class rxdif : fsdzc<jffrw>
    {
        public static rxdif aqpnu(string name, string ns)
        {
            rxdif result = wdrjs.pbdvx<rxdif>(ns + "/" + name);
            if (!(result != null))
            {
                result = new rxdif(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public rxdif(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// No field of jffrw is written here. The output is an empty wrapper element when roqst is
        /// non-null, and nothing when it is null.
        /// </summary>
        public override void yybsn(XmlWriter writer, jffrw data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class bmerc : fsdzc<csoyk>
    {
        /// <summary>
        /// Serializer created with a null name that shares this serializer's namespace. It writes
        /// the shared wozau part of the data object before the message list.
        /// </summary>
        private wozau rheadField;

        private faphg messageSerializer;

        public static bmerc vxwpx(string name, string ns)
        {
            bmerc result = wdrjs.pbdvx<bmerc>(ns + "/" + name);
            if (!(result != null))
            {
                result = new bmerc(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public bmerc(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content, then, if eigvx is non-null, an m:ResponseMessages element of
        /// the messages namespace with one child per item. A null list leaves out ResponseMessages
        /// entirely, while an empty list produces it with no children.
        /// </summary>
        public override void yybsn(XmlWriter writer, csoyk data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.eigvx != null)
            {
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var item in data.eigvx)
                {
                    // The item serializer is requested with an empty name in the messages
                    // namespace, which makes its key the messages namespace followed by "/". It is
                    // fetched again for each item.
                    this.messageSerializer = faphg.mscuq("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    this.messageSerializer.yybsn(writer, item);
                }

                // This end tag sits inside the eigvx null check, so ResponseMessages is closed
                // only when it was opened.
                writer.WriteEndElement();
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class iswht : fsdzc<wdvqi>
    {
        private wozau rheadField;

        private stewn itemIdSerializer;

        public static iswht nusxg(string name, string ns)
        {
            iswht result = wdrjs.pbdvx<iswht>(ns + "/" + name);
            if (!(result != null))
            {
                result = new iswht(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public iswht(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content first, then, if gyotu is non-null, an m:UpdatedItemIds list.
        /// Each item is written by stewn as an ItemId element.
        /// </summary>
        public override void yybsn(XmlWriter writer, wdvqi data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.gyotu != null)
            {
                writer.WriteStartElement("m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var item in data.gyotu)
                {
                    // The list wrapper belongs to the messages namespace, while each ItemId child
                    // is requested in the types namespace.
                    this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemIdSerializer.yybsn(writer, item);
                }

                writer.WriteEndElement();
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class orydo : fsdzc<ubihf>
    {
        private wozau rheadField;

        private vdmis reminderSerializer;

        public static orydo qlfya(string name, string ns)
        {
            orydo result = wdrjs.pbdvx<orydo>(ns + "/" + name);
            if (!(result != null))
            {
                result = new orydo(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public orydo(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content, then, if haijz is non-null, an m:Reminders list whose items
        /// vdmis writes as Reminder elements of the types namespace. For two reminders this gives
        /// Reminders with two Reminder children.
        /// </summary>
        public override void yybsn(XmlWriter writer, ubihf data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.haijz != null)
            {
                writer.WriteStartElement("m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var item in data.haijz)
                {
                    this.reminderSerializer = vdmis.qlefx("Reminder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.reminderSerializer.yybsn(writer, item);
                }

                writer.WriteEndElement();
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class vdmis : fsdzc<trlje>
    {
        /// <summary>
        /// Used for both ItemId and RecurringMasterItemId. Each branch fetches it again under the
        /// element name it needs before writing.
        /// </summary>
        private stewn itemIdSerializer;

        public static vdmis qlefx(string name, string ns)
        {
            vdmis result = wdrjs.pbdvx<vdmis>(ns + "/" + name);
            if (!(result != null))
            {
                result = new vdmis(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public vdmis(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes the reminder fields in a fixed order: Subject and Location, then three date-time
        /// fields through yovxo, then the optional item ids, the optional ReminderGroup, and UID
        /// last.
        /// </summary>
        public override void yybsn(XmlWriter writer, trlje data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            vjliv.vlxbk(writer, data.vabfa, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, data.lxueq, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.yovxo(writer, data.isuaz, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.yovxo(writer, data.ypdid, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.yovxo(writer, data.fwzga, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // pvode and zceie are each written only when non-null. Both go through stewn, but
            // under different element names.
            if (data.pvode != null)
            {
                this.itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.yybsn(writer, data.pvode);
            }
            if (data.zceie != null)
            {
                this.itemIdSerializer = stewn.aexij("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.yybsn(writer, data.zceie);
            }
            // Whether ReminderGroup appears depends on the ctjwo flag, not on the value of sviat.
            // When ctjwo is false the element is left out whatever sviat holds.
            if (data.ctjwo)
            {
                vjliv.oiknc(writer, data.sviat, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // UID is passed to vlxbk without a null check, like Subject and Location, so any
            // handling of a missing value happens inside vjliv.
            vjliv.vlxbk(writer, data.gnvft, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class lnqia : fsdzc<dekwd>
    {
        private wozau rheadField;

        private bdzft roomSerializer;

        public static lnqia yctvz(string name, string ns)
        {
            lnqia result = wdrjs.pbdvx<lnqia>(ns + "/" + name);
            if (!(result != null))
            {
                result = new lnqia(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public lnqia(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content, then, if fuwwf is non-null, an m:Rooms list. Each item is
        /// written by bdzft as a Room element of the types namespace.
        /// </summary>
        public override void yybsn(XmlWriter writer, dekwd data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.fuwwf != null)
            {
                writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var item in data.fuwwf)
                {
                    // bdzft adds only a Room wrapper around the gfuuk content, so each list item
                    // ends up as a Room element holding an optional Id.
                    this.roomSerializer = bdzft.lfdpo("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.roomSerializer.yybsn(writer, item);
                }

                writer.WriteEndElement();
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class gfuuk : fsdzc<zaqex>
    {
        /// <summary>
        /// Holds the vffjc serializer obtained under the name "Id" when ysmuc is present.
        /// </summary>
        private vffjc idSerializer;

        public static gfuuk hnmli(string name, string ns)
        {
            gfuuk result = wdrjs.pbdvx<gfuuk>(ns + "/" + name);
            if (!(result != null))
            {
                result = new gfuuk(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public gfuuk(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }


        /// <summary>
        /// Writes an Id element through vffjc only when ysmuc is non-null. Otherwise only the
        /// optional wrapper is produced.
        /// </summary>
        public override void yybsn(XmlWriter writer, zaqex data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            if (data.ysmuc != null)
            {
                this.idSerializer = vffjc.fojvd("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.idSerializer.yybsn(writer, data.ysmuc);
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class bdzft : fsdzc<qffxz>
    {
        /// <summary>
        /// A gfuuk serializer with a null name, built in the constructor, so its Id content is
        /// written directly inside this serializer's wrapper.
        /// </summary>
        private gfuuk baseSerializer;

        public static bdzft lfdpo(string name, string ns)
        {
            bdzft result = wdrjs.pbdvx<bdzft>(ns + "/" + name);
            if (!(result != null))
            {
                result = new bdzft(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public bdzft(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            baseSerializer = gfuuk.hnmli(null, xmlNamespace);
        }


        public override void yybsn(XmlWriter writer, qffxz data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            // bdzft writes nothing of its own. Its whole output is the gfuuk content, wrapped only
            // when roqst is non-null.
            this.baseSerializer.yybsn(writer, data);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class mnmok : fsdzc<whoch>
    {
        private wozau rheadField;

        private vffjc roomListSerializer;

        public static mnmok npfgu(string name, string ns)
        {
            mnmok result = wdrjs.pbdvx<mnmok>(ns + "/" + name);
            if (!(result != null))
            {
                result = new mnmok(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public mnmok(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content, then, if zmjdh is non-null, an m:RoomLists list. Each item is
        /// written as an Address element.
        /// </summary>
        public override void yybsn(XmlWriter writer, whoch data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.zmjdh != null)
            {
                writer.WriteStartElement("m", "RoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var item in data.zmjdh)
                {
                    // This is the same vffjc class that gfuuk uses for Id, requested here under
                    // the name "Address", so each room list item is written as an Address element.
                    this.roomListSerializer = vffjc.fojvd("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.roomListSerializer.yybsn(writer, item);
                }

                writer.WriteEndElement();
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class cazlz : fsdzc<mkuqm>
    {
        private wozau rheadField;

        public static cazlz plpzt(string name, string ns)
        {
            cazlz result = wdrjs.pbdvx<cazlz>(ns + "/" + name);
            if (!(result != null))
            {
                result = new cazlz(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public cazlz(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes only the wozau part of the data object, inside the optional wrapper.
        /// </summary>
        public override void yybsn(XmlWriter writer, mkuqm data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class muvyt : fsdzc<dkcux>
    {
        private wozau rheadField;

        public static muvyt veqrv(string name, string ns)
        {
            muvyt result = wdrjs.pbdvx<muvyt>(ns + "/" + name);
            if (!(result != null))
            {
                result = new muvyt(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public muvyt(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Has the same structure as cazlz, but is typed for dkcux. Only the wozau content and the
        /// optional wrapper are written.
        /// </summary>
        public override void yybsn(XmlWriter writer, dkcux data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class xxlgz : fsdzc<vfvta>
    {
        private wozau rheadField;

        private nbrda userConfigurationSerializer;

        public static xxlgz qlcam(string name, string ns)
        {
            xxlgz result = wdrjs.pbdvx<xxlgz>(ns + "/" + name);
            if (!(result != null))
            {
                result = new xxlgz(name, ns);
                wdrjs.qcusm(result);
            }
            return result;
        }

        public xxlgz(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            rheadField = wozau.yxrks(null, xmlNamespace);
        }


        /// <summary>
        /// Writes the wozau content, then a single UserConfiguration element when uqcwm is
        /// non-null.
        /// </summary>
        public override void yybsn(XmlWriter writer, vfvta data)
        {
            var elementName = this.roqst;
            if (elementName != null)
            {
                writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
            }

            this.rheadField.yybsn(writer, data);
            if (data.uqcwm != null)
            {
                // Unlike the other nested objects in this file, this child is requested in the
                // messages namespace rather than the types namespace.
                this.userConfigurationSerializer = nbrda.kjams("UserConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.userConfigurationSerializer.yybsn(writer, data.uqcwm);
            }
            if (this.roqst != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
