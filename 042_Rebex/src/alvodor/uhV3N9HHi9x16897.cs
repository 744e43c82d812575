/*
 * Hand-written serialisers turn response-side data objects into XML. Each class pairs one data
 * type with a writer derived from nchqh<T>, whose jsriw override may write a wrapper element and
 * then writes child elements in a fixed order. Writers come from static factories that call
 * cilai.uohqr with the key namespace + "/" + name and, on null, build a writer and pass it to
 * cilai.mmgtf. Writers for extended types first hand the object to a drkfl writer, then add their
 * own children. Nested objects go to the writer for their type, fetched when reached, so output is
 * a recursive walk from an outer object down to leaf values written by nvzew helpers.
 */
using System;
using System.Xml;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
namespace alvodor {
    using System;   
        /// <summary>
        /// Writes an itirk: its drkfl part first, then a TimeZoneDefinitions child when the object
        /// carries one.
        /// </summary>
        internal class csjku : nchqh<itirk> {
            /// <summary>
            /// Set once in the constructor and reused for every call, so the drkfl part is written
            /// by the same object each time.
            /// </summary>
            drkfl baseWriter;
            /// <summary>
            /// Assigned inside jsriw rather than in the constructor; it holds whatever writer the
            /// last call that reached cgdbp fetched.
            /// </summary>
            tethx timeZoneDefinitionsWriter;
            /// <summary>
            /// Looks up the key p1 + "/" + p0. For example, p0 "TimeZoneDefinitions" with the
            /// messages namespace as p1 gives that namespace followed by "/TimeZoneDefinitions". A
            /// null result leads to a new writer, which is passed to cilai.mmgtf before being
            /// returned. Every class below repeats this factory shape.
            /// </summary>
            public static csjku xunfd (System.String p0, System.String p1) { csjku instance = cilai.uohqr<csjku> (p1 + @"/" + p0); if (instance==null) { instance = new csjku(p0, p1); cilai.mmgtf(instance); }; return instance; }
            /// <summary>
            /// drkfl.mprvm receives a null first argument and this writer's namespace, so the base
            /// part is requested without an element name of its own.
            /// </summary>
            public csjku (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// Emission order is: wrapper start, drkfl content, TimeZoneDefinitions, wrapper end.
            /// When uhbjz is null, neither the start nor the end tag is written, so the children go
            /// into whatever element the caller has open. A null cgdbp adds nothing.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, itirk p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.cgdbp!=null){timeZoneDefinitionsWriter = tethx.fgpya(@"TimeZoneDefinitions", @"http://schemas.microsoft.com/exchange/services/2006/messages");timeZoneDefinitionsWriter.jsriw(p0, p1.cgdbp );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an eojdm as a list of TimeZoneDefinition elements in the types namespace, with no
        /// drkfl part.
        /// </summary>
        internal class tethx : nchqh<eojdm> {
            
            /// <summary>
            /// Overwritten on every loop pass; after a call it just holds the last writer fetched.
            /// </summary>
            tvqoc timeZoneDefinitionWriter;
            public static tethx fgpya (System.String p0, System.String p1) { tethx instance = cilai.uohqr<tethx> (p1 + @"/" + p0); if (instance==null) { instance = new tethx(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public tethx (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// A null jmolg writes an empty wrapper, or nothing at all when uhbjz is also null.
            /// Only items whose runtime type is exactly mmmnv are written, so instances of derived
            /// types are skipped rather than serialised. A null item throws at GetType.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, eojdm p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.jmolg!=null){foreach (mmmnv definition in p1.jmolg){ if ( definition.GetType()==typeof (mmmnv)){timeZoneDefinitionWriter = tvqoc.izurs(@"TimeZoneDefinition", @"http://schemas.microsoft.com/exchange/services/2006/types");timeZoneDefinitionWriter.jsriw(p0, definition );}}}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a uuxda: the drkfl part, up to five optional paging values, and an optional
        /// DLExpansion child, all in the messages namespace.
        /// </summary>
        internal class wgkwr : nchqh<uuxda> {
            drkfl baseWriter;
            /// <summary>
            /// Reassigned on each call that finds sqbxl set.
            /// </summary>
            awfbj expansionWriter;
            public static wgkwr kewke (System.String p0, System.String p1) { wgkwr instance = cilai.uohqr<wgkwr> (p1 + @"/" + p0); if (instance==null) { instance = new wgkwr(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public wgkwr (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// Each paging value is guarded by its own bool flag instead of a null check, so unset
            /// values are left out entirely. For example, with qtiiq false and fvtvj true,
            /// NumeratorOffset is the first element after the drkfl content. Elements keep the
            /// order of these calls whatever flags are set.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, uuxda p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.qtiiq){nvzew.xyxyo(p0,p1.mauik, @"IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn );}if (p1.fvtvj){nvzew.xyxyo(p0,p1.gsaix, @"NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn );}if (p1.vnlnl){nvzew.xyxyo(p0,p1.fpzvq, @"AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn );}if (p1.iovbk){nvzew.faipr(p0,p1.vvpqu, @"IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn );}if (p1.svbnv){nvzew.xyxyo(p0,p1.ftjzd, @"TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn );}if (p1.sqbxl!=null) {expansionWriter = awfbj.qijlp(@"DLExpansion", @"http://schemas.microsoft.com/exchange/services/2006/messages");expansionWriter.jsriw(p0, p1.sqbxl );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an ouhvh: the same five flagged paging values as wgkwr but in the types
        /// namespace, followed by a list of Mailbox elements.
        /// </summary>
        internal class awfbj : nchqh<ouhvh> {
            /// <summary>
            /// Fetched through awaij.umwlp with "Mailbox" and the types namespace, the same
            /// arguments ppkib uses below.
            /// </summary>
            awaij mailboxWriter;
            public static awfbj qijlp (System.String p0, System.String p1) { awfbj instance = cilai.uohqr<awfbj> (p1 + @"/" + p0); if (instance==null) { instance = new awfbj(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public awfbj (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Paging elements come before the mailboxes. A null llalk writes no Mailbox elements.
            /// Only items whose runtime type is exactly scuaw are written, and the writer is
            /// fetched again on every pass.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ouhvh p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.vfwka){nvzew.xyxyo(p0,p1.jvliz, @"IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.izcwg){nvzew.xyxyo(p0,p1.smcii, @"NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.wjvap){nvzew.xyxyo(p0,p1.acctn, @"AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.hgjjw){nvzew.faipr(p0,p1.gehhf, @"IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.ljvvb){nvzew.xyxyo(p0,p1.yovqm, @"TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.llalk!=null){foreach (scuaw mailbox in p1.llalk){ if ( mailbox.GetType()==typeof (scuaw)){mailboxWriter = awaij.umwlp(@"Mailbox", @"http://schemas.microsoft.com/exchange/services/2006/types");mailboxWriter.jsriw(p0, mailbox );}}}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a wrplu: its drkfl part followed by AudioData.
        /// </summary>
        internal class jfdni : nchqh<wrplu> {
            drkfl baseWriter;
            public static jfdni mcppa (System.String p0, System.String p1) { jfdni instance = cilai.uohqr<jfdni> (p1 + @"/" + p0); if (instance==null) { instance = new jfdni(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public jfdni (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// AudioData is written on every call with bitfo.rnoyk; there is no null check or flag
            /// before it.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, wrplu p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);nvzew.zyaqt(p0,p1.czram, @"AudioData", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk );if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a shvcw: its drkfl part followed by a PromptNames list of strings.
        /// </summary>
        internal class hyfcv : nchqh<shvcw> {
            drkfl baseWriter;
            public static hyfcv aflkt (System.String p0, System.String p1) { hyfcv instance = cilai.uohqr<hyfcv> (p1 + @"/" + p0); if (instance==null) { instance = new hyfcv(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public hyfcv (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// The PromptNames wrapper is written here directly, with the literal prefix "m" in the
            /// messages namespace. A null myzvy skips the wrapper completely, while an empty list
            /// writes an empty PromptNames element. Each string becomes a String element in the
            /// types namespace.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, shvcw p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.myzvy!=null) {p0.WriteStartElement(@"m", @"PromptNames", @"http://schemas.microsoft.com/exchange/services/2006/messages");foreach (System.String promptName in p1.myzvy){nvzew.ahnxp(p0,promptName, @"String", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}p0.WriteEndElement();}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a zlvkn with nothing beyond its drkfl part.
        /// </summary>
        internal class sakzu : nchqh<zlvkn> {
            drkfl baseWriter;
            public static sakzu ryoxx (System.String p0, System.String p1) { sakzu instance = cilai.uohqr<sakzu> (p1 + @"/" + p0); if (instance==null) { instance = new sakzu(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public sakzu (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// Output differs from drkfl alone only by the optional wrapper element.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, zlvkn p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an xsvix with nothing beyond its drkfl part, in the same shape as sakzu.
        /// </summary>
        internal class wjgju : nchqh<xsvix> {
            drkfl baseWriter;
            public static wjgju qbxir (System.String p0, System.String p1) { wjgju instance = cilai.uohqr<wjgju> (p1 + @"/" + p0); if (instance==null) { instance = new wjgju(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public wjgju (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            public override void jsriw(System.Xml.XmlWriter p0, xsvix p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an ayngm with nothing beyond its drkfl part, in the same shape as sakzu.
        /// </summary>
        internal class xyerj : nchqh<ayngm> {
            drkfl baseWriter;
            public static xyerj eptoy (System.String p0, System.String p1) { xyerj instance = cilai.uohqr<xyerj> (p1 + @"/" + p0); if (instance==null) { instance = new xyerj(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public xyerj (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            public override void jsriw(System.Xml.XmlWriter p0, ayngm p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an ivuje: its drkfl part, then PhoneCallInformation when wmtfn is set.
        /// </summary>
        internal class cauom : nchqh<ivuje> {
            
            drkfl baseWriter;
            /// <summary>
            /// Holds the pycsb writer from the last call that found wmtfn set.
            /// </summary>
            pycsb callInformationWriter;
            public static cauom gdsev (System.String p0, System.String p1) { cauom instance = cilai.uohqr<cauom> (p1 + @"/" + p0); if (instance==null) { instance = new cauom(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public cauom (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// Writes the drkfl content before PhoneCallInformation, so the element order is the
            /// drkfl children first, then the call information.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ivuje p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.wmtfn!=null){callInformationWriter = pycsb.sfnag(@"PhoneCallInformation", @"http://schemas.microsoft.com/exchange/services/2006/messages");callInformationWriter.jsriw(p0, p1.wmtfn );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a ufkse: two enum values, a text value, and an optional code, all in the types
        /// namespace.
        /// </summary>
        internal class pycsb : nchqh<ufkse> {
            public static pycsb sfnag (System.String p0, System.String p1) { pycsb instance = cilai.uohqr<pycsb> (p1 + @"/" + p0); if (instance==null) { instance = new pycsb(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public pycsb (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// PhoneCallState and ConnectionFailureCause are boxed to System.Enum and written on
            /// every call, as is SIPResponseText. SIPResponseCode is the only child left out, which
            /// happens when fiqvs is false.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ufkse p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; nvzew.cnbca(p0,(System.Enum)p1.jlrco, @"PhoneCallState", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.cnbca(p0,(System.Enum)p1.awqpa, @"ConnectionFailureCause", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.ahnxp(p0,p1.kzner, @"SIPResponseText", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (p1.fiqvs){nvzew.xyxyo(p0,p1.ecomm, @"SIPResponseCode", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an eirzg: its drkfl part, then PhoneCallId when dcfnr is set.
        /// </summary>
        internal class ezzdy : nchqh<eirzg> {
            
            drkfl baseWriter;
            qwuad callIdWriter;
            public static ezzdy vrudz (System.String p0, System.String p1) { ezzdy instance = cilai.uohqr<ezzdy> (p1 + @"/" + p0); if (instance==null) { instance = new ezzdy(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public ezzdy (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// A null dcfnr writes only the drkfl content inside the optional wrapper.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, eirzg p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.dcfnr!=null){callIdWriter = qwuad.xnijs(@"PhoneCallId", @"http://schemas.microsoft.com/exchange/services/2006/messages");callIdWriter.jsriw(p0, p1.dcfnr );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an sagwd as a single Id element.
        /// </summary>
        internal class qwuad : nchqh<sagwd> {
            public static qwuad xnijs (System.String p0, System.String p1) { qwuad instance = cilai.uohqr<qwuad> (p1 + @"/" + p0); if (instance==null) { instance = new qwuad(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public qwuad (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Id uses bitfo.uspwn, like the paging values, while most other leaves in this file
            /// use rnoyk.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, sagwd p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; nvzew.ahnxp(p0,p1.gyrcc, @"Id", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an etxgk: its drkfl part plus an optional MailTips child.
        /// </summary>
        internal class mklvh : nchqh<etxgk> {
            
            drkfl baseWriter;
            /// <summary>
            /// Reassigned whenever hevoi is set; yymos calls this writer once per message.
            /// </summary>
            qmssb mailTipsWriter;
            public static mklvh blohv (System.String p0, System.String p1) { mklvh instance = cilai.uohqr<mklvh> (p1 + @"/" + p0); if (instance==null) { instance = new mklvh(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public mklvh (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// Order is: wrapper start, drkfl content, MailTips, wrapper end. When hevoi is null,
            /// the element carries only the drkfl content.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, etxgk p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.hevoi!=null){mailTipsWriter = qmssb.aikbg(@"MailTips", @"http://schemas.microsoft.com/exchange/services/2006/messages");mailTipsWriter.jsriw(p0, p1.hevoi );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a ckfoq: a recipient, pending state, out-of-office data, and a set of optional
        /// flags and counts, all in the types namespace.
        /// </summary>
        internal class qmssb : nchqh<ckfoq> {
            /// <summary>
            /// Fetched with "RecipientAddress", so its key differs from the "Mailbox" writer of the
            /// same awaij type.
            /// </summary>
            awaij recipientWriter;
            vqnng outOfOfficeWriter;
            public static qmssb aikbg (System.String p0, System.String p1) { qmssb instance = cilai.uohqr<qmssb> (p1 + @"/" + p0); if (instance==null) { instance = new qmssb(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public qmssb (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Three kinds of guard are mixed here. RecipientAddress and OutOfOffice are written
            /// only when non-null. PendingMailTips and CustomMailTip are written on every call.
            /// MailboxFull through Scope each depend on their own bool flag. For example, with only
            /// orvjp set among the flags, MaxMessageSize is the only flagged element written. The
            /// written elements always keep this sequence.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ckfoq p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.gjina!=null){recipientWriter = awaij.umwlp(@"RecipientAddress", @"http://schemas.microsoft.com/exchange/services/2006/types");recipientWriter.jsriw(p0, p1.gjina );}nvzew.cnbca(p0,(System.Enum)p1.cdzvi, @"PendingMailTips", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (p1.ocyye!=null){outOfOfficeWriter = vqnng.hilcm(@"OutOfOffice", @"http://schemas.microsoft.com/exchange/services/2006/types");outOfOfficeWriter.jsriw(p0, p1.ocyye );}if (p1.gyhjv){nvzew.faipr(p0,p1.gevno, @"MailboxFull", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}nvzew.ahnxp(p0,p1.zoafq, @"CustomMailTip", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (p1.ksdwk){nvzew.xyxyo(p0,p1.lrrxe, @"TotalMemberCount", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.fanyi){nvzew.xyxyo(p0,p1.dghfs, @"ExternalMemberCount", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.orvjp){nvzew.xyxyo(p0,p1.hthqc, @"MaxMessageSize", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.ejzgx){nvzew.faipr(p0,p1.mmpwc, @"DeliveryRestricted", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.uojdr){nvzew.faipr(p0,p1.zyntm, @"IsModerated", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.sjzjn){nvzew.faipr(p0,p1.secgq, @"InvalidRecipient", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (p1.uidro){nvzew.xyxyo(p0,p1.wfxeb, @"Scope", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a ttrja: an optional ReplyBody followed by an optional Duration.
        /// </summary>
        internal class vqnng : nchqh<ttrja> {
            hlpln replyBodyWriter;
            rinjj durationWriter;
            public static vqnng hilcm (System.String p0, System.String p1) { vqnng instance = cilai.uohqr<vqnng> (p1 + @"/" + p0); if (instance==null) { instance = new vqnng(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public vqnng (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Each child is checked for null on its own, so either child, both, or neither may
            /// appear. ReplyBody always comes before Duration.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ttrja p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.fbpcd!=null){replyBodyWriter = hlpln.gxzpk(@"ReplyBody", @"http://schemas.microsoft.com/exchange/services/2006/types");replyBodyWriter.jsriw(p0, p1.fbpcd );}if (p1.defnw!=null){durationWriter = rinjj.ntzhe(@"Duration", @"http://schemas.microsoft.com/exchange/services/2006/types");durationWriter.jsriw(p0, p1.defnw );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a bfblp as a lang value followed by a Message value.
        /// </summary>
        internal class hlpln : nchqh<bfblp> {
            public static hlpln gxzpk (System.String p0, System.String p1) { hlpln instance = cilai.uohqr<hlpln> (p1 + @"/" + p0); if (instance==null) { instance = new hlpln(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public hlpln (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// lang is written with bitfo.uspwn and Message with bitfo.rnoyk. Both calls are made
            /// on every pass without null checks.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, bfblp p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; nvzew.ahnxp(p0,p1.mxwoj, @"lang", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );nvzew.ahnxp(p0,p1.uhrcw, @"Message", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an mqulr as a StartTime and an EndTime.
        /// </summary>
        internal class rinjj : nchqh<mqulr> {
            public static rinjj ntzhe (System.String p0, System.String p1) { rinjj instance = cilai.uohqr<rinjj> (p1 + @"/" + p0); if (instance==null) { instance = new rinjj(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public rinjj (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Both times go through nvzew.alceg on every call. The start comes before the end.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, mqulr p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; nvzew.alceg(p0,p1.busgt, @"StartTime", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.alceg(p0,p1.shgtm, @"EndTime", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an ebfwu: its drkfl part followed by a ResponseMessages list of etxgk entries.
        /// </summary>
        internal class yymos : nchqh<ebfwu> {
            
            drkfl baseWriter;
            /// <summary>
            /// Refetched for every message and left holding the writer from the last iteration.
            /// </summary>
            mklvh messageWriter;
            public static yymos yfkax (System.String p0, System.String p1) { yymos instance = cilai.uohqr<yymos> (p1 + @"/" + p0); if (instance==null) { instance = new yymos(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public yymos (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// The ResponseMessages wrapper uses the literal prefix "m". A null xmptu skips the
            /// wrapper, and an empty list writes an empty one. Each message goes to the mklvh
            /// writer fetched with an empty name; that writer's own uhbjz decides whether each
            /// entry gets an element of its own.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, ebfwu p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.xmptu!=null) {p0.WriteStartElement(@"m", @"ResponseMessages", @"http://schemas.microsoft.com/exchange/services/2006/messages");foreach (etxgk message in p1.xmptu){ messageWriter = mklvh.blohv(@"", @"http://schemas.microsoft.com/exchange/services/2006/messages");messageWriter.jsriw(p0, message );}p0.WriteEndElement();}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a tuisb: its drkfl part followed by PasswordExpirationDate.
        /// </summary>
        internal class ubrcz : nchqh<tuisb> {
            drkfl baseWriter;
            public static ubrcz oameg (System.String p0, System.String p1) { ubrcz instance = cilai.uohqr<ubrcz> (p1 + @"/" + p0); if (instance==null) { instance = new ubrcz(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public ubrcz (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// The date goes through the same nvzew.alceg helper as rinjj's times and is written on
            /// every call.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, tuisb p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);nvzew.alceg(p0,p1.tkbex, @"PasswordExpirationDate", @"http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk );if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a znufd: its drkfl part followed by an optional ResolutionSet.
        /// </summary>
        internal class kgwzh : nchqh<znufd> {
            drkfl baseWriter;
            qrdrt resolutionSetWriter;
            public static kgwzh weszc (System.String p0, System.String p1) { kgwzh instance = cilai.uohqr<kgwzh> (p1 + @"/" + p0); if (instance==null) { instance = new kgwzh(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public kgwzh (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// A null pzpkl leaves only the drkfl content.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, znufd p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.pzpkl!=null){resolutionSetWriter = qrdrt.hiaqz(@"ResolutionSet", @"http://schemas.microsoft.com/exchange/services/2006/messages");resolutionSetWriter.jsriw(p0, p1.pzpkl );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a zqcmc: five flagged paging values in the types namespace, then a list of
        /// Resolution elements.
        /// </summary>
        internal class qrdrt : nchqh<zqcmc> {
            ppkib resolutionWriter;
            public static qrdrt hiaqz (System.String p0, System.String p1) { qrdrt instance = cilai.uohqr<qrdrt> (p1 + @"/" + p0); if (instance==null) { instance = new qrdrt(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public qrdrt (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// This follows the same pattern as awfbj. Paging values are gated by their flags, and
            /// only items whose runtime type is exactly dihnk are written. A null hgfrc writes no
            /// resolutions.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, zqcmc p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.uwxlr){nvzew.xyxyo(p0,p1.cbtga, @"IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.hjvly){nvzew.xyxyo(p0,p1.ctbim, @"NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.syxes){nvzew.xyxyo(p0,p1.diinv, @"AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.wghth){nvzew.faipr(p0,p1.zfzih, @"IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.dmfix){nvzew.xyxyo(p0,p1.xrftd, @"TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );}if (p1.hgfrc!=null){foreach (dihnk resolution in p1.hgfrc){ if ( resolution.GetType()==typeof (dihnk)){resolutionWriter = ppkib.ulync(@"Resolution", @"http://schemas.microsoft.com/exchange/services/2006/types");resolutionWriter.jsriw(p0, resolution );}}}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a dihnk: an optional Mailbox and an optional Contact.
        /// </summary>
        internal class ppkib : nchqh<dihnk> {
            awaij mailboxWriter;
            ejola contactWriter;
            public static ppkib ulync (System.String p0, System.String p1) { ppkib instance = cilai.uohqr<ppkib> (p1 + @"/" + p0); if (instance==null) { instance = new ppkib(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public ppkib (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// The two children are checked separately, so a resolution can produce both elements,
            /// one of them, or neither. Mailbox comes first.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, dihnk p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; if (p1.qvbib!=null){mailboxWriter = awaij.umwlp(@"Mailbox", @"http://schemas.microsoft.com/exchange/services/2006/types");mailboxWriter.jsriw(p0, p1.qvbib );}if (p1.mdbdt!=null){contactWriter = ejola.nlfqz(@"Contact", @"http://schemas.microsoft.com/exchange/services/2006/types");contactWriter.jsriw(p0, p1.mdbdt );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes an oweai: its drkfl part followed by an optional Token.
        /// </summary>
        internal class ussvn : nchqh<oweai> {
            drkfl baseWriter;
            ncuyj tokenWriter;
            public static ussvn dzfxx (System.String p0, System.String p1) { ussvn instance = cilai.uohqr<ussvn> (p1 + @"/" + p0); if (instance==null) { instance = new ussvn(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public ussvn (System.String p0, System.String p1) : base(p0, p1) { baseWriter = drkfl.mprvm(null, p1); }
            /// <summary>
            /// The Token is written through ncuyj only when tzfqo is non-null.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, oweai p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);};  baseWriter.jsriw(p0, p1);if (p1.tzfqo!=null){tokenWriter = ncuyj.cmqdy(@"Token", @"http://schemas.microsoft.com/exchange/services/2006/messages");tokenWriter.jsriw(p0, p1.tzfqo );}if (uhbjz != null){p0.WriteEndElement();}; }
        }
        /// <summary>
        /// Writes a qsslb as four children in the types namespace.
        /// </summary>
        internal class ncuyj : nchqh<qsslb> {
            public static ncuyj cmqdy (System.String p0, System.String p1) { ncuyj instance = cilai.uohqr<ncuyj> (p1 + @"/" + p0); if (instance==null) { instance = new ncuyj(p0, p1); cilai.mmgtf(instance); }; return instance; }
            public ncuyj (System.String p0, System.String p1) : base(p0, p1) { }
            /// <summary>
            /// Id, TokenType, TokenValue and TTL are written in this order on every call, with no
            /// guards. TokenType is boxed to System.Enum for nvzew.cnbca.
            /// </summary>
            public override void jsriw(System.Xml.XmlWriter p0, qsslb p1) { if (uhbjz != null){p0.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);}; nvzew.ahnxp(p0,p1.eajyo, @"Id", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.cnbca(p0,(System.Enum)p1.kybzb, @"TokenType", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.ahnxp(p0,p1.jdhlz, @"TokenValue", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );nvzew.ahnxp(p0,p1.fygkp, @"TTL", @"http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );if (uhbjz != null){p0.WriteEndElement();}; }
        }
    
}
