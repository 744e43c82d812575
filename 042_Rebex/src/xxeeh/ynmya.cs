/*
 * Writes a ttlur whose swljp field holds one of four value types. The runtime type of swljp picks
 * which of olpmp, nlngv, lxohh or qfolu writes it, and under which element name in the types
 * namespace. No gfgof part is written here.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class ynmya : sqdeb<ttlur>
    {
        private olpmp principalNameSerializer;
         private nlngv sidSerializer;
         private lxohh primarySmtpAddressSerializer;
         private qfolu smtpAddressSerializer;
        /// <summary>
        /// Fetches an instance keyed by namespace + "/" + element name. A new instance is built and
        /// registered via zisuh.gbcdu only when the lookup returns null.
        /// </summary>
        public static ynmya bjfou(string elementName,string xmlNamespace)
        {
            ynmya d = zisuh.wrqqn<ynmya>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new ynmya(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public ynmya(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, ttlur value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            // When swljp is null, only the optional wrapper is written, which gives an empty
            // element when zimpc is set. A uwyui value, for example, comes out as SID, while a
            // type outside the four, including a subclass, writes nothing.
            if(value.swljp!=null)
            {
                if (value.swljp.GetType() == typeof(hhgzc))
                {this.principalNameSerializer = olpmp.eblmm("PrincipalName", "http://schemas.microsoft.com/exchange/services/2006/types");
this.principalNameSerializer.mrrhq(writer, (hhgzc)value.swljp);
}
if (value.swljp.GetType() == typeof(uwyui))
                {this.sidSerializer = nlngv.qygrq("SID", "http://schemas.microsoft.com/exchange/services/2006/types");
this.sidSerializer.mrrhq(writer, (uwyui)value.swljp);
}
if (value.swljp.GetType() == typeof(mrqdh))
                {this.primarySmtpAddressSerializer = lxohh.aixkx("PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
this.primarySmtpAddressSerializer.mrrhq(writer, (mrqdh)value.swljp);
}
if (value.swljp.GetType() == typeof(lvcbw))
                {this.smtpAddressSerializer = qfolu.mjmqy("SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
this.smtpAddressSerializer.mrrhq(writer, (lvcbw)value.swljp);
}
}
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
