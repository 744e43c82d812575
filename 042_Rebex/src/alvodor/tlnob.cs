/*
 * Fills a tbydm response from XML. SmtpAddress and SharedFolderId are stored as the text that
 * follows their start tags. DataType is converted by uqran.crdoc and paired with a flag set to
 * true. All other elements and attributes go to the shared udmmu reader. dzrat returns the
 * instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class tlnob: loqhh<tbydm>
    {
        private udmmu baseReader;

        public static tlnob dzrat(string id)
        {
            tlnob me = nddso.peips<tlnob>(id);
            if (me == null)
            {
                me = new tlnob(id);
                nddso.qovip(me);
            }
            return me;
        }

        public tlnob(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, tbydm response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SmtpAddress":
                            // Self-closing elements are skipped, so the field keeps its previous
                            // value. Otherwise the text is taken as-is.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string smtpAddress = reader.Value;
                            response.gilom = smtpAddress;
                            break;
                        case "DataType":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string dataType = reader.Value;
                            // oduvu is set only after crdoc returns, so if the conversion throws,
                            // the flag stays as it was.
                            response.bpgee = uqran.crdoc(dataType);
                            response.oduvu = true;
                            break;
                        case "SharedFolderId":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string sharedFolderId = reader.Value;
                            response.dxmiy = sharedFolderId;
                            break;
                        default:
                            baseReader.dlrkl(reader, response);
                            break;
                    }
                }
                if (ibdvv)
                {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
