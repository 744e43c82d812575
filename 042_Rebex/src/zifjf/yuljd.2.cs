/*
 * Writes an empty XML element for this object when vylrz is set, and writes nothing otherwise.
 */
namespace zifjf
{
    internal partial class yuljd
    {
        public void pnrbv(System.Xml.XmlWriter writer, bevac context)
        {
            if (vylrz != null)
            {
                // The prefix comes from dclgd.adohi(hrgjn) and the namespace from hrgjn, and the
                // end element follows immediately.
                writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
            }

            if (vylrz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
