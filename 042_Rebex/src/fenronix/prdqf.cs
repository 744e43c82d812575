/*
 * Writes a value's adxhl as a "Format" item to an XmlWriter, optionally inside a wrapper element;
 * instances are reused through a lookup keyed by namespace and name.
 */
using System.Xml;
using sartp;

namespace fenronix
{
    class prdqf : ghkpu
    {
        public static prdqf wcaiy(string name, string ns)
        {
        	// The key joins namespace and name, so "t" and "X" give "t/X".
        	prdqf element = teujk.vpmue<prdqf>(ns + "/" + name);
            if (null == element)
            {
                element = new prdqf(name, ns);
                teujk.zuivc(element);
            }
            return element;
        }
    	public prdqf(string name, string ns)
            : base(name, ns)
        {
        }
        public void iykgb(XmlWriter writer, moejs value)
        {

            // The wrapper's start and end share one check, so they stay paired.
            if (null != xkqll)
            {
                writer.WriteStartElement(oawsf.iqlmn(dupuu),xkqll, dupuu);
            }
            zqxxl.qzebk(writer, value.adxhl , "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ojral.rjgbi);
            if (null != xkqll)
            {
                writer.WriteEndElement();
            }
        }
    }
}
