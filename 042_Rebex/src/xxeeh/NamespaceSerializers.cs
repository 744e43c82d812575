/*
 * Turns in-memory request objects into XML elements in the Exchange Web Services types and
 * messages namespaces, with one sqdeb-derived serializer per object type. Each serializer is
 * obtained through a static GetInstance that looks up an instance under the key namespace + "/" +
 * element name via zisuh.wrqqn, and builds and passes a new one to zisuh.gbcdu when the lookup
 * returns null. Every mrrhq override opens a wrapper element only when zimpc is non-null, writes
 * its children in a fixed order, and closes the wrapper under the same test. Nested members are
 * written by fetching the child type's serializer with the child element name and calling its
 * mrrhq on the same writer. User and group identities pass a null element name to the directory
 * identity serializer, so its fields are written straight into the enclosing User or Group
 * element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace xxeeh
{
/// <summary>
/// Writes an item response shape: three optional flag-gated elements, then an optional
/// AdditionalProperties list whose entries are written by the serializer that matches each entry's
/// runtime type.
/// </summary>
internal class ItemResponseShapeSerializer : sqdeb<nvslw>
{

    /// <summary>
    /// Each of these four fields is set again right before every use inside the loop, so whatever
    /// value it held before never affects the output.
    /// </summary>
    private notit indexedFieldSerializer;

    private yhrar pathSerializer;

    private rvtoo extendedFieldSerializer;

    private bhqyz fieldSerializer;

    /// <summary>
    /// The key joins namespace and element name with "/". For example, ("Group", ns) gives ns +
    /// "/Group". A null element name gives ns + "/", because string concatenation treats null as
    /// empty.
    /// </summary>
    public static ItemResponseShapeSerializer GetInstance(string elementName, string xmlNamespace)
    {
        ItemResponseShapeSerializer serializer = zisuh.wrqqn<ItemResponseShapeSerializer>(xmlNamespace + "/" + elementName);
        // A null lookup result means no instance was found under this key, so one is built here
        // and handed to zisuh.gbcdu before being returned.
        if ((serializer == null))
        {
            serializer = new ItemResponseShapeSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public ItemResponseShapeSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// Children are written in a fixed order: IncludeMimeContent, BodyType, FilterHtmlContent, then
    /// AdditionalProperties. Reordering these calls changes the order of the emitted elements.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, nvslw value)
    {
        // XmlWriter.WriteStartElement(prefix, localName, ns) is called with zimpc as the local
        // name and xtwsz as the namespace, and the prefix is derived from that namespace by
        // xhyby.ddnpf. When zimpc is null, no wrapper is opened and the children go into whatever
        // element the caller has open.
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // Each bool flag decides whether its paired value is written at all. A false flag omits
        // the element rather than writing a default.
        if (value.prngi)
        {
            ylrii.qazrt(writer, value.mtlsk, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.lwsru)
        {
            ylrii.rjvsn(writer, value.njuzw, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.yswbs)
        {
            ylrii.qazrt(writer, value.uffhf, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        // A null array omits AdditionalProperties entirely. An empty array still writes an empty
        // AdditionalProperties element, because the loop body simply never runs.
        if ((value.qlgps != null))
        {
            writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
            // Entries are written in array order. A null entry throws NullReferenceException at
            // the GetType() call below.
            for (int index = 0; (index < value.qlgps.Length); index = (index + 1))
            {
                hmrmg item = value.qlgps[index];
                // The type tests compare exact runtime types, so a subclass of any of these four
                // types matches none of them and is skipped silently. Because the tests are
                // mutually exclusive, their order here does not affect the output.
                if ((item.GetType() == typeof(psjto)))
                {
                    this.indexedFieldSerializer = notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.mrrhq(writer,((psjto)(item)));
                }
                // Only an entry whose exact type is the base hmrmg goes to the Path serializer,
                // which is called through oqgfx with the uncast item, unlike the other three
                // branches.
                if ((item.GetType() == typeof(hmrmg)))
                {
                    this.pathSerializer = yhrar.ryryz("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.pathSerializer.oqgfx(writer, item);
                }
                if ((item.GetType() == typeof(sxplq)))
                {
                    this.extendedFieldSerializer = rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.mrrhq(writer,((sxplq)(item)));
                }
                if ((item.GetType() == typeof(pncat)))
                {
                    this.fieldSerializer = bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.mrrhq(writer,((pncat)(item)));
                }
            }
            // Closes AdditionalProperties. It must run before the wrapper is closed below, or the
            // two end tags would be written in the wrong nesting.
            writer.WriteEndElement();
        }
        // Repeats the zimpc test from the opening, so a start tag and its end tag are always
        // written as a pair.
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes a group's mailbox and descriptive fields as a flat list of elements. All of them except
/// GroupType are written unconditionally.
/// </summary>
internal class UnifiedGroupSerializer : sqdeb<dhabx>
{

    public static UnifiedGroupSerializer GetInstance(string elementName, string xmlNamespace)
    {
        UnifiedGroupSerializer serializer = zisuh.wrqqn<UnifiedGroupSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new UnifiedGroupSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public UnifiedGroupSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(System.Xml.XmlWriter writer, dhabx value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // These string fields go to ylrii.zvqnb without any null check here. What happens for a
        // null string is decided inside that helper.
        ylrii.zvqnb(writer, value.rhbib, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.xmagw, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.comrf, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.uevrf, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        // GroupType is the only member gated by a flag. When cueew is false, kougs is not written
        // at all.
        if (value.cueew)
        {
            ylrii.rjvsn(writer, value.kougs, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        ylrii.zvqnb(writer, value.hyobu, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.zhbvy, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.itlos, "SharePointUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.qkxrz, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.hhjfg, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.kiywu, "DomainController", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        // Closes the wrapper only if one was opened, mirroring the test at the start of the
        // method.
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes the two directory identifiers, ExternalDirectoryObjectId and LegacyDn, in that order.
/// User and group serializers reuse it to write those fields into their own element.
/// </summary>
internal class DirectoryIdentitySerializer : sqdeb<nrcmz>
{

    public static DirectoryIdentitySerializer GetInstance(string elementName, string xmlNamespace)
    {
        DirectoryIdentitySerializer serializer = zisuh.wrqqn<DirectoryIdentitySerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new DirectoryIdentitySerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public DirectoryIdentitySerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(System.Xml.XmlWriter writer, nrcmz value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // Both values are written without a gating flag, so the method writes exactly these two
        // children, in this order, every time.
        ylrii.zvqnb(writer, value.ldoov, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        ylrii.zvqnb(writer, value.slfrr, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Wraps a user identity. The fields themselves are written by the shared directory identity
/// serializer.
/// </summary>
internal class UserIdentitySerializer : sqdeb<aokvc>
{

    /// <summary>
    /// Fetched once in the constructor, with a null element name, so it never opens an element of
    /// its own.
    /// </summary>
    private DirectoryIdentitySerializer identitySerializer;

    public static UserIdentitySerializer GetInstance(string elementName, string xmlNamespace)
    {
        UserIdentitySerializer serializer = zisuh.wrqqn<UserIdentitySerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new UserIdentitySerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public UserIdentitySerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
        // Passing null as the element name makes the directory identity serializer's zimpc null,
        // which is what lets its fields land directly inside this serializer's element. It is
        // looked up under the key xmlNamespace + "/".
        this.identitySerializer = DirectoryIdentitySerializer.GetInstance(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, aokvc value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // Passes value to a serializer typed for nrcmz, so aokvc must convert to nrcmz for this
        // call to compile.
        this.identitySerializer.mrrhq(writer, value);
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Wraps a group identity in the same way as the user serializer, with the same shared directory
/// identity serializer writing the fields.
/// </summary>
internal class GroupIdentitySerializer : sqdeb<abxml>
{

    private DirectoryIdentitySerializer identitySerializer;

    public static GroupIdentitySerializer GetInstance(string elementName, string xmlNamespace)
    {
        GroupIdentitySerializer serializer = zisuh.wrqqn<GroupIdentitySerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new GroupIdentitySerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public GroupIdentitySerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
        // Same null-name lookup as in the user serializer, so both classes end up sharing whatever
        // instance is registered under xmlNamespace + "/".
        this.identitySerializer = DirectoryIdentitySerializer.GetInstance(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, abxml value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        this.identitySerializer.mrrhq(writer, value);
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes a group membership record: optional Group and User sub-elements, flag-gated IsMember,
/// JoinDate and IsPin, then JoinedBy.
/// </summary>
internal class GroupMembershipSerializer : sqdeb<waeqo>
{

    /// <summary>
    /// Both fields are assigned inside mrrhq just before use, not in the constructor.
    /// </summary>
    private GroupIdentitySerializer groupSerializer;

    private UserIdentitySerializer userSerializer;

    public static GroupMembershipSerializer GetInstance(string elementName, string xmlNamespace)
    {
        GroupMembershipSerializer serializer = zisuh.wrqqn<GroupMembershipSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new GroupMembershipSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public GroupMembershipSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(System.Xml.XmlWriter writer, waeqo value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // A null group reference omits the Group element. When present, it is written under the
        // element name "Group" in the types namespace.
        if ((value.mrkpm != null))
        {
            this.groupSerializer = GroupIdentitySerializer.GetInstance("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.groupSerializer.mrrhq(writer,value.mrkpm);
        }
        if ((value.dygpj != null))
        {
            this.userSerializer = UserIdentitySerializer.GetInstance("User", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.userSerializer.mrrhq(writer,value.dygpj);
        }
        // Each of the three flags (wpbxu, axmov, ktbss) gates only its own element. JoinDate goes
        // through ylrii.jupmx rather than the boolean helper qazrt.
        if (value.wpbxu)
        {
            ylrii.qazrt(writer, value.cyyrz, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.axmov)
        {
            ylrii.jupmx(writer, value.mjxlc, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.ktbss)
        {
            ylrii.qazrt(writer, value.wjmtd, "IsPin", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        // JoinedBy is written last and unconditionally. Moving it would change the order of the
        // emitted children.
        ylrii.zvqnb(writer, value.srlkm, "JoinedBy", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes a response shape: BaseShape first and always, then an optional AdditionalProperties list
/// dispatched by exact entry type, the same way as in the item response shape.
/// </summary>
internal class ResponseShapeSerializer : sqdeb<gojtc>
{

    private bhqyz fieldSerializer;

    private rvtoo extendedFieldSerializer;

    private yhrar pathSerializer;

    private notit indexedFieldSerializer;

    public static ResponseShapeSerializer GetInstance(string elementName, string xmlNamespace)
    {
        ResponseShapeSerializer serializer = zisuh.wrqqn<ResponseShapeSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new ResponseShapeSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public ResponseShapeSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// Unlike the item response shape, BaseShape has no gating flag here, so it is written on every
    /// call.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, gojtc value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        ylrii.rjvsn(writer, value.ydzom, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        // Null omits the list, while an empty array writes an empty AdditionalProperties element.
        // Entries of any type other than the four tested are dropped without error.
        if ((value.knkep != null))
        {
            writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
            for (int index = 0; (index < value.knkep.Length); index = (index + 1))
            {
                hmrmg item = value.knkep[index];
                // The type tests run in a different order than in the item response shape. Because
                // they are exact and mutually exclusive, each entry still produces at most one
                // element, and the output is the same.
                if ((item.GetType() == typeof(pncat)))
                {
                    this.fieldSerializer = bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.mrrhq(writer,((pncat)(item)));
                }
                if ((item.GetType() == typeof(sxplq)))
                {
                    this.extendedFieldSerializer = rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.mrrhq(writer,((sxplq)(item)));
                }
                if ((item.GetType() == typeof(hmrmg)))
                {
                    this.pathSerializer = yhrar.ryryz("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.pathSerializer.oqgfx(writer, item);
                }
                if ((item.GetType() == typeof(psjto)))
                {
                    this.indexedFieldSerializer = notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.mrrhq(writer,((psjto)(item)));
                }
            }
            writer.WriteEndElement();
        }
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes a conversation action: the Action value, optional identifiers and folders, a Categories
/// string list, several flag-gated settings, a retention tag and an optional Flag, in a fixed
/// sequence.
/// </summary>
internal class ConversationActionSerializer : sqdeb<sferh>
{

    private rnnuv conversationIdSerializer;

    /// <summary>
    /// Used for two different elements, ContextFolderId and DestinationFolderId. That is why it is
    /// fetched again with the other element name before each use.
    /// </summary>
    private apwhh folderIdSerializer;

    private skfzl flagSerializer;

    public static ConversationActionSerializer GetInstance(string elementName, string xmlNamespace)
    {
        ConversationActionSerializer serializer = zisuh.wrqqn<ConversationActionSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new ConversationActionSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public ConversationActionSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// The child order runs Action, ConversationId, ContextFolderId, ConversationLastSyncTime,
    /// ProcessRightAway, DestinationFolderId, Categories, EnableAlwaysDelete, IsRead, DeleteType,
    /// RetentionPolicyType, RetentionPolicyTagId, Flag, SuppressReadReceipts. Changing the order of
    /// the calls changes the order of the output.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, sferh value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // Action is written on every call, with no flag or null test.
        ylrii.rjvsn(writer, value.ybqhi, "Action", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        if ((value.mojpv != null))
        {
            this.conversationIdSerializer = rnnuv.wlalw("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.conversationIdSerializer.mrrhq(writer,value.mojpv);
        }
        if ((value.qqouz != null))
        {
            this.folderIdSerializer = apwhh.swmnw("ContextFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.folderIdSerializer.mrrhq(writer,value.qqouz);
        }
        if (value.piskz)
        {
            ylrii.jupmx(writer, value.mobzp, "ConversationLastSyncTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.bwhdo)
        {
            ylrii.qazrt(writer, value.tkqep, "ProcessRightAway", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if ((value.oeffb != null))
        {
            // Refetches the folder serializer under "DestinationFolderId". Reusing the instance
            // left over from the ContextFolderId branch would write the wrong element name, since
            // the two lookups use different keys.
            this.folderIdSerializer = apwhh.swmnw("DestinationFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.folderIdSerializer.mrrhq(writer,value.oeffb);
        }
        // A null array omits Categories. Otherwise each string becomes its own "String" child, in
        // array order, and an empty array yields an empty Categories element.
        if ((value.wlnic != null))
        {
            writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
            for (int index = 0; (index < value.wlnic.Length); index = (index + 1))
            {
                string item = value.wlnic[index];
                ylrii.zvqnb(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            writer.WriteEndElement();
        }
        if (value.bynpk)
        {
            ylrii.qazrt(writer, value.mbmrt, "EnableAlwaysDelete", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.igwrw)
        {
            ylrii.qazrt(writer, value.paxxu, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.ezrps)
        {
            ylrii.rjvsn(writer, value.lsfgj, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if (value.wglkc)
        {
            ylrii.rjvsn(writer, value.bhmoa, "RetentionPolicyType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        // The retention tag is written unconditionally, between the flag-gated RetentionPolicyType
        // and the optional Flag element.
        ylrii.zvqnb(writer, value.vmvbs, "RetentionPolicyTagId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        if ((value.exfxt != null))
        {
            this.flagSerializer = skfzl.uqswf("Flag", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.flagSerializer.mrrhq(writer,value.exfxt);
        }
        if (value.jwhct)
        {
            ylrii.qazrt(writer, value.vbwss, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes a property shape: always BaseShape, then an optional AdditionalProperties list. It
/// follows the same exact-type dispatch as the other two shape serializers.
/// </summary>
internal class PropertyShapeSerializer : sqdeb<segwh>
{

    private bhqyz fieldSerializer;

    private rvtoo extendedFieldSerializer;

    private notit indexedFieldSerializer;

    private yhrar pathSerializer;

    public static PropertyShapeSerializer GetInstance(string elementName, string xmlNamespace)
    {
        PropertyShapeSerializer serializer = zisuh.wrqqn<PropertyShapeSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new PropertyShapeSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public PropertyShapeSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// Because the four type tests are exact and mutually exclusive, the order in which they are
    /// checked does not change the output. Entries are still written in array order.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, segwh value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        ylrii.rjvsn(writer, value.xnhri, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        // Null omits AdditionalProperties. An empty array writes the element with no children.
        if ((value.konkg != null))
        {
            writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
            for (int index = 0; (index < value.konkg.Length); index = (index + 1))
            {
                hmrmg item = value.konkg[index];
                if ((item.GetType() == typeof(pncat)))
                {
                    this.fieldSerializer = bhqyz.qvbjt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.mrrhq(writer,((pncat)(item)));
                }
                if ((item.GetType() == typeof(sxplq)))
                {
                    this.extendedFieldSerializer = rvtoo.qgvfi("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.mrrhq(writer,((sxplq)(item)));
                }
                if ((item.GetType() == typeof(psjto)))
                {
                    this.indexedFieldSerializer = notit.kkyae("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.mrrhq(writer,((psjto)(item)));
                }
                // Only the exact base type hmrmg reaches the Path serializer, and it is passed
                // uncast through oqgfx.
                if ((item.GetType() == typeof(hmrmg)))
                {
                    this.pathSerializer = yhrar.ryryz("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.pathSerializer.oqgfx(writer, item);
                }
            }
            writer.WriteEndElement();
        }
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
namespace xxeeh
{

/// <summary>
/// Writes search options into the messages namespace rather than the types namespace used by the
/// other serializers in this file.
/// </summary>
internal class SearchOptionsSerializer : sqdeb<fyczy>
{

    public static SearchOptionsSerializer GetInstance(string elementName, string xmlNamespace)
    {
        SearchOptionsSerializer serializer = zisuh.wrqqn<SearchOptionsSerializer>(xmlNamespace + "/" + elementName);
        if ((serializer == null))
        {
            serializer = new SearchOptionsSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }
        return serializer;
    }

    public SearchOptionsSerializer(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// Three flag-gated booleans come first, then whatever ylrii.ipvdi writes for rfocy, all inside
    /// the optional wrapper.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, fyczy value)
    {
        if ((this.zimpc != null))
        {
            writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
        }
        // These calls pass the messages namespace with psgpe.bsajy, while the types-namespace
        // serializers pass psgpe.yshws. The namespace URI and the psgpe member are changed
        // together.
        if (value.agpyq)
        {
            ylrii.qazrt(writer, value.ahdvk, "ResetCache", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
        }
        if (value.nhwsf)
        {
            ylrii.qazrt(writer, value.umsse, "ReturnHighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
        }
        if (value.iuhwo)
        {
            ylrii.qazrt(writer, value.wxxgw, "ReturnDeletedItems", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
        }
        // Runs with no flag or null test here, after the three optional booleans and before the
        // wrapper closes.
        ylrii.ipvdi(writer, value.rfocy);
        if ((this.zimpc != null))
        {
            writer.WriteEndElement();
        }
    }
}
}
