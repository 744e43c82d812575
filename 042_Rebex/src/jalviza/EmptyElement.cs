/*
 * Finds or creates an element keyed by namespace and value through bydoy, then writes it to XML as
 * a start tag closed at once, giving an element with no content.
 */
using System;

namespace jalviza
{
    class EmptyElement :xisvx
    {
        public static EmptyElement GetOrCreate(string value, string ns)
        {
            // The key joins namespace and value, so ns "a" and value "b" give "a/b".
            var result = bydoy.mjwmy<EmptyElement>(ns + "/" + value);
            if (result == null)
            {
                result = new EmptyElement(value, ns);
                // Only a miss reaches bydoy.algre.
                bydoy.algre(result);
            }
            return result;
        }


        public EmptyElement(System.String value, string ns)
            : base(value, ns)
        {
        }



        public  void WriteTo(System.Xml.XmlWriter writer, wkcha depth)
        {
            // When honhq is null, nothing is written.
            if (honhq != null)
                writer.WriteStartElement(ydsyt.xcizu(xraqi), honhq, xraqi);

            if (honhq != null)
                writer.WriteEndElement();
        }
    }


}
