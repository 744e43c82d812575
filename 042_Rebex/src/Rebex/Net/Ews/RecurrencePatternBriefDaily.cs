/*
 * Writes a simplified daily recurrence pattern's start date as XML, wrapped in this serializer's
 * element when a namespace is set; instances are shared through a pool keyed by namespace and
 * name.
 */
using System.Xml;

namespace Rebex.Net.Ews {
    internal class RecurrencePatternBriefDaily : RecurrencePatternBrief {
        
        /// <summary>
        /// Uses pooling.
        /// </summary>
        public static new RecurrencePatternBriefDaily get(string name, string xmlns) {
            // The pool key joins namespace and name with a slash, so the same name under different
            // namespaces gets separate instances.
            RecurrencePatternBriefDaily localObject = ObjectPool.get<RecurrencePatternBriefDaily>(xmlns + "/" + name);
            if ((localObject == null)) {
                localObject = new RecurrencePatternBriefDaily(name, xmlns);
                ObjectPool.set(localObject);
            }
            return localObject;
        }
        
        public RecurrencePatternBriefDaily(string name, string xmlns) : 
                base(name, xmlns) {
        }
        
        public void write(XmlWriter writer, RecurrencePatternDailySimplified item) {
            // With a null namespace, no wrapper element is written and StartDate goes directly
            // into the writer's current element.
            if ((elementNamespace != null)) {
                writer.WriteStartElement(ElementSerializer.getPrefix(elementName), elementNamespace, elementName);
            }
            DateTimeSerializer.write(writer, item.startDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateInvalidBehavior.Error);
            // Checks the same condition as the opening step, so the start and end tags always pair
            // up.
            if ((elementNamespace != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
