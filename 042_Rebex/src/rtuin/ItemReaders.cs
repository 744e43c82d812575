/*
 * Turns parts of an XML stream into fields of target objects, with one reader class per element
 * kind, each exposing pnnag(reader, target). Every pnnag runs the same loop: an optional kauyc
 * step on entry when lbfyj says so, then, for each element or attribute node, either handling a
 * known local name itself or passing the node to a more general reader, followed by kauyc when
 * tmjpg is set, with the loop ending once xjgse returns false. Delegation forms chains: accept and
 * decline go through ResponseObjectReader to aqdtj, while reply and forward go through
 * SmartResponseReader and SmartResponseBaseReader to aqdtj. Readers are obtained through
 * GetInstance, and each constructor wires its delegate once.
 */
using System;
using System.Xml;

namespace rtuin {

  /// <summary>
  /// Fills a yfzdf with a header name and its text; it has no delegate, so nodes other than a
  /// HeaderName element or attribute, or a text node, are passed over by the loop.
  /// </summary>
  internal class InternetHeaderReader : dlzjm<yfzdf> {

    /// <summary>
    /// Returns what tjugs.dcvcu yields for elementName. Only when that is null is a new reader
    /// built and passed to tjugs.bxkbt, so repeated calls with the same name may share one instance
    /// and any fields it holds. Delegating constructors in this document pass null as the name.
    /// </summary>
    public static InternetHeaderReader GetInstance(string elementName) {
        InternetHeaderReader instance = tjugs.dcvcu<InternetHeaderReader>(elementName);
        if ((instance == null)) {
            instance = new InternetHeaderReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public InternetHeaderReader(string elementName) : base(elementName) {
    }

    /// <summary>
    /// Each node is inspected in order, first for a name and then for text, before kauyc and xjgse
    /// move the reader on.
    /// </summary>
    public override void pnnag(XmlReader reader, yfzdf targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                string localName = reader.LocalName;
                switch (localName) {
                    case ("HeaderName"): 
                        // ReadContentAsString on an attribute node returns the attribute value, so
                        // a HeaderName attribute sets ejvxl directly.
                        targetObject.ejvxl = reader.ReadContentAsString();
                        break;
                }
            }
            if ((reader.NodeType == XmlNodeType.Text)) {
                // Every text node seen overwrites mlfss, so the last one wins. For example, with
                // HeaderName="X-Foo" and content bar, once both nodes are visited ejvxl holds
                // X-Foo and mlfss holds bar.
                targetObject.mlfss = reader.Value;
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Reader for fvkub that knows no field names of its own: every element or attribute node goes to
  /// the aqdtj reader built in the constructor.
  /// </summary>
  internal class ResponseObjectReader : dlzjm<fvkub> {

    private aqdtj coreReader;

    public static ResponseObjectReader GetInstance(string elementName) {
        ResponseObjectReader instance = tjugs.dcvcu<ResponseObjectReader>(elementName);
        if ((instance == null)) {
            instance = new ResponseObjectReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public ResponseObjectReader(string elementName) : base(elementName) {
        // The aqdtj delegate is obtained once per instance, with null as its name, and is reused
        // on every pnnag call.
        this.coreReader = aqdtj.fxkaz(null);
    }

    public override void pnnag(XmlReader reader, fvkub targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                // btiss receives the same XmlReader, so the tmjpg and xjgse steps below continue
                // from wherever btiss leaves it.
                this.coreReader.btiss(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Adds no element handling. Because pnnag passes its omhaw to ResponseObjectReader.pnnag, omhaw
  /// must convert to fvkub.
  /// </summary>
  internal class AcceptItemReader : dlzjm<omhaw> {

    private ResponseObjectReader responseObjectReader;

    public static AcceptItemReader GetInstance(string elementName) {
        AcceptItemReader instance = tjugs.dcvcu<AcceptItemReader>(elementName);
        if ((instance == null)) {
            instance = new AcceptItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public AcceptItemReader(string elementName) : base(elementName) {
        // Comes from ResponseObjectReader.GetInstance(null), so it may be the same object
        // DeclineItemReader uses.
        this.responseObjectReader = ResponseObjectReader.GetInstance(null);
    }

    public override void pnnag(XmlReader reader, omhaw targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.responseObjectReader.pnnag(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Mirrors AcceptItemReader for hbqrq targets, forwarding every element or attribute node to
  /// ResponseObjectReader.
  /// </summary>
  internal class DeclineItemReader : dlzjm<hbqrq> {

    private ResponseObjectReader responseObjectReader;

    public static DeclineItemReader GetInstance(string elementName) {
        DeclineItemReader instance = tjugs.dcvcu<DeclineItemReader>(elementName);
        if ((instance == null)) {
            instance = new DeclineItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public DeclineItemReader(string elementName) : base(elementName) {
        this.responseObjectReader = ResponseObjectReader.GetInstance(null);
    }

    public override void pnnag(XmlReader reader, hbqrq targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.responseObjectReader.pnnag(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Forwards every element or attribute node straight to its own aqdtj reader, without the
  /// ResponseObjectReader step that accept and decline take.
  /// </summary>
  internal class RemoveItemReader : dlzjm<mvcop> {

    private aqdtj coreReader;

    public static RemoveItemReader GetInstance(string elementName) {
        RemoveItemReader instance = tjugs.dcvcu<RemoveItemReader>(elementName);
        if ((instance == null)) {
            instance = new RemoveItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public RemoveItemReader(string elementName) : base(elementName) {
        this.coreReader = aqdtj.fxkaz(null);
    }

    public override void pnnag(XmlReader reader, mvcop targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.coreReader.btiss(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// The last step of the reply and forward chain; all its element handling is done by aqdtj.btiss.
  /// </summary>
  internal class SmartResponseBaseReader : dlzjm<pxwfr> {

    private aqdtj coreReader;

    public static SmartResponseBaseReader GetInstance(string elementName) {
        SmartResponseBaseReader instance = tjugs.dcvcu<SmartResponseBaseReader>(elementName);
        if ((instance == null)) {
            instance = new SmartResponseBaseReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public SmartResponseBaseReader(string elementName) : base(elementName) {
        this.coreReader = aqdtj.fxkaz(null);
    }

    public override void pnnag(XmlReader reader, pxwfr targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.coreReader.btiss(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Handles NewBodyContent itself and passes every other element or attribute to
  /// SmartResponseBaseReader, so a bjqgw target also receives the base fields.
  /// </summary>
  internal class SmartResponseReader : dlzjm<bjqgw> {

    private SmartResponseBaseReader smartResponseBaseReader;

    /// <summary>
    /// Not set in the constructor; it is reassigned each time a NewBodyContent element is met and
    /// holds whatever ifjcs.arryi last returned.
    /// </summary>
    private ifjcs newBodyContentReader;

    public static SmartResponseReader GetInstance(string elementName) {
        SmartResponseReader instance = tjugs.dcvcu<SmartResponseReader>(elementName);
        if ((instance == null)) {
            instance = new SmartResponseReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public SmartResponseReader(string elementName) : base(elementName) {
        this.smartResponseBaseReader = SmartResponseBaseReader.GetInstance(null);
    }

    public override void pnnag(XmlReader reader, bjqgw targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                string localName = reader.LocalName;
                switch (localName) {
                    case ("NewBodyContent"): 
                        // The NewBodyContent subtree is parsed by the ifjcs reader's wfwje into
                        // nhhqx. The outer reader must not be moved while the subtree reader is in
                        // use; bhzob is then called on it with the same element name.
                        this.newBodyContentReader = ifjcs.arryi("NewBodyContent");
                        targetObject.nhhqx = this.newBodyContentReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "NewBodyContent");
                        break;
                    default: 
                        // Any unmatched local name falls through here, so the base reader sees
                        // every element except NewBodyContent.
                        this.smartResponseBaseReader.pnnag(reader, targetObject);
                        break;
                }
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Adds no elements of its own and routes every node to SmartResponseReader, so wmeog must
  /// convert to bjqgw.
  /// </summary>
  internal class ReplyToItemReader : dlzjm<wmeog> {

    private SmartResponseReader smartResponseReader;

    public static ReplyToItemReader GetInstance(string elementName) {
        ReplyToItemReader instance = tjugs.dcvcu<ReplyToItemReader>(elementName);
        if ((instance == null)) {
            instance = new ReplyToItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public ReplyToItemReader(string elementName) : base(elementName) {
        this.smartResponseReader = SmartResponseReader.GetInstance(null);
    }

    public override void pnnag(XmlReader reader, wmeog targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.smartResponseReader.pnnag(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Same shape as ReplyToItemReader, for gkgvy targets.
  /// </summary>
  internal class ForwardItemReader : dlzjm<gkgvy> {

    private SmartResponseReader smartResponseReader;

    public static ForwardItemReader GetInstance(string elementName) {
        ForwardItemReader instance = tjugs.dcvcu<ForwardItemReader>(elementName);
        if ((instance == null)) {
            instance = new ForwardItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public ForwardItemReader(string elementName) : base(elementName) {
        // Reply and forward both request SmartResponseReader.GetInstance(null), so they may share
        // one instance along with its newBodyContentReader field.
        this.smartResponseReader = SmartResponseReader.GetInstance(null);
    }

    public override void pnnag(XmlReader reader, gkgvy targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                this.smartResponseReader.pnnag(reader, targetObject);
            }
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

}
