/*
 * Fills a niscp from an element whose children hold a retention tag's settings, one field per
 * recognised child name. Text children are copied as strings, RetentionPeriod becomes an int, and
 * the three flag elements become booleans. RetentionAction and Type are converted by zfmpk.kntjz
 * and eqwsk.kttlz. Names not listed in the switch are passed over, and vlthh uses this reader for
 * each RetentionPolicyTag.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class evzsa : wmkpm<niscp>
    {
        /// <summary>
        /// Reuses the reader that kyvmi.pzgoh finds for elementName, and only otherwise constructs
        /// one and registers it with kyvmi.dzxae.
        /// </summary>
        public static evzsa wfqoa(string elementName)
        {
            evzsa reader = kyvmi.pzgoh<evzsa>(elementName);
            if (reader == null)
            {
                reader = new evzsa(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public evzsa(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader xr, niscp result)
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
                        case "DisplayName":
                            // A self-closing element such as <DisplayName/> has no text node, so
                            // the field keeps its previous value instead of Read moving past the
                            // element.
                            if (!xr.IsEmptyElement)
                            {
                                // Read moves from the start tag onto its text node, whose Value is
                                // the element's content.
                                xr.Read();
                                string value8 = xr.Value;
                                result.gjbmd = value8;
                            }
                            break;
                        case "RetentionId":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value7 = xr.Value;
                                result.hogzo = value7;
                            }
                            break;
                        case "Description":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value6 = xr.Value;
                                result.psrhw = value6;
                            }
                            break;
                        case "RetentionPeriod":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value5 = xr.Value;
                                // Convert.ToInt32 throws FormatException for non-numeric text. For
                                // example, <RetentionPeriod>30</RetentionPeriod> sets kpada to 30.
                                result.kpada = Convert.ToInt32(value5);
                            }
                            break;
                        case "RetentionAction":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value4 = xr.Value;
                                result.nxdmq = zfmpk.kntjz(value4);
                            }
                            break;
                        case "IsVisible":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value3 = xr.Value;
                                // Convert.ToBoolean accepts True or False in any letter case, so
                                // the XML form true works, while 1 or 0 throws FormatException.
                                result.pxkel = Convert.ToBoolean(value3);
                            }
                            break;
                        case "OptedInto":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value2 = xr.Value;
                                result.ywrli = Convert.ToBoolean(value2);
                            }
                            break;
                        case "IsArchive":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value9 = xr.Value;
                                result.vfebu = Convert.ToBoolean(value9);
                            }
                            break;
                        case "Type":
                            if (!xr.IsEmptyElement)
                            {
                                xr.Read();
                                string value = xr.Value;
                                // Each case checks IsEmptyElement before calling Read for the same
                                // reason, so an empty Type leaves bgxmm as it was.
                                result.bgxmm = eqwsk.kttlz(value);
                            }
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
