/*
 * Looks up or creates a day-transition object keyed by its target type and id, and writes it as an
 * empty XML element.
 */
namespace Rebex.Net.Ews
{
    internal class EwsRecurringDayTransition : EwsBaseObject
    {
        public static EwsRecurringDayTransition Create(string targetObjectId, string targetObjectType)
        {
            // The lookup key joins type and id with a slash, so type "T" and id "5" give "T/5".
            EwsRecurringDayTransition dayTransition = Get<EwsRecurringDayTransition>(targetObjectType + "/" + targetObjectId);
            if (dayTransition == null)
            {
                // A new instance is built and registered only when the lookup returns null.
                dayTransition = new EwsRecurringDayTransition(targetObjectId, targetObjectType);
                AddObject(dayTransition);
            }
            return dayTransition;
        }

        public EwsRecurringDayTransition(string targetObjectId, string targetObjectType) : 
            base(targetObjectId, targetObjectType)
        {
        }

        public void Serialize(System.Xml.XmlWriter xmlSer, EwsExchangeService service)
        {
            // Nothing is written when m_to is null; otherwise the element opens and closes with no
            // content.
            if (m_to != null)
                xmlSer.WriteStartElement(EwsUtil.GetPrefix(m_namespace), m_to, m_namespace);
            if (m_to != null)
                xmlSer.WriteEndElement();
        }
    }
}
