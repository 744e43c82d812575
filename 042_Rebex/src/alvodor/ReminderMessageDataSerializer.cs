/*
 * Writes reminder message data: ReminderText and Location, then StartTime and EndTime, each time
 * written only when its flag is set, optionally inside the element named by uhbjz.
 */
namespace alvodor
{
    using System.Xml;

    internal class ReminderMessageDataSerializer : nchqh<ryvcn>
    {
        public static ReminderMessageDataSerializer GetInstance(string name, string ns)
        {
            // Key example: name "ReminderMessageData" in namespace "urn:x" gives
            // "urn:x/ReminderMessageData". The constructor is used only when that lookup returns
            // null.
            ReminderMessageDataSerializer instance = cilai.uohqr<ReminderMessageDataSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ReminderMessageDataSerializer(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public ReminderMessageDataSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void jsriw(XmlWriter writer, ryvcn value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            nvzew.ahnxp(writer, value.ttqdg, "ReminderText", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.ctmft, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // tijrj controls StartTime and tcetu controls EndTime independently. Either time can
            // appear alone, and with both flags false only the two text fields remain.
            if (value.tijrj)
            {
                nvzew.alceg(writer, value.xxbtm, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.tcetu)
            {
                nvzew.alceg(writer, value.buuvz, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
