/*
 * Writes a meeting message value of type irumf. The base message part comes first from
 * baseSerializer, then AssociatedCalendarItemId when present, then a run of optional fields each
 * gated by its own boolean; UID is always passed. Nested serializers come from their static
 * factories, and Create builds or reuses instances of this class as the other files do.
 */
namespace xxeeh
{
    class MeetingMessageSerializer : sqdeb<irumf>
    {
        public static MeetingMessageSerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (MeetingMessageSerializer) zisuh.wrqqn<MeetingMessageSerializer>($"{xmlNamespace}/{elementName}");
            MeetingMessageSerializer serializer;
            if (cached == null)
            {
                serializer = new MeetingMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }
        
        /// <summary>
        /// Made once in the constructor with a null first argument. It writes first inside this
        /// element.
        /// </summary>
        private jpyox baseSerializer;
        
        /// <summary>
        /// Assigned from rnnuv.wlalw inside mrrhq each time an associated item id is present, and
        /// null until then.
        /// </summary>
        private rnnuv associatedCalendarItemIdSerializer;

        public MeetingMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = jpyox.ylsow(null, xmlNamespace);
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, irumf value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Base fields come before every meeting-specific element, so this call must stay first
            // after the wrapper opens.
            this.baseSerializer.mrrhq(writer, value);
            if (value.pomwt != null)
            {
                this.associatedCalendarItemIdSerializer = rnnuv.wlalw("AssociatedCalendarItemId",
                    "http://schemas.microsoft.com/exchange/services/2006/types");
                this.associatedCalendarItemIdSerializer.mrrhq(writer, value.pomwt);
            }

            // Each flag decides whether its element appears at all. For example, rrrgy false with
            // wkogf true writes no IsDelegated element. The same holds for IsOutOfDate,
            // HasBeenProcessed, ResponseType, RecurrenceId, DateTimeStamp and IsOrganizer.
            if (value.rrrgy)
            {
                ylrii.qazrt(writer, value.wkogf, "IsDelegated", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            if (value.snajq)
            {
                ylrii.qazrt(writer, value.sxghz, "IsOutOfDate", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            if (value.wplkk)
            {
                ylrii.qazrt(writer, value.abzkd, "HasBeenProcessed",
                    "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            // ResponseType goes through rjvsn, and RecurrenceId and DateTimeStamp below go through
            // jupmx; the boolean fields use qazrt.
            if (value.ietkn)
            {
                ylrii.rjvsn(writer, value.uvwjg, "ResponseType", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            // UID has no flag and is passed to zvqnb on every call, null or not.
            ylrii.zvqnb(writer, value.bijbe, "UID", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            if (value.rirpb)
            {
                ylrii.jupmx(writer, value.eseyy, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            if (value.lmnlz)
            {
                ylrii.jupmx(writer, value.kvqbo, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            if (value.oqikp)
            {
                ylrii.qazrt(writer, value.ksnad, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            // Closes the wrapper only if one was opened, matching the check at the top.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
