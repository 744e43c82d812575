/*
 * Writes XML: a generic base passes objects of exactly type T0 to a typed writer, while lktit
 * instances are shared through a registry and write empty elements.
 */
using System;
using System.Xml;

namespace qqlck
{
    abstract class ggkgf<T0> : rxrbu
    {
        public abstract void bfqmn(XmlWriter writer, T0 value);

        public ggkgf(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public override void dymim(System.Xml.XmlWriter writer, object instance)
        {
            // The comparison is exact, so an instance of a subclass of T0 is rejected as well.
            if (instance.GetType() != typeof(T0))
                throw new System.ArgumentException(tnfma.tcmic("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)instance.GetType()), "instance");
            bfqmn(writer, (T0)instance);
        }
    }

    class lktit : rxrbu
    {
        public static lktit rfhby(string localName, string namespaceUri)
        {
            // The registry key joins the namespace and local name with a slash, so "urn:a" and "b"
            // give "urn:a/b"; on a miss, a new instance is created and registered.
            var res = aheko.pspye<lktit>(namespaceUri + "/" + localName);
            if (res == null)
            {
                res = new lktit(localName, namespaceUri);
                aheko.lcjnd(res);
            }
            return res;
        }

        public lktit(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        public void wdybz(XmlWriter writer, qiwdu context)
        {
            // When pxdho is null nothing is written; otherwise the start and end calls together
            // produce an empty element.
            if (pxdho != null)
                writer.WriteStartElement(cidzy.buryk(ljalu), pxdho, ljalu);

            if (pxdho != null)
                writer.WriteEndElement();
        }

    }
}
