/*
 * Writes free/busy, meeting-suggestion, out-of-office and directory-object responses as XML to an
 * XmlWriter, with one serializer class per element type. Each class has a static Get that looks up
 * an instance under the key ns + "/" + type through cilai.uohqr, and on a miss builds one and
 * hands it to cilai.mmgtf. Its jsriw writes an optional wrapping element when the base uhbjz is
 * non-null, then writes child values in a fixed order through nvzew helpers or nested serializers.
 * Control runs top-down: AvailabilityResponseSerializer feeds FreeBusyResponseSerializer,
 * FreeBusyViewSerializer, CalendarEventSerializer and WorkingHoursSerializer down to the time zone
 * classes, and it feeds SuggestionsResponseSerializer through day results and suggestions to the
 * four conflict-data serializers, which share AttendeeConflictDataBaseSerializer. Null children
 * and null collections are skipped, and collections are wrapped in array elements with the fixed
 * prefix "t" or "m".
 */
namespace alvodor
{
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

    /// <summary>
    /// Schema root class.
    /// </summary>

    internal class OofSettingsResponseSerializer: nchqh<aybtn>
    {
        
        // cached instance

        public static OofSettingsResponseSerializer Get( string type,  string ns)
        {
            // Builds the lookup key by concatenation, so type "X" with namespace N gives "N/X"; a
            // null type gives "N/" because C# concatenation treats null as an empty string.
            var cache = cilai.uohqr<OofSettingsResponseSerializer>(ns + "/" + type);
            // A miss is handled by constructing the serializer here, so Get never returns null.
            if (cache == null) {
                cache = new OofSettingsResponseSerializer(type, ns);
                // The new instance is passed to cilai.mmgtf, but the caller gets this same
                // instance back whatever mmgtf does with it.
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public OofSettingsResponseSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  aybtn value)
        {
            // The wrapper is written only when the base uhbjz is non-null: prefix from
            // ugqqb.kaynr(tjnea), local name uhbjz, namespace tjnea. The closing WriteEndElement
            // uses the same test, which keeps start and end paired as long as uhbjz does not
            // change during the call.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // A null aqkba writes nothing, so the children come out in the fixed order
            // ResponseMessage, OofSettings, AllowExternalOof, each of them optional.
            if (value.aqkba != null) {
                // The field is reassigned on every call and used right away, so it only holds the
                // serializer fetched most recently.
                responseMessageSerializer = drkfl.mprvm(@"ResponseMessage", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessageSerializer.jsriw(xml,  value.aqkba);
            }
            // This is an exact runtime type check: a dhbnc whose type derives from zvomg, rather
            // than being zvomg itself, is silently left out. The object casts compare the Type
            // references directly.
            if ((((object) value.dhbnc != null) 
            && (((object) value.dhbnc.GetType()) == ((object)(typeof(zvomg)))))) {
                // OofSettings is fetched in the types namespace, while ResponseMessage and
                // AllowExternalOof use the messages namespace.
                this.oofSettingsSerializer = OofSettingsSerializer.Get(@"OofSettings", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.oofSettingsSerializer.jsriw(xml,  value.dhbnc);
            }
            // vmpbp works as a presence flag. When it is false, AllowExternalOof is left out
            // completely, whatever tiwgp holds.
            if (value.vmpbp) {
                nvzew.cnbca(xml, value.tiwgp,  @"AllowExternalOof", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
            
        /// <summary>
        /// Holds the ResponseMessage serializer from the last call. It is null until the first call
        /// with a non-null aqkba.
        /// </summary>
        private drkfl responseMessageSerializer;
        
        /// <summary>
        /// Holds the OofSettings serializer from the last call in which dhbnc matched zvomg
        /// exactly.
        /// </summary>
        private OofSettingsSerializer oofSettingsSerializer;

    }
    
    /// <summary>
    /// Serializes type: 
    /// 	OofSettings
    /// </summary>

    internal class OofSettingsSerializer: nchqh<zvomg>
    {
        
        // cached instance

        public static OofSettingsSerializer Get( string type,  string ns)
        {
            // The same key scheme is used as everywhere else: for example, "OofSettings" in the
            // types namespace gives the types namespace followed by "/OofSettings".
            var cache = cilai.uohqr<OofSettingsSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new OofSettingsSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public OofSettingsSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  zvomg value)
        {
            // The optional wrapper follows the same pattern as the other serializers.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // OofState and ExternalAudience are passed to nvzew.cnbca unconditionally, before any
            // of the optional reference-typed children.
            nvzew.cnbca(xml, value.uumws,  @"OofState",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(xml, value.vgola,  @"ExternalAudience",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Duration is written only when wqqtt is non-null, and rinjj.ntzhe is called on each
            // such call.
            if (value.wqqtt != null) {
                this.durationSerializer = rinjj.ntzhe(@"Duration", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.durationSerializer.jsriw(xml, value.wqqtt);
            }
            if (value.aagaz != null) {
                // InternalReply and ExternalReply share the replySerializer field. Each fetch is
                // used immediately, so the ExternalReply fetch that overwrites it cannot affect
                // the InternalReply output, which is always written first.
                this.replySerializer = hlpln.gxzpk(@"InternalReply", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.replySerializer.jsriw(xml, value.aagaz);
            }
            if (value.kaycu != null) {
                // This fetch replaces the serializer the field got for InternalReply, and the
                // field keeps the ExternalReply one after the call.
                this.replySerializer = hlpln.gxzpk(@"ExternalReply", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.replySerializer.jsriw(xml, value.kaycu);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
             
        /// <summary>
        /// Reassigned on each call that has a Duration; not read outside jsriw.
        /// </summary>
        private rinjj durationSerializer;
        
        /// <summary>
        /// Shared by both reply elements, so after a call it holds whichever reply serializer was
        /// fetched last.
        /// </summary>
        private hlpln replySerializer;

    }
    
    /// <summary>
    /// Serializes the base of an attendee conflict data entry.
    /// </summary>

    internal class AttendeeConflictDataBaseSerializer: cqnpr
    {
        
        // cached instance

        public static AttendeeConflictDataBaseSerializer Get( string type,  string ns)
        {
            // The conflict-data serializers call this with a null type, so their key is ns + "/".
            var cache = cilai.uohqr<AttendeeConflictDataBaseSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new AttendeeConflictDataBaseSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public AttendeeConflictDataBaseSerializer( string type,  string ns) : base(type, ns)
        {
        }
        
        /// <summary>
        /// Not an override of jsriw and never reads value. Its only output is an empty wrapper
        /// element when uhbjz is non-null, and nothing otherwise.
        /// </summary>
        public void SerializeBase(XmlWriter xml,  gqkkp value)
        {
            // A start followed directly by an end gives an element with no content.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Serializes group attendee conflict data.
    /// </summary>

    internal class GroupConflictDataSerializer: nchqh<rgeyx>
    {
        
        // cached instance

        public static GroupConflictDataSerializer Get( string type,  string ns)
        {
            // SuggestionSerializer calls this with "" as the type, which gives the same key string
            // ns + "/" as the null type used for the base serializer.
            var cache = cilai.uohqr<GroupConflictDataSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new GroupConflictDataSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public GroupConflictDataSerializer( string type,  string ns) : base(type, ns)
        {
            // Fetched once at construction and kept for the life of the instance, unlike the
            // per-call fields elsewhere. It uses this serializer's ns, so the base part shares its
            // namespace.
            this.baseSerializer = AttendeeConflictDataBaseSerializer.Get(null, ns);
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  rgeyx value)
        {
            // The wrapper opens before the base part, so the base output is nested inside it.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // rgeyx is passed where gqkkp is expected. The base part always comes before the
            // counts.
            this.baseSerializer.SerializeBase(xml, value);
            // The four counts are written unconditionally in the fixed order NumberOfMembers,
            // NumberOfMembersAvailable, NumberOfMembersWithConflict, NumberOfMembersWithNoData.
            // Their consistency is not checked here.
            nvzew.xyxyo(xml, value.snyxh,  @"NumberOfMembers",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.ztzne,  @"NumberOfMembersAvailable",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.dvgfu,  @"NumberOfMembersWithConflict",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.gwmfk,  @"NumberOfMembersWithNoData",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
         
        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        private AttendeeConflictDataBaseSerializer baseSerializer;
    }
    
    /// <summary>
    /// Serializes individual attendee conflict data.
    /// </summary>

    internal class IndividualConflictDataSerializer: nchqh<ywbax>
    {
        
        // cached instance

        public static IndividualConflictDataSerializer Get( string type,  string ns)
        {
            // Called with "" by SuggestionSerializer, so it gets the key ns + "/".
            var cache = cilai.uohqr<IndividualConflictDataSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new IndividualConflictDataSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public IndividualConflictDataSerializer( string type,  string ns) : base(type, ns)
        {
            // Gets the base serializer the same way the group variant does, with a null type and
            // this ns.
            this.baseSerializer = AttendeeConflictDataBaseSerializer.Get(null, ns);
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  ywbax value)
        {
            // The optional wrapper contains the base part followed by BusyType.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // The base part has to come first, so BusyType follows whatever the base writes.
            this.baseSerializer.SerializeBase(xml, value);
            // BusyType goes through nvzew.cnbca, the helper used elsewhere for OofState,
            // SuggestionQuality and DayQuality.
            nvzew.cnbca(xml, value.ylmmo,  @"BusyType",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
         
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private AttendeeConflictDataBaseSerializer baseSerializer;
    }
    
    /// <summary>
    /// Serializes unknown attendee conflict data.
    /// </summary>

    internal class UnknownConflictDataSerializer: nchqh<tvkqu>
    {
        
        // cached instance

        public static UnknownConflictDataSerializer Get( string type,  string ns)
        {
            // Called with "" by SuggestionSerializer.
            var cache = cilai.uohqr<UnknownConflictDataSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new UnknownConflictDataSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public UnknownConflictDataSerializer( string type,  string ns) : base(type, ns)
        {
            // The base serializer is fetched under the key ns + "/".
            this.baseSerializer = AttendeeConflictDataBaseSerializer.Get(null, ns);
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  tvkqu value)
        {
            // The only content is the base part, so with both uhbjz values non-null the output is
            // this wrapper around one empty inner element.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            this.baseSerializer.SerializeBase(xml, value);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
     
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private AttendeeConflictDataBaseSerializer baseSerializer;

    }
    
    /// <summary>
    /// Serializes attendee conflict data without details.
    /// </summary>

    internal class NoDataConflictDataSerializer: nchqh<dtugs>
    {
        
        // cached instance

        public static NoDataConflictDataSerializer Get( string type,  string ns)
        {
            // Called with "" by SuggestionSerializer.
            var cache = cilai.uohqr<NoDataConflictDataSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new NoDataConflictDataSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public NoDataConflictDataSerializer( string type,  string ns) : base(type, ns)
        {
            // This is the same construction as the other conflict-data serializers.
            this.baseSerializer = AttendeeConflictDataBaseSerializer.Get(null, ns);
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  dtugs value)
        {
            // The output has the same shape as the unknown variant: the wrapper plus the base
            // part, with no fields of its own.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            this.baseSerializer.SerializeBase(xml, value);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
    
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private AttendeeConflictDataBaseSerializer baseSerializer;

    }
    
    /// <summary>
    /// Serializes a meeting time suggestion.
    /// </summary>

    internal class SuggestionSerializer: nchqh<lmzup>
    {
        
        // cached instance

        public static SuggestionSerializer Get( string type,  string ns)
        {
            // SuggestionDayResultSerializer calls this with "" for every array item.
            var cache = cilai.uohqr<SuggestionSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new SuggestionSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public SuggestionSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  lmzup value)
        {
            // The suggestion's own wrapper, when uhbjz is set.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // The three scalar values use different nvzew helpers: alceg for MeetingTime, faipr
            // for IsWorkTime, cnbca for SuggestionQuality. All are written unconditionally, in
            // this order.
            nvzew.alceg(xml, value.syxgf,  @"MeetingTime",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(xml, value.qnyzl,  @"IsWorkTime",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(xml, value.bnazh,  @"SuggestionQuality",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // A null yjqvy writes no array element at all. An empty collection still writes an
            // empty AttendeeConflictDataArray element.
            if (value.yjqvy != null) {
                // The prefix "t" is fixed here instead of coming from ugqqb.kaynr.
                xml.WriteStartElement(@"t", @"AttendeeConflictDataArray", @"http://schemas.microsoft.com/exchange/services/2006/types");
                // A null item would throw a NullReferenceException at t.GetType().
                foreach (gqkkp t in value.yjqvy) {
                    // Each item is matched against the four types by exact runtime type, so at
                    // most one branch runs. An item of any other type, including a subclass of one
                    // of the four, writes nothing and the loop moves on.
                    if ((((object) t.GetType()) == ((object)(typeof(rgeyx))))) {
                        // Fetched in the types namespace with "" as the type, and fetched again
                        // for every group item.
                        this.groupSerializer = GroupConflictDataSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                        this.groupSerializer.jsriw(xml,  ((rgeyx)(t)));
                    }
                    if ((((object) t.GetType()) == ((object)(typeof(tvkqu))))) {
                        this.unknownSerializer = UnknownConflictDataSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                        this.unknownSerializer.jsriw(xml,  ((tvkqu)(t)));
                    }
                    if ((((object) t.GetType()) == ((object)(typeof(dtugs))))) {
                        this.noDataSerializer = NoDataConflictDataSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                        this.noDataSerializer.jsriw(xml,  ((dtugs)(t)));
                    }
                    if ((((object) t.GetType()) == ((object)(typeof(ywbax))))) {
                        this.individualSerializer = IndividualConflictDataSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                        this.individualSerializer.jsriw(xml,  ((ywbax)(t)));
                    }
                }
                // Closes AttendeeConflictDataArray. This has to happen before the suggestion's
                // wrapper is closed.
                xml.WriteEndElement();
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
     
        /// <summary>
        /// Reassigned only when a group item is met. The four fields hold whatever was fetched
        /// last.
        /// </summary>
        private GroupConflictDataSerializer groupSerializer;
        
        private UnknownConflictDataSerializer unknownSerializer;
        
        private NoDataConflictDataSerializer noDataSerializer;
        
        /// <summary>
        /// Reassigned only when an individual item is met.
        /// </summary>
        private IndividualConflictDataSerializer individualSerializer;

    }
    
    /// <summary>
    /// Serializes the suggestions of one day.
    /// </summary>

    internal class SuggestionDayResultSerializer: nchqh<sytoe>
    {
        
        // cached instance

        public static SuggestionDayResultSerializer Get( string type,  string ns)
        {
            // SuggestionsResponseSerializer calls this with "" for every day item.
            var cache = cilai.uohqr<SuggestionDayResultSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new SuggestionDayResultSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public SuggestionDayResultSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  sytoe value)
        {
            // The day's wrapper, when uhbjz is set.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // Date is written with nvzew.alceg, the helper also used for MeetingTime, StartTime
            // and EndTime.
            nvzew.alceg(xml, value.espqc,  @"Date",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(xml, value.oiwpp,  @"DayQuality",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // A null stoah writes nothing, while an empty one writes an empty SuggestionArray.
            if (value.stoah != null) {
                xml.WriteStartElement(@"t", @"SuggestionArray", @"http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (lmzup t in value.stoah) {
                    // Fetched inside the loop with the same arguments each time, so every item
                    // asks for the key ns + "/" again.
                    this.suggestionSerializer = SuggestionSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.suggestionSerializer.jsriw(xml, t);
                }
                // Closes SuggestionArray before the day wrapper.
                xml.WriteEndElement();
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }

        /// <summary>
        /// Holds the serializer from the last item. It stays null if no day has had suggestions.
        /// </summary>
        private SuggestionSerializer suggestionSerializer;

    }
    
    /// <summary>
    /// Schema root class.
    /// </summary>

    internal class SuggestionsResponseSerializer: nchqh<xniee>
    {
        
        // cached instance

        public static SuggestionsResponseSerializer Get( string type,  string ns)
        {
            // AvailabilityResponseSerializer asks for this under "SuggestionsResponse" in the
            // messages namespace.
            var cache = cilai.uohqr<SuggestionsResponseSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new SuggestionsResponseSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public SuggestionsResponseSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  xniee value)
        {
            // Opens the optional response wrapper.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // ResponseMessage comes first and is left out when rpacw is null.
            if (value.rpacw != null) {
                this.responseMessageSerializer = drkfl.mprvm(@"ResponseMessage", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessageSerializer.jsriw(xml,  value.rpacw);
            }
            // The array uses the "m" prefix and the messages namespace, but each day inside is
            // serialized in the types namespace.
            if (value.nbyog != null) {
                xml.WriteStartElement(@"m", @"SuggestionDayResultArray", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (sytoe t in value.nbyog) {
                    // Re-fetched for every day with the key of the types namespace plus "/".
                    this.dayResultSerializer = SuggestionDayResultSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.dayResultSerializer.jsriw(xml, t);
                }
                // Closes SuggestionDayResultArray. A null nbyog never opens it, so this only runs
                // after it was opened.
                xml.WriteEndElement();
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
     
        /// <summary>
        /// Reassigned only when rpacw is non-null.
        /// </summary>
        private drkfl responseMessageSerializer;
        
        /// <summary>
        /// Holds the serializer from the last day item.
        /// </summary>
        private SuggestionDayResultSerializer dayResultSerializer;

    }
    
    /// <summary>
    /// Serializes a working period.
    /// </summary>

    internal class WorkingPeriodSerializer: nchqh<ymejr>
    {
        
        // cached instance

        public static WorkingPeriodSerializer Get( string type,  string ns)
        {
            // WorkingHoursSerializer calls this with "" for every period.
            var cache = cilai.uohqr<WorkingPeriodSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new WorkingPeriodSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public WorkingPeriodSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  ymejr value)
        {
            // Opens the optional wrapper for one period.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // DayOfWeek goes through nvzew.ahnxp and the two minute values through nvzew.xyxyo.
            // They are passed on unchanged, and nothing here checks that the start is before the
            // end.
            nvzew.ahnxp(xml, value.rjjbn,  @"DayOfWeek",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.hogdh,  @"StartTimeInMinutes",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.rtlrb,  @"EndTimeInMinutes",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
         
    }
    
    /// <summary>
    /// Serializes working hours.
    /// </summary>

    internal class WorkingHoursSerializer: nchqh<ddiac>
    {
        
        // cached instance

        public static WorkingHoursSerializer Get( string type,  string ns)
        {
            // FreeBusyViewSerializer asks for this under "WorkingHours" in the types namespace.
            var cache = cilai.uohqr<WorkingHoursSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new WorkingHoursSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public WorkingHoursSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  ddiac value)
        {
            // Opens the optional wrapper for the working hours.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // The TimeZone child comes before the periods and is skipped when kasvy is null.
            if (value.kasvy != null) {
                this.timeZoneSerializer = TimeZoneSerializer.Get(@"TimeZone", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeZoneSerializer.jsriw(xml, value.kasvy);
            }
            // A null yrhkk writes no WorkingPeriodArray, while an empty one writes an empty array
            // element.
            if (value.yrhkk != null) {
                xml.WriteStartElement(@"t", @"WorkingPeriodArray", @"http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ymejr t in value.yrhkk) {
                    // The period serializer is fetched again for each period with the "" type.
                    this.workingPeriodSerializer = WorkingPeriodSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.workingPeriodSerializer.jsriw(xml, t);
                }
                // Closes WorkingPeriodArray.
                xml.WriteEndElement();
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }

        /// <summary>
        /// Reassigned only when a time zone is present.
        /// </summary>
        private TimeZoneSerializer timeZoneSerializer;
        
        /// <summary>
        /// Holds the serializer from the last period.
        /// </summary>
        private WorkingPeriodSerializer workingPeriodSerializer;

    }
    
    /// <summary>
    /// Serializes a time zone.
    /// </summary>

    internal class TimeZoneSerializer: nchqh<ymbdc>
    {
        
        // cached instance

        public static TimeZoneSerializer Get( string type,  string ns)
        {
            // WorkingHoursSerializer asks for this under "TimeZone" in the types namespace.
            var cache = cilai.uohqr<TimeZoneSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new TimeZoneSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public TimeZoneSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  ymbdc value)
        {
            // Opens the optional wrapper.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // Bias is written unconditionally, before the two optional transition children.
            nvzew.xyxyo(xml, value.dlevd,  @"Bias",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // StandardTime is written before DaylightTime, and each is skipped when its value is
            // null.
            if (value.lkosp != null) {
                this.timeSerializer = TimeZoneTimeSerializer.Get(@"StandardTime", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeSerializer.jsriw(xml, value.lkosp);
            }
            // Reuses timeSerializer. The DaylightTime fetch overwrites the StandardTime
            // serializer, which has already been used by then.
            if (value.cqtsn != null) {
                this.timeSerializer = TimeZoneTimeSerializer.Get(@"DaylightTime", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.timeSerializer.jsriw(xml, value.cqtsn);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
        
        /// <summary>
        /// Shared by both transition elements, so after a call it holds the DaylightTime serializer
        /// if one was fetched.
        /// </summary>
        private TimeZoneTimeSerializer timeSerializer;

    }
    
    /// <summary>
    /// Serializes a time zone transition time.
    /// </summary>

    internal class TimeZoneTimeSerializer: nchqh<dlgxe>
    {
        
        // cached instance

        public static TimeZoneTimeSerializer Get( string type,  string ns)
        {
            // TimeZoneSerializer calls this with "StandardTime" and "DaylightTime", which gives
            // two separate keys.
            var cache = cilai.uohqr<TimeZoneTimeSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new TimeZoneTimeSerializer(type,  ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public TimeZoneTimeSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  dlgxe value)
        {
            // Opens the optional wrapper for one transition.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // The six values are written unconditionally, in the order Bias, Time, DayOrder,
            // Month, DayOfWeek, Year. Bias, DayOrder and Month go through xyxyo, the other three
            // through ahnxp, and none of them is range-checked here.
            nvzew.xyxyo(xml, value.gjiod,  @"Bias",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.wzfim,  @"Time",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.voopm,  @"DayOrder",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.xyxyo(xml, value.ucfxa,  @"Month",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.vvqvx,  @"DayOfWeek",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.gppsa,  @"Year",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Serializes calendar event details.
    /// </summary>

    internal class CalendarEventDetailsSerializer: nchqh<yemob>
    {
        
        // cached instance

        public static CalendarEventDetailsSerializer Get( string type,  string ns)
        {
            // CalendarEventSerializer asks for this under "CalendarEventDetails" in the types
            // namespace.
            var cache = cilai.uohqr<CalendarEventDetailsSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new CalendarEventDetailsSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public CalendarEventDetailsSerializer( string type,  string ns) : base(type, ns) { }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  yemob value)
        {
            // Opens the optional wrapper.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // ID, Subject and Location go through nvzew.ahnxp and are passed on without a null
            // check here.
            nvzew.ahnxp(xml, value.dguzd,  @"ID",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.iofza,  @"Subject",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.wdmwz,  @"Location",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // The five flags go through nvzew.faipr, always in this order and always written.
            nvzew.faipr(xml, value.xipxl,  @"IsMeeting",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(xml, value.saxlf,  @"IsRecurring",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(xml, value.lbvhm,  @"IsException",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(xml, value.zitpm,  @"IsReminderSet",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(xml, value.ryzrk,  @"IsPrivate",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (base.uhbjz != null) xml.WriteEndElement();
        }
    }
    
    /// <summary>
    /// Serializes a calendar event.
    /// </summary>

    internal class CalendarEventSerializer: nchqh<hwjsv>
    {
        
        // cached instance

        public static CalendarEventSerializer Get( string type,  string ns)
        {
            // FreeBusyViewSerializer calls this with "" for every event.
            var cache = cilai.uohqr<CalendarEventSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new CalendarEventSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public CalendarEventSerializer( string type,  string ns) : base(type, ns) { }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  hwjsv value)
        {
            // Opens the optional wrapper for the event.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // StartTime, EndTime and BusyType are written unconditionally. The end is not compared
            // with the start.
            nvzew.alceg(xml, value.fjnga,  @"StartTime",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.alceg(xml, value.fudnw,  @"EndTime",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.cnbca(xml, value.fxfdl,  @"BusyType",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Details are written only when vomro is non-null.
            if (value.vomro != null) {
                // The explicit type "CalendarEventDetails" gives the key of the types namespace
                // plus "/CalendarEventDetails", which is different from the "" keys used for array
                // items.
                this.detailsSerializer = CalendarEventDetailsSerializer.Get("CalendarEventDetails", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.detailsSerializer.jsriw(xml, value.vomro);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
   
        /// <summary>
        /// Reassigned only for events that have details.
        /// </summary>
        private CalendarEventDetailsSerializer detailsSerializer;
    }
    
    /// <summary>
    /// Serializes a free/busy view.
    /// </summary>

    internal class FreeBusyViewSerializer: nchqh<xbvge>
    {
        
        // cached instance

        public static FreeBusyViewSerializer Get( string type,  string ns)
        {
            // FreeBusyResponseSerializer asks for this under "FreeBusyView", but in the messages
            // namespace.
            var cache = cilai.uohqr<FreeBusyViewSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new FreeBusyViewSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public FreeBusyViewSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  xbvge value)
        {
            // Opens the optional wrapper for the view.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // FreeBusyViewType and MergedFreeBusy are always written, ahead of the events and the
            // working hours.
            nvzew.cnbca(xml, value.kvccr,  @"FreeBusyViewType",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(xml, value.pmrta,  @"MergedFreeBusy",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // A null wewzv writes no CalendarEventArray, while an empty one writes an empty array
            // element.
            if (value.wewzv != null) {
                xml.WriteStartElement(@"t", @"CalendarEventArray", @"http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (hwjsv t in value.wewzv) {
                    // The event serializer is fetched for each event with the "" type in the types
                    // namespace.
                    this.calendarEventSerializer = CalendarEventSerializer.Get("", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    this.calendarEventSerializer.jsriw(xml, t);
                }
                // Closes CalendarEventArray before WorkingHours, so the events always come first.
                xml.WriteEndElement();
            }
            // WorkingHours is left out when yrppq is null.
            if (value.yrppq != null) {
                this.workingHoursSerializer = WorkingHoursSerializer.Get("WorkingHours", @"http://schemas.microsoft.com/exchange/services/2006/types");
                this.workingHoursSerializer.jsriw(xml, value.yrppq);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }

        /// <summary>
        /// Holds the serializer from the last event.
        /// </summary>
        private CalendarEventSerializer calendarEventSerializer;
        
        /// <summary>
        /// Reassigned only when working hours are present.
        /// </summary>
        private WorkingHoursSerializer workingHoursSerializer;

    }
    
    /// <summary>
    /// Serializes a free/busy response.
    /// </summary>

    internal class FreeBusyResponseSerializer: nchqh<nvkww>
    {
        
        // cached instance

        public static FreeBusyResponseSerializer Get( string type,  string ns)
        {
            // AvailabilityResponseSerializer calls this with "FreeBusyResponse" in the messages
            // namespace for every array item.
            var cache = cilai.uohqr<FreeBusyResponseSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new FreeBusyResponseSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public FreeBusyResponseSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  nvkww value)
        {
            // Opens the optional wrapper for one free/busy response.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // ResponseMessage comes before FreeBusyView and is skipped when qlvgu is null.
            if (value.qlvgu != null) {
                this.responseMessageSerializer = drkfl.mprvm(@"ResponseMessage", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessageSerializer.jsriw(xml,  value.qlvgu);
            }
            // FreeBusyView is skipped when vcsmg is null, so a response can consist of the
            // ResponseMessage alone.
            if (value.vcsmg != null) {
                // Fetched in the messages namespace, while everything the view writes inside uses
                // the types namespace.
                this.freeBusyViewSerializer = FreeBusyViewSerializer.Get("FreeBusyView", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                this.freeBusyViewSerializer.jsriw(xml, value.vcsmg);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
 
        /// <summary>
        /// Reassigned only when qlvgu is non-null.
        /// </summary>
        private drkfl responseMessageSerializer;
        
        /// <summary>
        /// Reassigned only when vcsmg is non-null.
        /// </summary>
        private FreeBusyViewSerializer freeBusyViewSerializer;

    }
    
    /// <summary>
    /// Schema root class.
    /// </summary>

    internal class AvailabilityResponseSerializer: nchqh<mfdpf>
    {
        
        // cached instance

        public static AvailabilityResponseSerializer Get( string type,  string ns)
        {
            // Sits at the top of the free/busy and suggestions chain. It is built on demand like
            // every other serializer here.
            var cache = cilai.uohqr<AvailabilityResponseSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new AvailabilityResponseSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public AvailabilityResponseSerializer( string type,  string ns) : base(type, ns) { }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  mfdpf value)
        {
            // Opens the optional outer wrapper.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // A null foore writes no FreeBusyResponseArray, while an empty one writes an empty
            // array element.
            if (value.foore != null) {
                xml.WriteStartElement(@"m", @"FreeBusyResponseArray", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (nvkww t in value.foore) {
                    // Unlike most array loops here, each item is fetched under a named type,
                    // "FreeBusyResponse", and not "".
                    this.freeBusyResponseSerializer = FreeBusyResponseSerializer.Get("FreeBusyResponse", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                    this.freeBusyResponseSerializer.jsriw(xml, t);
                }
                // Closes FreeBusyResponseArray before SuggestionsResponse is written.
                xml.WriteEndElement();
            }
            // SuggestionsResponse is written after the free/busy array and is skipped when pvwzf
            // is null.
            if (value.pvwzf != null) {
                this.suggestionsResponseSerializer = SuggestionsResponseSerializer.Get("SuggestionsResponse", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                this.suggestionsResponseSerializer.jsriw(xml, value.pvwzf);
            }
            if (base.uhbjz != null) xml.WriteEndElement();
        }
  
        /// <summary>
        /// Holds the serializer from the last free/busy item.
        /// </summary>
        private FreeBusyResponseSerializer freeBusyResponseSerializer;
        
        /// <summary>
        /// Reassigned only when suggestions are present.
        /// </summary>
        private SuggestionsResponseSerializer suggestionsResponseSerializer;

    }
    
    /// <summary>
    /// Serializes a directory object reference.
    /// </summary>

    internal class DirectoryObjectSerializer: nchqh<bzidi>
    {
        
        // cached instance

        public static DirectoryObjectSerializer Get( string type,  string ns)
        {
            // Looked up with the same key scheme: the namespace, "/", then the type.
            var cache = cilai.uohqr<DirectoryObjectSerializer>(ns + "/" + type);
            if (cache == null) {
                cache = new DirectoryObjectSerializer(type, ns);
                cilai.mmgtf(cache);
            }
            return cache;
        }

        // constructor

        public DirectoryObjectSerializer( string type,  string ns) : base(type, ns) {
        }
        
        /// <summary>
        /// Serializes the specifed instance to the XML writer.
        /// </summary>

        public override void jsriw(XmlWriter xml,  bzidi value)
        {
            // Opens the optional wrapper.
            if (base.uhbjz != null) xml.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            // The only content is ExternalDirectoryObjectId, passed to nvzew.ahnxp
            // unconditionally.
            nvzew.ahnxp(xml, value.tdebd,  @"ExternalDirectoryObjectId",  @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // Closes the wrapper under the same uhbjz test that opened it.
            if (base.uhbjz != null) xml.WriteEndElement();
        }

    }
}
