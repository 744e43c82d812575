/*
 * Consumes the nodes of a request element without storing anything on the passed request. Request
 * readers use it as the fallback for names they do not map themselves. GetReader looks the element
 * name up in ReaderCache and, on a miss, builds a reader and adds it, so later calls with that
 * name get the cached instance.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class BaseRequestReader : ElementReader
    {
        public static BaseRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<BaseRequestReader>(elementName);
            if (reader == null)
            {
                reader = new BaseRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public BaseRequestReader(string elementName) : base(elementName)
        {
        }

        public void ReadBaseContent(XmlReader xmlRdr, BaseRequest retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            // The body always runs once before IsInElement is checked, so the reader is stepped at
            // least once whenever AdvanceAfterElement holds.
            do
            {
                if (AdvanceAfterElement)
                {
                    ReadNext(xmlRdr);
                }
            }
            while (IsInElement(xmlRdr));
        }
    }
}
