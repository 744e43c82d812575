/*
 * Writes a group data set, and each group in it, as EWS XML through an XmlWriter.
 * GroupDataSetSerializer.mrrhq may open a wrapper element first. It then lets a hyhzx serializer
 * write the inherited content, writes an m:Groups list by handing each item to GroupSerializer,
 * and ends with PhotoUrl. GroupSerializer.mrrhq writes one group's fields as types-namespace
 * children in a fixed order. Both classes get their instances through GetSerializer, which asks
 * zisuh.wrqqn for one under a key and builds and registers one with zisuh.gbcdu when none comes
 * back.
 */
using Rebex.Ews;
using System.Xml;
using System.Xml.Schema;
using xxeeh;

namespace xxeeh
{
    internal class GroupDataSetSerializer : sqdeb<tztah>
    {

        /// <summary>
        /// Built once in the constructor with a null element name and the same namespace. mrrhq
        /// calls it before writing any of its own elements, so the inherited content comes first
        /// inside the wrapper.
        /// </summary>
        private hyhzx baseSerializer;

        /// <summary>
        /// Holds the GroupSerializer fetched most recently inside the Groups loop; it is reassigned
        /// for each item.
        /// </summary>
        private GroupSerializer groupSerializer;

        public static GroupDataSetSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            // The key is the namespace, a slash, then the element name; for example "Group" in the
            // types namespace gives that namespace URI followed by "/Group".
            var serializer = zisuh.wrqqn<GroupDataSetSerializer>((xmlNamespace + ("/" + elementName)));
            // The loop body runs at most once, because a newly built serializer is non-null when
            // the condition is checked again.
            while ((serializer == null))
            {
                serializer = new GroupDataSetSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public GroupDataSetSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            this.baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(System.Xml.XmlWriter writer, tztah value)
        {
            // zimpc is the local name passed to WriteStartElement and xtwsz its namespace, with
            // the prefix taken from xhyby.ddnpf. When zimpc is null, no wrapper is opened and the
            // content goes into the caller's current element. The loop acts as an if, since
            // pendingElement is cleared after one pass.
            var pendingElement = this.zimpc;
            while ((pendingElement != null))
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
                pendingElement = null;
            }
            this.baseSerializer.mrrhq(writer, value);
            // A null list writes no Groups element at all, while an empty list still writes an
            // empty m:Groups element.
            if ((value.lukde != null))
            {
                writer.WriteStartElement("m", "Groups", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var group in value.lukde)
                {
                    // The lookup repeats for every item with the same name and namespace, so each
                    // group becomes a types-namespace Group element inside the messages-namespace
                    // Groups wrapper.
                    this.groupSerializer = GroupSerializer.GetSerializer("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.groupSerializer.mrrhq(writer, group);
                }
                writer.WriteEndElement();
            }
            // PhotoUrl here is in the messages namespace, unlike the types-namespace PhotoUrl
            // written for each group.
            ylrii.zvqnb(writer, value.odtvy, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            // Closes the wrapper only when one was opened at the top, which keeps start and end
            // elements paired.
            if ((this.zimpc != null))
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class GroupSerializer : sqdeb<fejpi>
    {

        public static GroupSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GroupSerializer>((xmlNamespace + ("/" + elementName)));
            while ((serializer == null))
            {
                serializer = new GroupSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public GroupSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(System.Xml.XmlWriter writer, fejpi value)
        {
            var pendingElement = this.zimpc;
            while ((pendingElement != null))
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
                pendingElement = null;
            }
            // Children are written in the order of these calls, which fixes the element order of
            // the output. The string fields go through ylrii.zvqnb without any flag check.
            ylrii.zvqnb(writer, value.evkvm, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.meaam, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.ivyrq, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.htxtc, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // GroupType, IsMember, IsPinned and JoinDate are written only when their companion
            // boolean is true. When the flag is false, the element is left out whatever the value
            // field holds.
            if (value.cndjm)
            {
                ylrii.rjvsn(writer, value.uteoc, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, value.ooime, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.apvkd)
            {
                ylrii.qazrt(writer, value.uxjss, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.stfbk)
            {
                ylrii.qazrt(writer, value.zvqaf, "IsPinned", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.vtydy)
            {
                ylrii.jupmx(writer, value.mptau, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, value.pjwnx, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.polho, "PeopleUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.xadhl, "PhotoUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.pfxef, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if ((this.zimpc != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
