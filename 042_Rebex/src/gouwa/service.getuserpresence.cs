/*
 * Fills a wwvxu by passing every element or attribute node it reaches, with the same target, to a
 * shared sxvfc reader's vmxpj. It reads no names itself, so wwvxu must convert to that reader's
 * target type.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace gouwa
{
    internal class UserPresenceReader : vckja<wwvxu>
    {
        sxvfc baseReader;
        public static UserPresenceReader GetInstance(string name)
        {
            UserPresenceReader instance = mzooq.zmcha<UserPresenceReader>(name);
            if (instance == null)
            {
                instance = new UserPresenceReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public UserPresenceReader(string name) : base(name)
        {
            // The delegate comes from sxvfc.ivzcy(null) once, at construction, and is reused on
            // every call.
            baseReader = sxvfc.ivzcy(null);
        }
        public override void vmxpj(XmlReader reader, wwvxu target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    baseReader.vmxpj(reader, target);
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
