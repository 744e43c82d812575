/*
 * Reads a body into an rxmry object and uses the same GetCached pattern as the other readers here.
 * BodyType is mapped through dzrni.zrfhj. IsTruncated is read as a boolean and sets a flag. Any
 * text node met during the walk becomes the body content.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class BodyDeserializer : qcrqy<rxmry>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static BodyDeserializer GetCached(string elementName)
        {
            BodyDeserializer x = ishkr.iscur<BodyDeserializer>(elementName);
            while (x == null)
            {
                x = new BodyDeserializer(elementName);
                ishkr.tznpd(x);
            }
            return x;
        }
        public BodyDeserializer(string elementName)
            : base(elementName)
        {
        }
        public override void mtkvd(System.Xml.XmlReader reader, rxmry x)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var name = reader.LocalName;
                    if (name == "BodyType")
                    {
                        // On an attribute node, ReadContentAsString returns the attribute's value
                        // as written, and that value is passed to dzrni.zrfhj.
                        string s = reader.ReadContentAsString();
                        x.vbjot = dzrni.zrfhj(s);
                    }
                    else if (name == "IsTruncated")
                    {
                        // ReadContentAsBoolean follows XML Schema rules, so "true", "false", "1"
                        // and "0" are all accepted, unlike the Convert.ToBoolean calls in the
                        // other readers. kesms marks the value as present.
                        x.vzswr = reader.ReadContentAsBoolean();
                        x.kesms = true;
                    }
                }
                // This check sits outside the element branch, so every text node the loop reaches
                // overwrites eabiu, and the last one wins.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    x.eabiu = reader.Value;
                }
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
