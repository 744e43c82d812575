/*
 * Keeps one BodyFormatProperty per schema-and-name key and writes a Format element from the passed
 * info, optionally wrapped in an outer element.
 */
using System.Xml;

namespace egnmi
{
    internal class BodyFormatProperty : jmdco
    {
        public static BodyFormatProperty GetOrCreate(string name, string schema)
        {
            // The key joins schema and name with a slash, so "s" and "n" give "s/n"; a miss
            // creates and registers a new instance.
            BodyFormatProperty item = hjmdz.rpvya<BodyFormatProperty>(schema + "/" + name);

            if (item == null)
            {
                item = new BodyFormatProperty(name, schema);
                hjmdz.vejmt(item);
            }

            return item;
        }

        public BodyFormatProperty(string name, string schema) : base(name, schema)
        { }

        public void WriteFormat(XmlWriter writer, pwtdm info)
        {
            // A null qxrnk means no wrapper, and the same check below keeps start and end elements
            // balanced.
            if (qxrnk != null)
                writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);

            swkab.cfekz(writer, info.jetkp, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", eeunf.rubnb);
            
            if (qxrnk != null)
                writer.WriteEndElement();               
        }
    }
}
