/*
 * Walks the XML with the same gzoxv, mpjoc, nkzhl and tlkha steps as the other serializers here,
 * but matches no element names, so ReadExpression assigns nothing to target.
 */
namespace xxeeh
{
    using System.Xml;

    internal class SearchExpressionSerializer : avfhc
    {
        public static SearchExpressionSerializer Get(string elementName)
        {
            // Same lookup-or-register pattern as the other Get methods.
            var serializer = ishkr.iscur<SearchExpressionSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SearchExpressionSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public SearchExpressionSerializer(string elementName)
            : base(elementName)
        {
        }

        public void ReadExpression(XmlReader reader, xcexb target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
