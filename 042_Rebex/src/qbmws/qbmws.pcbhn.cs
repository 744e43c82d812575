using swbce;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using qmops;
using bcpmv;
using rcgaq;
using jpfyh;
using hdgvd;

namespace qbmws
{
    internal class ParameterChange : dxehg
    {
        // Implementa un método que obtiene una instancia de la clase a partir de los valores otorgados.
        public static ParameterChange GetOrCreate(string name, string value)
        {
            // Cache key is value then name, so name "Size" with value "7" gives "7/Size".
            ParameterChange param = hcvwu.ciszh<ParameterChange>(value + "/" + name);
            if (param == null)
            {
                // On a miss the new instance is registered, so later calls with the same pair
                // reuse it.
                param = new ParameterChange(name, value);
                hcvwu.zrlad(param);
            }
            return param;
        }


        // Implementa el constructor de la clase.
        public ParameterChange(string name, string value) : base(name, value)
        {
        }


        // Implementa una función que escribe el elemento del parámetro.
        public void WriteTo(XmlWriter writer, qmops.qmops dom)
        {
            // Nothing is written when ryfhn is null; the same check guards the end element,
            // keeping start and end paired.
            if (this.ryfhn != null)
                writer.WriteStartElement(rrfee.ssxai(ytwcp), this.ryfhn, ytwcp);
            if (this.ryfhn != null) writer.WriteEndElement();
        }
    }
}
