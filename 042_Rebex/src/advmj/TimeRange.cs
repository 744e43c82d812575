/*
 * Returns one shared range per start and end pair, creating and registering it with ogcse on the
 * first request; WriteXml emits an empty element only when ozxbh is set.
 */
using advmj;
using System.Xml;
namespace advmj {
    internal class TimeRange : vkrgc {
        public static TimeRange GetOrCreate(string start, string end) {
            // The lookup key puts end first, so start "a" and end "b" give "b/a".
            TimeRange res = ogcse.wighd<TimeRange>(end + "/" + start);
            if (res == null) {
                res = new TimeRange(start, end);
                ogcse.hmdac(res);
            }
            return res;
        }

        public TimeRange(string start, string end) : base(start, end) {
        }
        
        public void WriteXml(XmlWriter xml, reser q) {
            // The two checks wrap nothing, so the element is written with no content.
            if (ozxbh != null) {
                xml.WriteStartElement(enezq.fcgkt(jnmvw), ozxbh, jnmvw);
            }
            if (ozxbh != null) {
                xml.WriteEndElement();
            }
        }
    }
}
