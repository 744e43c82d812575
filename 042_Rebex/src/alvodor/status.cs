/*
 * Defines a family of XML readers, each bound to one target type through loqhh<T>, that walk an
 * XmlReader and fill a target object. Every class keeps one instance per key: its static accessor
 * asks nddso.peips for a cached instance and, when none is found, builds one and registers it with
 * nddso.qovip. Each uyzam override loops over nodes while ovvrv(reader) returns true and passes
 * element and attribute nodes to an onnpq reader made by onnpq.qbxtp(null). Only tqpev adds its
 * own cases, collecting bzidi items from IdentityDetails children of Members and Owners into
 * arrays set on the target.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using alvodor;

namespace alvodor {
 /// <summary>
 /// Reader for qxtwj targets with no cases of its own, so all element and attribute content of the
 /// target goes through the default path.
 /// </summary>
 internal class bdwqo : loqhh<qxtwj> {
  /// <summary>
  /// Fallback reader created once in the constructor and reused by every uyzam call on this
  /// instance, so each node it handles is read the same way for all targets.
  /// </summary>
  private onnpq defaultReader;
  
  /// <summary>
  /// Returns the instance cached under key; a later call with the same key gets the registered
  /// object back from peips instead of a new one.
  /// </summary>
  public static bdwqo jbqah(string key) {
   bdwqo instance=nddso.peips<bdwqo>(key);
   // A new instance is built only when peips yields null, and qovip receives it at once so the
   // next lookup for this key can find it.
   if (instance==null){ instance=new bdwqo(key);nddso.qovip(instance);}
   return instance;
  }
  
  /// <summary>
  /// The key goes to the loqhh base, and the default reader is set here, before any call to uyzam,
  /// so the loop never meets it unset.
  /// </summary>
  public bdwqo(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// Reads into one qxtwj: if qqgqu(reader) is true, uzcoh is called first; then, in a do-while,
  /// each element or attribute node goes to the default reader. Because the body runs before ovvrv
  /// is checked, the current node is examined once even if ovvrv would return false straight away.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,qxtwj target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    // Only element and attribute nodes are passed on; text, whitespace, end tags and other node
    // types fall through to the ibdvv check without anything being read into the target.
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     // The same reader object is shared with the default reader, so any reading it does is what
     // the following ibdvv and ovvrv steps see.
     defaultReader.uyzam(reader,target);
    }
    // ibdvv is not declared in this class; its value at the end of each pass decides whether uzcoh
    // is called once more before ovvrv is tested.
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for rkkfk targets, built on the same pattern as bdwqo: cached per key, with every
 /// element or attribute node sent to the default reader.
 /// </summary>
 internal class ritcw : loqhh<rkkfk> {
  private onnpq defaultReader;
  
  /// <summary>
  /// Lookup then create: a new ritcw is built and handed to qovip only when peips finds nothing for
  /// key.
  /// </summary>
  public static ritcw jewwz(string key) {
   ritcw instance=nddso.peips<ritcw>(key);
   if (instance==null){ instance=new ritcw(key);nddso.qovip(instance);}
   return instance;
  }
  
  public ritcw(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// Fills an rkkfk target with no name-based cases; the do-while handles the current node before
  /// ovvrv is first checked.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,rkkfk target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for rnams targets; none of its content is matched by name, so the onnpq fallback reads
 /// everything.
 /// </summary>
 internal class dchkl : loqhh<rnams> {
  private onnpq defaultReader;
  
  /// <summary>
  /// Returns the dchkl registered under key, registering a new one when none is found yet.
  /// </summary>
  public static dchkl pbpfj(string key) {
   dchkl instance=nddso.peips<dchkl>(key);
   if (instance==null){ instance=new dchkl(key);nddso.qovip(instance);}
   return instance;
  }
  
  public dchkl(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,rnams target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for dufjp targets that keeps one onnpq fallback per instance and adds no cases of its
 /// own.
 /// </summary>
 internal class joevv : loqhh<dufjp> {
  private onnpq defaultReader;
  
  public static joevv xqtlw(string key) {
   joevv instance=nddso.peips<joevv>(key);
   if (instance==null){ instance=new joevv(key);nddso.qovip(instance);}
   return instance;
  }
  
  public joevv(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// Same steps as the bdwqo loop applied to a dufjp target: an optional leading uzcoh, then
  /// default reading of each element or attribute node.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,dufjp target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for xwavo targets; instances come from cwont, which caches them through nddso by key.
 /// </summary>
 internal class vlral : loqhh<xwavo> {
  private onnpq defaultReader;
  
  public static vlral cwont(string key) {
   vlral instance=nddso.peips<vlral>(key);
   if (instance==null){ instance=new vlral(key);nddso.qovip(instance);}
   return instance;
  }
  
  public vlral(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// Nodes that are neither elements nor attributes are passed over without touching the xwavo
  /// target.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,xwavo target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for uikuw targets with the shared per-key caching and a default-only read loop.
 /// </summary>
 internal class yiuah : loqhh<uikuw> {
  private onnpq defaultReader;
  
  /// <summary>
  /// A key already registered yields the stored yiuah; an unknown key yields a newly built and
  /// registered one.
  /// </summary>
  public static yiuah xkhak(string key) {
   yiuah instance=nddso.peips<yiuah>(key);
   if (instance==null){ instance=new yiuah(key);nddso.qovip(instance);}
   return instance;
  }
  
  public yiuah(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,uikuw target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for ugosm targets, identical in flow to the other default-only readers in this
 /// namespace.
 /// </summary>
 internal class varax : loqhh<ugosm> {
  private onnpq defaultReader;
  
  public static varax kfulb(string key) {
   varax instance=nddso.peips<varax>(key);
   if (instance==null){ instance=new varax(key);nddso.qovip(instance);}
   return instance;
  }
  
  public varax(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// The target is never replaced here; within this method only the default reader receives it.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,ugosm target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for mmjwm targets; qujci returns the cached instance for a key, while calling the
 /// constructor directly skips the nddso lookup.
 /// </summary>
 internal class ywchi : loqhh<mmjwm> {
  private onnpq defaultReader;
  
  public static ywchi qujci(string key) {
   ywchi instance=nddso.peips<ywchi>(key);
   if (instance==null){ instance=new ywchi(key);nddso.qovip(instance);}
   return instance;
  }
  
  public ywchi(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,mmjwm target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for aitgf targets with no element names handled specially.
 /// </summary>
 internal class etpmu : loqhh<aitgf> {
  private onnpq defaultReader;
  
  public static etpmu fzxza(string key) {
   etpmu instance=nddso.peips<etpmu>(key);
   if (instance==null){ instance=new etpmu(key);nddso.qovip(instance);}
   return instance;
  }
  
  public etpmu(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// The loop ends when ovvrv returns false; the uzcoh call governed by ibdvv comes before that
  /// test on every pass.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,aitgf target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for quklk targets that delegates every element and attribute to onnpq.
 /// </summary>
 internal class sgjcu : loqhh<quklk> {
  private onnpq defaultReader;
  
  /// <summary>
  /// Cache access for sgjcu: peips by key first, construction and qovip registration as the
  /// fallback.
  /// </summary>
  public static sgjcu apppe(string key) {
   sgjcu instance=nddso.peips<sgjcu>(key);
   if (instance==null){ instance=new sgjcu(key);nddso.qovip(instance);}
   return instance;
  }
  
  public sgjcu(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,quklk target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for wraso targets sharing the default-only loop.
 /// </summary>
 internal class zvrpj : loqhh<wraso> {
  private onnpq defaultReader;
  
  public static zvrpj idsim(string key) {
   zvrpj instance=nddso.peips<zvrpj>(key);
   if (instance==null){ instance=new zvrpj(key);nddso.qovip(instance);}
   return instance;
  }
  
  public zvrpj(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// The current node type is checked afresh on every pass, so a node reached after the fallback
  /// runs is judged on its own type.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,wraso target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for ndqhe targets; its onnpq fallback is built with a null argument, as in each sibling
 /// class.
 /// </summary>
 internal class gplye : loqhh<ndqhe> {
  private onnpq defaultReader;
  
  public static gplye zaygd(string key) {
   gplye instance=nddso.peips<gplye>(key);
   if (instance==null){ instance=new gplye(key);nddso.qovip(instance);}
   return instance;
  }
  
  public gplye(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,ndqhe target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for rnswa targets using the common cached, default-only shape.
 /// </summary>
 internal class dzcsz : loqhh<rnswa> {
  private onnpq defaultReader;
  
  public static dzcsz glrpl(string key) {
   dzcsz instance=nddso.peips<dzcsz>(key);
   if (instance==null){ instance=new dzcsz(key);nddso.qovip(instance);}
   return instance;
  }
  
  public dzcsz(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,rnswa target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for azvff targets; ivhyr caches instances by key and the loop has no named cases.
 /// </summary>
 internal class ecjba : loqhh<azvff> {
  private onnpq defaultReader;
  
  public static ecjba ivhyr(string key) {
   ecjba instance=nddso.peips<ecjba>(key);
   if (instance==null){ instance=new ecjba(key);nddso.qovip(instance);}
   return instance;
  }
  
  public ecjba(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,azvff target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for zqeet targets; all node content reaches the target only through the default reader.
 /// </summary>
 internal class pgscb : loqhh<zqeet> {
  private onnpq defaultReader;
  
  public static pgscb nkpeu(string key) {
   pgscb instance=nddso.peips<pgscb>(key);
   if (instance==null){ instance=new pgscb(key);nddso.qovip(instance);}
   return instance;
  }
  
  public pgscb(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,zqeet target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for zjwvd targets with the same structure as bdwqo.
 /// </summary>
 internal class xknef : loqhh<zjwvd> {
  private onnpq defaultReader;
  
  public static xknef fblnw(string key) {
   xknef instance=nddso.peips<xknef>(key);
   if (instance==null){ instance=new xknef(key);nddso.qovip(instance);}
   return instance;
  }
  
  public xknef(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,zjwvd target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for wtezc targets; instances are shared per key through nddso.
 /// </summary>
 internal class coxcc : loqhh<wtezc> {
  private onnpq defaultReader;
  
  public static coxcc uiatl(string key) {
   coxcc instance=nddso.peips<coxcc>(key);
   if (instance==null){ instance=new coxcc(key);nddso.qovip(instance);}
   return instance;
  }
  
  public coxcc(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,wtezc target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for qwgld targets whose uyzam forwards each element or attribute node unchanged.
 /// </summary>
 internal class zdnqy : loqhh<qwgld> {
  private onnpq defaultReader;
  
  public static zdnqy dzxbp(string key) {
   zdnqy instance=nddso.peips<zdnqy>(key);
   if (instance==null){ instance=new zdnqy(key);nddso.qovip(instance);}
   return instance;
  }
  
  public zdnqy(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,qwgld target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for aswjb targets built on loqhh with one onnpq fallback.
 /// </summary>
 internal class bplpc : loqhh<aswjb> {
  private onnpq defaultReader;
  
  public static bplpc cmzbn(string key) {
   bplpc instance=nddso.peips<bplpc>(key);
   if (instance==null){ instance=new bplpc(key);nddso.qovip(instance);}
   return instance;
  }
  
  public bplpc(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,aswjb target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for hnmwr targets; no local name is treated specially.
 /// </summary>
 internal class rzuuq : loqhh<hnmwr> {
  private onnpq defaultReader;
  
  public static rzuuq bdepq(string key) {
   rzuuq instance=nddso.peips<rzuuq>(key);
   if (instance==null){ instance=new rzuuq(key);nddso.qovip(instance);}
   return instance;
  }
  
  public rzuuq(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,hnmwr target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for scrif targets, cached per key by avehc.
 /// </summary>
 internal class inpzq : loqhh<scrif> {
  private onnpq defaultReader;
  
  public static inpzq avehc(string key) {
   inpzq instance=nddso.peips<inpzq>(key);
   if (instance==null){ instance=new inpzq(key);nddso.qovip(instance);}
   return instance;
  }
  
  public inpzq(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,scrif target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for ldhav targets using the default-only loop.
 /// </summary>
 internal class qiqhg : loqhh<ldhav> {
  private onnpq defaultReader;
  
  public static qiqhg pbijj(string key) {
   qiqhg instance=nddso.peips<qiqhg>(key);
   if (instance==null){ instance=new qiqhg(key);nddso.qovip(instance);}
   return instance;
  }
  
  public qiqhg(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,ldhav target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for xrwts targets; frfgn returns the per-key instance.
 /// </summary>
 internal class hluxo : loqhh<xrwts> {
  private onnpq defaultReader;
  
  public static hluxo frfgn(string key) {
   hluxo instance=nddso.peips<hluxo>(key);
   if (instance==null){ instance=new hluxo(key);nddso.qovip(instance);}
   return instance;
  }
  
  public hluxo(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,xrwts target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for sxzbx targets with all content read by onnpq.
 /// </summary>
 internal class zwclz : loqhh<sxzbx> {
  private onnpq defaultReader;
  
  public static zwclz tdbvj(string key) {
   zwclz instance=nddso.peips<zwclz>(key);
   if (instance==null){ instance=new zwclz(key);nddso.qovip(instance);}
   return instance;
  }
  
  public zwclz(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,sxzbx target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for maqfl targets following the shared pattern.
 /// </summary>
 internal class fpdvr : loqhh<maqfl> {
  private onnpq defaultReader;
  
  public static fpdvr gouvr(string key) {
   fpdvr instance=nddso.peips<fpdvr>(key);
   if (instance==null){ instance=new fpdvr(key);nddso.qovip(instance);}
   return instance;
  }
  
  public fpdvr(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,maqfl target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for iygyr targets; no element name picks a different path in its loop.
 /// </summary>
 internal class qovwo : loqhh<iygyr> {
  private onnpq defaultReader;
  
  public static qovwo lswdf(string key) {
   qovwo instance=nddso.peips<qovwo>(key);
   if (instance==null){ instance=new qovwo(key);nddso.qovip(instance);}
   return instance;
  }
  
  public qovwo(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,iygyr target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for vkxgm targets, one instance per key.
 /// </summary>
 internal class lzljz : loqhh<vkxgm> {
  private onnpq defaultReader;
  
  public static lzljz knijm(string key) {
   lzljz instance=nddso.peips<lzljz>(key);
   if (instance==null){ instance=new lzljz(key);nddso.qovip(instance);}
   return instance;
  }
  
  public lzljz(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,vkxgm target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for rnzrg targets with the default-only read loop.
 /// </summary>
 internal class vbwmv : loqhh<rnzrg> {
  private onnpq defaultReader;
  
  public static vbwmv thyje(string key) {
   vbwmv instance=nddso.peips<vbwmv>(key);
   if (instance==null){ instance=new vbwmv(key);nddso.qovip(instance);}
   return instance;
  }
  
  public vbwmv(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,rnzrg target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for dbcqw targets; its accessor iqijg caches through nddso.
 /// </summary>
 internal class bvdyd : loqhh<dbcqw> {
  private onnpq defaultReader;
  
  public static bvdyd iqijg(string key) {
   bvdyd instance=nddso.peips<bvdyd>(key);
   if (instance==null){ instance=new bvdyd(key);nddso.qovip(instance);}
   return instance;
  }
  
  public bvdyd(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,dbcqw target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for vwyks targets built like the readers above it.
 /// </summary>
 internal class ywbha : loqhh<vwyks> {
  private onnpq defaultReader;
  
  public static ywbha ndnbf(string key) {
   ywbha instance=nddso.peips<ywbha>(key);
   if (instance==null){ instance=new ywbha(key);nddso.qovip(instance);}
   return instance;
  }
  
  public ywbha(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,vwyks target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for uxobj targets sharing the common loop.
 /// </summary>
 internal class olzmt : loqhh<uxobj> {
  private onnpq defaultReader;
  
  public static olzmt qhhqx(string key) {
   olzmt instance=nddso.peips<olzmt>(key);
   if (instance==null){ instance=new olzmt(key);nddso.qovip(instance);}
   return instance;
  }
  
  public olzmt(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,uxobj target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for rdpwp targets and the last of the default-only readers.
 /// </summary>
 internal class sxyjv : loqhh<rdpwp> {
  private onnpq defaultReader;
  
  public static sxyjv idpnd(string key) {
   sxyjv instance=nddso.peips<sxyjv>(key);
   if (instance==null){ instance=new sxyjv(key);nddso.qovip(instance);}
   return instance;
  }
  
  public sxyjv(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  public override void uyzam(System.Xml.XmlReader reader,rdpwp target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     string localName=reader.LocalName;
     
     defaultReader.uyzam(reader,target);
    }
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}

namespace alvodor {
 /// <summary>
 /// Reader for qkrxt targets and the only class here with named cases: Members and Owners each
 /// become a bzidi array on the target, and all other element or attribute nodes go to the default
 /// reader.
 /// </summary>
 internal class tqpev : loqhh<qkrxt> {
  private onnpq defaultReader;
  /// <summary>
  /// Holds the iwipo reader for the latest IdentityDetails element; a fresh
  /// iwipo.obwan("IdentityDetails") result replaces it for each such element.
  /// </summary>
  private iwipo identityReader;
  
  public static tqpev fygis(string key) {
   tqpev instance=nddso.peips<tqpev>(key);
   if (instance==null){ instance=new tqpev(key);nddso.qovip(instance);}
   return instance;
  }
  
  /// <summary>
  /// Only defaultReader is set here; identityReader stays null until the first IdentityDetails
  /// element is met.
  /// </summary>
  public tqpev(string key):base(key) {
   defaultReader=onnpq.qbxtp(null);
  }
  
  /// <summary>
  /// Same loop as the other readers, with a switch on the local name placed ahead of the default
  /// path.
  /// </summary>
  public override void uyzam(System.Xml.XmlReader reader,qkrxt target) {
   if(qqgqu(reader)) uzcoh(reader);
   do {
    if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){
     // The switch compares the local name by exact, case-sensitive string match, as C# string
     // switches do; a namespace prefix plays no part.
     string localName=reader.LocalName;switch(localName){
    // Members: reads the element's subtree through a separate reader, collects one bzidi per
    // IdentityDetails child, and assigns the array to ikspx. With no IdentityDetails children,
    // ikspx gets an empty array, not null.
    case"Members":{
     // ReadSubtree gives a reader limited to this element and its descendants, so the inner loop
     // cannot run past the Members end tag.
     System.Xml.XmlReader membersReader=reader.ReadSubtree();
     List<bzidi> members=new List<bzidi>();
     // The inner loop runs while stmtu returns true for the subtree reader, calling uzcoh on that
     // reader after each node.
     while(stmtu(membersReader)){
      if(reader.NodeType==XmlNodeType.Element){
       // Only IdentityDetails children are handled; other child names match no case and go
       // straight to the uzcoh call below.
       string memberName=membersReader.LocalName;switch(memberName){
        case"IdentityDetails":{
         identityReader=iwipo.obwan("IdentityDetails");
         // vccpr gets a further subtree limited to one IdentityDetails element and returns the
         // bzidi added to the list, so items keep document order.
         members.Add(identityReader.vccpr(membersReader.ReadSubtree()));
         // uugem is called on the outer reader with the element name once the item has been added.
         uugem(reader, "IdentityDetails");break;}
       }
      }
      uzcoh(membersReader);
     }
     // ToArray copies the list, so the target receives a fixed-length array independent of the
     // local list.
     target.ikspx=members.ToArray();break;}
    // Owners follows the same steps as Members, but stores its bzidi array in ztpso.
    case"Owners":{
     System.Xml.XmlReader ownersReader=reader.ReadSubtree();
     List<bzidi> owners=new List<bzidi>();
     // Each IdentityDetails child inside Owners adds one bzidi to owners, in the order the
     // children appear.
     while(stmtu(ownersReader)){
      if(reader.NodeType==XmlNodeType.Element){
       string ownerName=ownersReader.LocalName;switch(ownerName){
        case"IdentityDetails":{
         identityReader=iwipo.obwan("IdentityDetails");
         owners.Add(identityReader.vccpr(ownersReader.ReadSubtree()));
         uugem(reader, "IdentityDetails");break;}
       }
      }
      uzcoh(ownersReader);
     }
     // An Owners element with no IdentityDetails children leaves ztpso as an empty array.
     target.ztpso=owners.ToArray();break;}
    // Any other local name, attribute names included, uses the fallback reader exactly as in the
    // other classes.
    default:
     defaultReader.uyzam(reader,target);break;
    }
    }
    // After a Members or Owners case, the ibdvv check and ovvrv test run as for any other node.
    if(ibdvv) uzcoh(reader);
   } while(ovvrv(reader));
  }
 }
}
