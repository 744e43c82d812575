/*
 * Fills a ksoun response from XML. BeginTime, EndTime, MaxItems and ReminderType are converted
 * from the text that follows each start tag. Each converted value sets a matching boolean to true,
 * so the response can tell a supplied value from a default one. Unnamed elements and attributes go
 * to the shared udmmu reader. irvec returns the instance nddso holds for the id or builds and
 * registers a new one.
 */
using System;
using System.Xml;

namespace alvodor
{
    internal class qhnrb: loqhh<ksoun>
    {
        private udmmu baseReader;

        public static qhnrb irvec(string id)
        {
            qhnrb me = nddso.peips<qhnrb>(id);
            if (me == null)
            {
                me = new qhnrb(id);
                nddso.qovip(me);
            }
            return me;
        }

        public qhnrb(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, ksoun response)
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
                        case "BeginTime":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string beginTime = reader.Value;
                            // Convert.ToDateTime uses the current culture and throws
                            // FormatException on unreadable text. Because the flag is set after
                            // the conversion, a failed parse leaves ajoic unset.
                            response.ournj = System.Convert.ToDateTime(beginTime);
                            response.ajoic = true;
                            break;
                        case "EndTime":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string endTime = reader.Value;
                            response.ypboj = System.Convert.ToDateTime(endTime);
                            response.awycg = true;
                            break;
                        case "MaxItems":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            // For example, <MaxItems>25</MaxItems> sets dcali to 25 and dvugs to
                            // true. A value such as 2147483648 overflows Int32, so Convert.ToInt32
                            // throws OverflowException before the flag is set.
                            string maxItems = reader.Value;
                            response.dcali = System.Convert.ToInt32(maxItems);
                            response.dvugs = true;
                            break;
                        case "ReminderType":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string reminderType = reader.Value;
                            // The text is converted by rwnqf.lhtlj, and elass marks that the
                            // converted value is present.
                            response.zmyrb = rwnqf.lhtlj(reminderType);
                            response.elass = true;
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
