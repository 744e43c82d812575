/*
 * Writes criteriaCompiler.tyggt as a StartDate element, wrapped in an outer element when ryfhn is
 * set. Instances are cached through hcvwu for each pair of namespace and name.
 */
using qbmws;

namespace qbmws
{
    internal class StartDateTypeSerializer : dxehg
    {
        public static StartDateTypeSerializer GetInstance(string elementName, string elementNamespace)
        {
            StartDateTypeSerializer @as = hcvwu.ciszh<StartDateTypeSerializer>(elementNamespace + "/" + elementName);
            if(@as == null)
            {
                @as = new StartDateTypeSerializer(elementName, elementNamespace);
                hcvwu.zrlad(@as);
            }
            return @as;
        }

        public StartDateTypeSerializer(string elementName, string elementNamespace)
            : base(elementName, elementNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter xmlWriter, mxsio criteriaCompiler)
        {
            // When ryfhn is null, StartDate is written at the writer's current level with no
            // wrapper element.
            if(ryfhn != null)
            {
                xmlWriter.WriteStartElement(rrfee.ssxai(ytwcp), ryfhn, ytwcp);
            }
            // Because this call sits between the start and end calls, StartDate is nested inside
            // the wrapper element.
            qcnxj.waorv(xmlWriter, criteriaCompiler.tyggt, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", uzhed.gqjzn);
            if(ryfhn != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
