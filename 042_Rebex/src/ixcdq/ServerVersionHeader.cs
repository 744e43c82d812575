/*
 * Looks up a header object by a method-and-version name, creating one when none is found, and
 * writes it as an empty XML element.
 */
using System.Xml;

namespace ixcdq
{
    internal class ServerVersionHeader : tfike
    {
        public static ServerVersionHeader GetOrCreate(string exchangeVersion, string method)
        {
            // For method "Get" and version "2010" the lookup name is "Get/2010".
            var name = method + "/" + exchangeVersion;
            if (napkb.rymcn<ServerVersionHeader>(name) is { } result)
                return result;

            result = new ServerVersionHeader(exchangeVersion, method);
            napkb.uwjop(result);

            return result;
        }

        public ServerVersionHeader(string exchangeVersion, string method) : base(exchangeVersion, method)
        {
        }

        public void WriteHeader(XmlWriter writer, zumfq requestVersion)
        {
            // When zlvor is null nothing is written; otherwise zlvor is the local name, njrdy the
            // namespace, and bdopf.yjpms(njrdy) the prefix.
            if (zlvor != null)
            {
                writer.WriteStartElement(bdopf.yjpms(njrdy), zlvor, njrdy);
            }

            // Closing right away leaves the element with no content.
            if (zlvor != null)
                writer.WriteEndElement();
        }
    }
}
