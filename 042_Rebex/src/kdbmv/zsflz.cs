/*
 * Fills a bnfam by decoding PictureData from base64 into gpwwg and HasChanged into the boolean
 * nhiqz. Any other element or attribute name is forwarded to a zhxsz reader built once per
 * instance.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class zsflz : wmkpm<bnfam>
    {
        private zhxsz fallbackReader;

        public static zsflz mczof(string elementName)
        {
            zsflz reader = kyvmi.pzgoh<zsflz>(elementName);
            if (reader == null)
            {
                reader = new zsflz(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public zsflz(string elementName) : base(elementName)
        {
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, bnfam result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xr.LocalName)
                    {
                        case "PictureData":
                            // Self-closing PictureData leaves gpwwg unchanged, since there is no
                            // text node for Read to land on.
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value = xr.Value;
                                // Convert.FromBase64String throws FormatException on text that is
                                // not valid base64. For example, AQID decodes to the three bytes
                                // 1, 2 and 3.
                                result.gpwwg = Convert.FromBase64String(value);
                            }
                            break;
                        case "HasChanged":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value2 = xr.Value;
                                // Boolean parsing is case-insensitive on True and False and throws
                                // for any other text, such as 1.
                                result.nhiqz = Convert.ToBoolean(value2);
                            }
                            break;
                        default:
                            fallbackReader.acrsd(xr, result);
                            break;
                    }
                }
                if (yqwke)
                {
                    yvdwq(xr);
                }
            }
            while (mnarx(xr));
        }
    }
}
