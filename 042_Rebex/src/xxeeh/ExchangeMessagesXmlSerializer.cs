/*
 * Serializes request objects to XML through an XmlWriter, with one serializer class per request
 * type, each derived from sqdeb<T>. Each class gets its instances through a static GetInstance,
 * which asks zisuh.wrqqn for an object stored under the key namespace + "/" + element name and
 * builds and registers a new one only when that returns null. Every mrrhq override follows the
 * same steps. It may open a wrapper element. It writes the fields shared by all requests through a
 * gfgof serializer, then writes its own child elements in a fixed order through ylrii helpers or
 * nested serializers, and closes the wrapper last.
 */
namespace xxeeh {
  using System;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using System.Xml;

  /// <summary>
  /// Writes the base request fields, then ImAddress and DisplayName, and then, only when present, a
  /// GroupId child.
  /// </summary>
  internal class AddImContactToGroupSerializer : sqdeb<zygvn> {
    
    private gfgof baseSerializer;
    
    private rnnuv groupIdSerializer;
    
    /// <summary>
    /// Looks up an instance by a combined key. For elementName "AddImContactToGroup" and namespace
    /// "ns" the key is "ns/AddImContactToGroup", so the same name in two namespaces gives two keys.
    /// </summary>
    public static AddImContactToGroupSerializer GetInstance(string elementName, string xmlNamespace) {
      AddImContactToGroupSerializer res = ((AddImContactToGroupSerializer)(zisuh.wrqqn<AddImContactToGroupSerializer>((xmlNamespace + ("/" + elementName)))));
      // On a null lookup a new serializer is built and passed to zisuh.gbcdu. The new object is
      // returned whether or not another call registered one in between.
      if ((res == null)) {
        res = new AddImContactToGroupSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    /// <summary>
    /// The base-field serializer is built with a null element name and the namespace given here;
    /// the element name given here goes only to the sqdeb base constructor.
    /// </summary>
    public AddImContactToGroupSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// Writes value into writer. The output order is: the optional wrapper, the base fields, this
    /// type's children, and then the closing tag.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, zygvn value) {
      // When zimpc is null, no wrapper is opened and the children are written straight into
      // whatever element the caller has open. The closing call further down uses the same test, so
      // the start and end tags stay paired.
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      // The base fields are written before any child of this type, so they come first inside the
      // wrapper.
      this.baseSerializer.vxjfp(writer, value);
      // The order of these calls sets the order of the child elements in the output; swapping two
      // lines swaps the elements.
      ylrii.zvqnb(writer, value.fctjm, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      ylrii.zvqnb(writer, value.lpajn, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      // When qnlll is null, no GroupId element is written at all. Otherwise a GroupId serializer
      // is fetched through rnnuv.wlalw on every write and kept in the field, which nothing outside
      // this method reads.
      if ((value.qnlll != null)) {
        this.groupIdSerializer = rnnuv.wlalw("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.groupIdSerializer.mrrhq(writer, value.qnlll);
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields followed by an ID string and a DisableReason enum value.
  /// </summary>
  internal class DisableAppSerializer : sqdeb<gvikn> {
    
    private gfgof baseSerializer;
    
    public static DisableAppSerializer GetInstance(string elementName, string xmlNamespace) {
      DisableAppSerializer res = ((DisableAppSerializer)(zisuh.wrqqn<DisableAppSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new DisableAppSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public DisableAppSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// Uses the same wrapper and base-field pattern as the other serializers here; only the two
    /// children below are specific to this type.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, gvikn value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      ylrii.zvqnb(writer, value.mgazm, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      // The enum field is boxed as System.Enum so that one helper, ylrii.rjvsn, can take any enum
      // type. Unlike the optional fields in other classes, DisableReason is written on every call.
      ylrii.rjvsn(writer, ((System.Enum)(value.yuupx)), "DisableReason", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields and a single ID child.
  /// </summary>
  internal class AppIdRequestSerializer : sqdeb<kpmvz> {
    
    private gfgof baseSerializer;
    
    public static AppIdRequestSerializer GetInstance(string elementName, string xmlNamespace) {
      AppIdRequestSerializer res = ((AppIdRequestSerializer)(zisuh.wrqqn<AppIdRequestSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new AppIdRequestSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public AppIdRequestSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, kpmvz value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      ylrii.zvqnb(writer, value.eqyrm, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields and one Manifest child, which goes through ylrii.sibyq rather
  /// than the string helper zvqnb used for the text fields elsewhere.
  /// </summary>
  internal class AppManifestSerializer : sqdeb<prnxm> {
    
    private gfgof baseSerializer;
    
    public static AppManifestSerializer GetInstance(string elementName, string xmlNamespace) {
      AppManifestSerializer res = ((AppManifestSerializer)(zisuh.wrqqn<AppManifestSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new AppManifestSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public AppManifestSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, prnxm value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      ylrii.sibyq(writer, value.zxllh, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the IsJunk and MoveItem flags, then an ItemIds list whose entries may be any of four id
  /// types, each handed to its own nested serializer.
  /// </summary>
  internal class MarkAsJunkSerializer : sqdeb<hmvyf> {
    
    private gfgof baseSerializer;
    
    /// <summary>
    /// These four fields each hold the nested serializer last fetched for one id type inside the
    /// ItemIds loop; they are reassigned on every matching element.
    /// </summary>
    private euppz rangesSerializer;
    
    private ltmxb recurringMasterSerializer;
    
    private rnnuv itemIdSerializer;
    
    private dxgpq occurrenceSerializer;
    
    public static MarkAsJunkSerializer GetInstance(string elementName, string xmlNamespace) {
      MarkAsJunkSerializer res = ((MarkAsJunkSerializer)(zisuh.wrqqn<MarkAsJunkSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new MarkAsJunkSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public MarkAsJunkSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, hmvyf value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // Both flags are passed psgpe.bsajy, whereas most other calls in these classes pass
      // psgpe.yshws.
      ylrii.qazrt(writer, value.zzidi, "IsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
      ylrii.qazrt(writer, value.liwwq, "MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
      // A null cjmdv leaves ItemIds out completely, while an empty array writes an ItemIds element
      // with no children.
      if ((value.cjmdv != null)) {
        writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        ypsqv itemId;
        for (
        int i = 0; (i < value.cjmdv.Length); i = (i + 1)) {
          itemId = value.cjmdv[i];
          // The tests compare exact runtime types, so an instance of a subclass matches none of
          // the four branches and writes nothing. A null array entry throws NullReferenceException
          // at GetType. Example: entries of types [rollb, fkivq, rollb] give ItemId,
          // OccurrenceItemId and ItemId, in that order.
          if ((itemId.GetType() == typeof(dtbdk))) {
            // The list wrapper uses the messages namespace, but each id element inside it is
            // written in the types namespace.
            this.rangesSerializer = euppz.tjckx("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.rangesSerializer.mrrhq(writer, ((dtbdk)(itemId)));
          }
          if ((itemId.GetType() == typeof(rurby))) {
            this.recurringMasterSerializer = ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.recurringMasterSerializer.mrrhq(writer, ((rurby)(itemId)));
          }
          if ((itemId.GetType() == typeof(rollb))) {
            this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.itemIdSerializer.mrrhq(writer, ((rollb)(itemId)));
          }
          if ((itemId.GetType() == typeof(fkivq))) {
            this.occurrenceSerializer = dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.occurrenceSerializer.mrrhq(writer, ((fkivq)(itemId)));
          }
        }
        writer.WriteEndElement();
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes only the base request fields, inside the optional wrapper, because this request type
  /// adds no children.
  /// </summary>
  internal class EmptyRequestSerializer : sqdeb<rzhsv> {
    
    private gfgof baseSerializer;
    
    public static EmptyRequestSerializer GetInstance(string elementName, string xmlNamespace) {
      EmptyRequestSerializer res = ((EmptyRequestSerializer)(zisuh.wrqqn<EmptyRequestSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new EmptyRequestSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public EmptyRequestSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, rzhsv value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Has the same shape as EmptyRequestSerializer but for ptfkm: the base fields and the optional
  /// wrapper, nothing more.
  /// </summary>
  internal class BlankRequestSerializer : sqdeb<ptfkm> {
    
    private gfgof baseSerializer;
    
    public static BlankRequestSerializer GetInstance(string elementName, string xmlNamespace) {
      BlankRequestSerializer res = ((BlankRequestSerializer)(zisuh.wrqqn<BlankRequestSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new BlankRequestSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public BlankRequestSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, ptfkm value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields followed by four text children: ImageBase64, EmailText,
  /// PortalText and DisclaimerText.
  /// </summary>
  internal class EncryptionConfigurationSerializer : sqdeb<ewsko> {
    
    private gfgof baseSerializer;
    
    public static EncryptionConfigurationSerializer GetInstance(string elementName, string xmlNamespace) {
      EncryptionConfigurationSerializer res = ((EncryptionConfigurationSerializer)(zisuh.wrqqn<EncryptionConfigurationSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new EncryptionConfigurationSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public EncryptionConfigurationSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, ewsko value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // The four strings are passed to ylrii.zvqnb in a fixed order, which sets the element order
      // in the output.
      ylrii.zvqnb(writer, value.ijdri, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      ylrii.zvqnb(writer, value.rsvfy, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      ylrii.zvqnb(writer, value.jwwsa, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      ylrii.zvqnb(writer, value.jccau, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields, then an Actions list with one Action element for each entry in
  /// toopz.
  /// </summary>
  internal class ClientExtensionActionsSerializer : sqdeb<qpyxl> {
    
    private gfgof baseSerializer;
    
    private cjlwd actionSerializer;
    
    public static ClientExtensionActionsSerializer GetInstance(string elementName, string xmlNamespace) {
      ClientExtensionActionsSerializer res = ((ClientExtensionActionsSerializer)(zisuh.wrqqn<ClientExtensionActionsSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new ClientExtensionActionsSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public ClientExtensionActionsSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, qpyxl value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // A null toopz skips Actions entirely, while an empty array yields an empty Actions element.
      if ((value.toopz != null)) {
        writer.WriteStartElement("m", "Actions", "http://schemas.microsoft.com/exchange/services/2006/messages");
        iuhqs action;
        for (
        int i = 0; (i < value.toopz.Length); i = (i + 1)) {
          action = value.toopz[i];
          // The Action serializer is fetched again on each pass of the loop, and the field ends up
          // holding the one from the last pass. Each entry is passed on unchecked, with no type
          // test.
          this.actionSerializer = cjlwd.wfbtn("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
          this.actionSerializer.mrrhq(writer, action);
        }
        writer.WriteEndElement();
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes only the base request fields and the optional wrapper.
  /// </summary>
  internal class BareRequestSerializer : sqdeb<whkwo> {
    
    private gfgof baseSerializer;
    
    public static BareRequestSerializer GetInstance(string elementName, string xmlNamespace) {
      BareRequestSerializer res = ((BareRequestSerializer)(zisuh.wrqqn<BareRequestSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new BareRequestSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public BareRequestSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, whkwo value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields, an optional list of requested extension ids, optional
  /// UserParameters, and an IsDebug flag gated by yotzx.
  /// </summary>
  internal class GetClientExtensionSerializer : sqdeb<bygzx> {
    
    private gfgof baseSerializer;
    
    private hgqby userParametersSerializer;
    
    public static GetClientExtensionSerializer GetInstance(string elementName, string xmlNamespace) {
      GetClientExtensionSerializer res = ((GetClientExtensionSerializer)(zisuh.wrqqn<GetClientExtensionSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new GetClientExtensionSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public GetClientExtensionSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, bygzx value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // Each string in qflxz becomes its own String element in the types namespace inside
      // RequestedExtensionIds. A three-entry array yields three String children.
      if ((value.qflxz != null)) {
        writer.WriteStartElement("m", "RequestedExtensionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        string extensionId;
        for (
        int i = 0; (i < value.qflxz.Length); i = (i + 1)) {
          extensionId = value.qflxz[i];
          ylrii.zvqnb(writer, extensionId, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
        }
        writer.WriteEndElement();
      }
      // UserParameters is written only when qruoi is non-null, and it comes after the id list.
      if ((value.qruoi != null)) {
        this.userParametersSerializer = hgqby.ozifc("UserParameters", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.userParametersSerializer.mrrhq(writer, value.qruoi);
      }
      // IsDebug is written only when yotzx is true. If yotzx is false, pkhvm is left out even when
      // it is true.
      if (value.yotzx) {
        ylrii.qazrt(writer, value.pkhvm, "IsDebug", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the base request fields, then in order: ItemShape, FoldersToIgnore, MaxItemsToReturn,
  /// SortOrder, MailboxScope and Conversations. Each of these is optional.
  /// </summary>
  internal class GetConversationItemsSerializer : sqdeb<edybg> {
    
    private gfgof baseSerializer;
    
    private escll itemShapeSerializer;
    
    private hirnf distinguishedFolderIdSerializer;
    
    private mhbms folderIdSerializer;
    
    private qycyd conversationSerializer;
    
    public static GetConversationItemsSerializer GetInstance(string elementName, string xmlNamespace) {
      GetConversationItemsSerializer res = ((GetConversationItemsSerializer)(zisuh.wrqqn<GetConversationItemsSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new GetConversationItemsSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public GetConversationItemsSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, edybg value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // ItemShape is left out when uoysm is null. When present, its serializer is fetched anew for
      // each write.
      if ((value.uoysm != null)) {
        this.itemShapeSerializer = escll.gxsks("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
        this.itemShapeSerializer.mrrhq(writer, value.uoysm);
      }
      if ((value.qmast != null)) {
        writer.WriteStartElement("m", "FoldersToIgnore", "http://schemas.microsoft.com/exchange/services/2006/messages");
        xyjsa folderId;
        for (
        int i = 0; (i < value.qmast.Length); i = (i + 1)) {
          folderId = value.qmast[i];
          // Only exact acwrv and ckbux instances are written. Any other type in qmast, including a
          // subclass of either, is skipped without output.
          if ((folderId.GetType() == typeof(acwrv))) {
            this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.distinguishedFolderIdSerializer.mrrhq(writer, ((acwrv)(folderId)));
          }
          if ((folderId.GetType() == typeof(ckbux))) {
            this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.folderIdSerializer.mrrhq(writer, ((ckbux)(folderId)));
          }
        }
        writer.WriteEndElement();
      }
      // Each scalar is gated by its own boolean. For example, with zkztd false and kpnnv 50, no
      // MaxItemsToReturn element appears at all.
      if (value.zkztd) {
        ylrii.kivny(writer, value.kpnnv, "MaxItemsToReturn", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      }
      if (value.dyeux) {
        // Both enum values are boxed as System.Enum for ylrii.rjvsn, and each is written only when
        // its flag, dyeux or alhcj, is true.
        ylrii.rjvsn(writer, ((System.Enum)(value.qtpuo)), "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      }
      if (value.alhcj) {
        ylrii.rjvsn(writer, ((System.Enum)(value.rioou)), "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      }
      // Conversations follows the same rule as the other lists: null omits it, and an empty array
      // gives an empty element. Each entry is passed to the Conversation serializer without a type
      // check.
      if ((value.rdjuv != null)) {
        writer.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
        grrtl conversation;
        for (
        int i = 0; (i < value.rdjuv.Length); i = (i + 1)) {
          conversation = value.rdjuv[i];
          this.conversationSerializer = qycyd.spzpj("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
          this.conversationSerializer.mrrhq(writer, conversation);
        }
        writer.WriteEndElement();
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }

  /// <summary>
  /// Writes the ReadFlag and SuppressReadReceipts flags, then an optional FolderIds list of
  /// distinguished or plain folder ids.
  /// </summary>
  internal class MarkAllItemsAsReadSerializer : sqdeb<rkvzg> {
    
    private gfgof baseSerializer;
    
    private hirnf distinguishedFolderIdSerializer;
    
    private mhbms folderIdSerializer;
    
    public static MarkAllItemsAsReadSerializer GetInstance(string elementName, string xmlNamespace) {
      MarkAllItemsAsReadSerializer res = ((MarkAllItemsAsReadSerializer)(zisuh.wrqqn<MarkAllItemsAsReadSerializer>((xmlNamespace + ("/" + elementName)))));
      if ((res == null)) {
        res = new MarkAllItemsAsReadSerializer(elementName, xmlNamespace);
        zisuh.gbcdu(res);
      }
      return res;
    }
    
    public MarkAllItemsAsReadSerializer(string elementName, string xmlNamespace) : 
        base(elementName, xmlNamespace) {
      this.baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, rkvzg value) {
      if ((zimpc != null)) {
        writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
      }
      this.baseSerializer.vxjfp(writer, value);
      // Unlike the gated flags in GetConversationItemsSerializer, these two booleans are written
      // on every call.
      ylrii.qazrt(writer, value.etvfd, "ReadFlag", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      ylrii.qazrt(writer, value.tmipi, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
      // A null pbrtp omits FolderIds. An empty array writes an empty FolderIds element.
      if ((value.pbrtp != null)) {
        writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
        xyjsa folderId;
        for (
        int i = 0; (i < value.pbrtp.Length); i = (i + 1)) {
          folderId = value.pbrtp[i];
          if ((folderId.GetType() == typeof(acwrv))) {
            this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.distinguishedFolderIdSerializer.mrrhq(writer, ((acwrv)(folderId)));
          }
          // The branches match exact types, so an entry that is neither acwrv nor ckbux adds
          // nothing to FolderIds, and a null entry throws at GetType.
          if ((folderId.GetType() == typeof(ckbux))) {
            this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
            this.folderIdSerializer.mrrhq(writer, ((ckbux)(folderId)));
          }
        }
        writer.WriteEndElement();
      }
      if ((zimpc != null)) {
        writer.WriteEndElement();
      }
    }
  }
}
