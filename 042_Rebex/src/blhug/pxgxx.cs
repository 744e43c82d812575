/*
 * Gives each of a long run of target types its own reader that is obtained by name and walks a
 * System.Xml.XmlReader over that target. Each class is a vlqur<T> subclass with a static factory.
 * The factory first asks uhfzb.zmyfr<T> for an instance under the given name. Only when that
 * returns null does it construct one and pass it to uhfzb.ppnph, so uhfzb holds the state that
 * every class here shares. Reading happens in mvens, and each class delegates the nodes it accepts
 * to its own vyihj instance made by vyihj.qqyid(null).
 */
using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Mail;
namespace blhug{
/// <summary>
/// Reader for efako targets, reached through xaqly. Example: xaqly("a") calls
/// zmyfr&lt;pxgxx&gt;("a"). If that gives null, a new pxgxx("a") is built, handed to ppnph and
/// returned. If it gives an existing object, that object is returned as is and no constructor runs.
/// </summary>
internal class pxgxx:vlqur<efako>{vyihj innerReader;public static pxgxx xaqly(string name)
{pxgxx instance=uhfzb.zmyfr<pxgxx>(name);if(instance==null){instance=new pxgxx(name);
// ppnph runs only on the branch that just built a new instance. An instance that zmyfr found is
// never registered a second time by this factory.
uhfzb.ppnph(instance);
}return instance;}public pxgxx(string name):base(name){innerReader=vyihj.qqyid(null);}
/// <summary>
/// The ivqbz call before the loop depends on vlmpd for the reader's current position. It runs at
/// most once, and it runs before any node is checked or delegated.
/// </summary>
public override void mvens(System.Xml.XmlReader reader,efako target){if(vlmpd(reader)){ivqbz(reader);}do{
// Only Element and Attribute nodes reach innerReader.mvens, together with the unchanged target.
// Text, whitespace, comments and end tags go past without any delegation. After each body, yylts
// can trigger a further ivqbz. Because this is a do-while, the body runs once before vufyw is
// first consulted.
if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string 
localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Same shape as the efako reader, but typed for qxlow targets and reached through kbtsl. The
/// constructor gives every instance its own innerReader from vyihj.qqyid(null).
/// </summary>
internal class cpylx:vlqur<qxlow>{vyihj innerReader;public static cpylx kbtsl(string name){cpylx instance=uhfzb.zmyfr<cpylx>(name
);if(instance==null){instance=new cpylx(name);uhfzb.ppnph(instance);}return instance;}public cpylx(string name):base(name)
{innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,qxlow target){if(vlmpd(reader))
{ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.
Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader))
;}}
/// <summary>
/// Reader for rydcl targets, obtained through gyenf. Whether a second gyenf call with the same name
/// reuses an object depends entirely on what uhfzb.zmyfr returns.
/// </summary>
internal class jcejf:vlqur<rydcl>{vyihj innerReader;public static jcejf gyenf(string name){jcejf instance=
uhfzb.zmyfr<jcejf>(name);if(instance==null){instance=new jcejf(name);uhfzb.ppnph(instance);}return instance;}public jcejf
(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,
rydcl target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType
==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader)
;}}while(vufyw(reader));}}
/// <summary>
/// nsnzy serves vskoj targets, and zfepl is its lookup-or-create factory. The public constructor
/// skips uhfzb, so an instance built directly is not registered.
/// </summary>
internal class nsnzy:vlqur<vskoj>{vyihj innerReader;public static nsnzy zfepl(string
 name){nsnzy instance=uhfzb.zmyfr<nsnzy>(name);if(instance==null){instance=new nsnzy(name);uhfzb.ppnph(instance);}return 
instance;}public nsnzy(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.
XmlReader reader,vskoj target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element
||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);
}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for thswo targets, created through pcsmj. mvens never touches the target itself; it only
/// forwards it to innerReader.
/// </summary>
internal class ygfsa:vlqur<thswo>{vyihj innerReader;public 
static ygfsa pcsmj(string name){ygfsa instance=uhfzb.zmyfr<ygfsa>(name);if(instance==null){instance=new ygfsa(name);
// The registration call comes before the return, so the caller always receives an object that
// ppnph has already seen.
uhfzb.ppnph(instance);}return instance;}public ygfsa(string name):base(name){innerReader=vyihj.qqyid(null);}public override 
void mvens(System.Xml.XmlReader reader,thswo target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System
.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.
mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// xevxi handles wxeur targets and kdome fetches or builds it by name. The loop condition
/// vufyw(reader) is evaluated only after the yylts check of each pass.
/// </summary>
internal class xevxi:vlqur<wxeur>
{vyihj innerReader;public static xevxi kdome(string name){xevxi instance=uhfzb.zmyfr<xevxi>(name);if(instance==null){instance
=new xevxi(name);uhfzb.ppnph(instance);}return instance;}public xevxi(string name):base(name){innerReader=vyihj.qqyid(
null);}public override void mvens(System.Xml.XmlReader reader,wxeur target){if(vlmpd(reader)){ivqbz(reader);}do{
// For an Attribute node, the reader is passed to innerReader while still positioned on that
// attribute. Whatever position innerReader leaves behind is what yylts and vufyw then see.
if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string 
localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for vdhhg targets, reached through hxswe, which follows the same null check, create and
/// register sequence as the other factories.
/// </summary>
internal class fbmba:vlqur<vdhhg>{vyihj innerReader;public static fbmba hxswe(string name){fbmba instance=uhfzb.zmyfr<fbmba>(name
);if(instance==null){instance=new fbmba(name);uhfzb.ppnph(instance);}return instance;}public fbmba(string name):base(name
){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,vdhhg target){if(vlmpd(reader
)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.
Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader))
;}}
/// <summary>
/// nbidr reads into xqywz targets through uviem. The same vyihj.qqyid(null) call produces the inner
/// reader here as for every other target type in the file.
/// </summary>
internal class nbidr:vlqur<xqywz>{vyihj innerReader;public static nbidr uviem(string name){nbidr instance
=uhfzb.zmyfr<nbidr>(name);if(instance==null){instance=new nbidr(name);uhfzb.ppnph(instance);}return instance;}public nbidr
(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,xqywz
 target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==
System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader
);}}while(vufyw(reader));}}
/// <summary>
/// sqsam serves tvqhp targets and kbsuw returns it by name. A null from zmyfr is the only case that
/// creates a new object.
/// </summary>
internal class sqsam:vlqur<tvqhp>{vyihj innerReader;public static sqsam kbsuw(string
 name){sqsam instance=uhfzb.zmyfr<sqsam>(name);if(instance==null){instance=new sqsam(name);uhfzb.ppnph(instance);}return 
instance;}public sqsam(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.
XmlReader reader,tvqhp target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element
||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}
// yylts is read once per pass, after delegation. When it is true, ivqbz runs before vufyw decides
// whether another pass follows.
if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for sblos targets, obtained with gnfhw. mvens does not read the node's value itself; all
/// handling of accepted nodes sits in the inner vyihj reader.
/// </summary>
internal class gjzuz:vlqur<sblos>{vyihj innerReader;public 
static gjzuz gnfhw(string name){gjzuz instance=uhfzb.zmyfr<gjzuz>(name);if(instance==null){instance=new gjzuz(name)
;uhfzb.ppnph(instance);}return instance;}public gjzuz(string name):base(name){innerReader=vyihj.qqyid(null);}public override 
void mvens(System.Xml.XmlReader reader,sblos target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System
.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.
mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// kjvdl covers fwiwi targets through lowop. Each instance keeps its innerReader for its whole
/// lifetime, because the field is set only in the constructor.
/// </summary>
internal class kjvdl:vlqur<fwiwi>{vyihj 
innerReader;public static kjvdl lowop(string name){kjvdl instance=uhfzb.zmyfr<kjvdl>(name);if(instance==null){instance=new 
kjvdl(name);uhfzb.ppnph(instance);}return instance;}public kjvdl(string name):base(name){innerReader=vyihj.qqyid(null);
}public override void mvens(System.Xml.XmlReader reader,fwiwi target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader
.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader
.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// izwrn reads irpiz targets, with mdhrw as its factory. The loop has no exit other than vufyw
/// returning false or an exception escaping from a call in the body.
/// </summary>
internal class izwrn
:vlqur<irpiz>{vyihj innerReader;public static izwrn mdhrw(string name){izwrn instance=uhfzb.zmyfr<izwrn>(name);if(instance
==null){instance=new izwrn(name);uhfzb.ppnph(instance);}return instance;}public izwrn(string name):base(name){innerReader=
vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,irpiz target){if(vlmpd(reader)){ivqbz(reader);
}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string 
localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for ccqun targets, looked up through bxguf. It has the same two-node-type filter, so
/// processing instructions or CDATA at the reader's position are not delegated.
/// </summary>
internal class xlzcc:vlqur<ccqun>{vyihj innerReader;public static xlzcc bxguf(string name){xlzcc instance=uhfzb.zmyfr<xlzcc>(name
);if(instance==null){instance=new xlzcc(name);uhfzb.ppnph(instance);}return instance;}public xlzcc(string name):base(name
){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,ccqun target){if(vlmpd(reader
)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.
Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader))
;}}
/// <summary>
/// zzeiu is the gefpx variant, fetched through njcqk. The name passed to the factory goes unchanged
/// to zmyfr, to the constructor and, through the instance, to ppnph.
/// </summary>
internal class zzeiu:vlqur<gefpx>{vyihj innerReader;public static zzeiu njcqk(string name){zzeiu instance=
uhfzb.zmyfr<zzeiu>(name);if(instance==null){instance=new zzeiu(name);uhfzb.ppnph(instance);}return instance;}public zzeiu
(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,gefpx
 target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==
System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader
);}}while(vufyw(reader));}}
/// <summary>
/// zpljs reads misod targets through ogxjj. If vlmpd is false on entry, the first pass starts from
/// whatever node the caller left the reader on.
/// </summary>
internal class zpljs:vlqur<misod>{vyihj innerReader;public static zpljs ogxjj(string
 name){zpljs instance=uhfzb.zmyfr<zpljs>(name);if(instance==null){instance=new zpljs(name);uhfzb.ppnph(instance);}return 
instance;}public zpljs(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.
XmlReader reader,misod target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element
||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}
// Without this conditional ivqbz, each pass would go straight from delegation to vufyw.
if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// dcqgp handles bfcdi targets, obtained via evaaa. The base constructor receives the name before
/// innerReader is assigned.
/// </summary>
internal class dcqgp:vlqur<bfcdi>{vyihj innerReader;public 
static dcqgp evaaa(string name){dcqgp instance=uhfzb.zmyfr<dcqgp>(name);if(instance==null){instance=new dcqgp(name)
;uhfzb.ppnph(instance);}return instance;}public dcqgp(string name):base(name){innerReader=vyihj.qqyid(null);}public override 
void mvens(System.Xml.XmlReader reader,bfcdi target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System
.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.
mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for nlrms targets, reached with ojeva. A node of any other type still counts as one pass
/// of the loop, so yylts and vufyw are checked for it too.
/// </summary>
internal class qjwmp:vlqur<nlrms>{vyihj 
innerReader;public static qjwmp ojeva(string name){qjwmp instance=uhfzb.zmyfr<qjwmp>(name);if(instance==null){instance=new 
qjwmp(name);uhfzb.ppnph(instance);}return instance;}public qjwmp(string name):base(name){innerReader=vyihj.qqyid(null);
}public override void mvens(System.Xml.XmlReader reader,nlrms target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader
.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader
.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// ttbyp reads nkgtc targets and uzhsu fetches or builds it. It shares nothing with other instances
/// except what uhfzb and the vlqur base class hold.
/// </summary>
internal class ttbyp
:vlqur<nkgtc>{vyihj innerReader;public static ttbyp uzhsu(string name){ttbyp instance=uhfzb.zmyfr<ttbyp>(name);if(instance
==null){instance=new ttbyp(name);uhfzb.ppnph(instance);}return instance;}public ttbyp(string name):base(name){innerReader=
vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,nkgtc target){if(vlmpd(reader)){ivqbz(
reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute
){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// pfgqd covers mfctr targets through kozas. The override replaces the base mvens for this target
/// type, and it never calls the base version.
/// </summary>
internal class pfgqd:vlqur<mfctr>{vyihj innerReader;public static pfgqd kozas(string name){pfgqd instance=uhfzb.zmyfr<
pfgqd>(name);if(instance==null){instance=new pfgqd(name);uhfzb.ppnph(instance);}return instance;}public pfgqd(string name)
:base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,mfctr target){if(
vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.
XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(
vufyw(reader));}}
/// <summary>
/// Reader for sqose targets; aqnqj is the lookup-or-create entry point.
/// </summary>
internal class dhfjd:vlqur<sqose>{vyihj innerReader;public static dhfjd aqnqj(string name){
// zmyfr is generic in the concrete reader type, so the lookup asks for a dhfjd under this name and
// not for any other reader class.
dhfjd instance=uhfzb.zmyfr<dhfjd>(name);if(instance==null){instance=new dhfjd(name);uhfzb.ppnph(instance);}return instance;}
/// <summary>
/// The constructor passes the name to the base class, then creates the inner reader with a null
/// argument to qqyid.
/// </summary>
public dhfjd(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader 
reader,sqose target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader
.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts)
{ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// npfff serves mmbhp targets, reached through tpleu. Each accepted node leads to exactly one
/// innerReader.mvens call with the same target object.
/// </summary>
internal class npfff:vlqur<mmbhp>{vyihj innerReader;public static npfff 
tpleu(string name){npfff instance=uhfzb.zmyfr<npfff>(name);if(instance==null){instance=new npfff(name);uhfzb.ppnph(
instance);}return instance;}public npfff(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens
(System.Xml.XmlReader reader,mmbhp target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.
Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target
);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// maaqs reads ggjxh targets by way of vjgnc. A target passed as null goes to innerReader
/// unchanged, because no check on it happens here.
/// </summary>
internal class maaqs:vlqur<ggjxh>{vyihj innerReader;public 
static maaqs vjgnc(string name){maaqs instance=uhfzb.zmyfr<maaqs>(name);if(instance==null){instance=new maaqs(name)
;uhfzb.ppnph(instance);}return instance;}public maaqs(string name):base(name){innerReader=vyihj.qqyid(null);}public override 
void mvens(System.Xml.XmlReader reader,ggjxh target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System
.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.
mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// xgmtk handles fjiuu targets, with ernsi as its factory. It follows the same flow: the entry
/// check on vlmpd, a filtered delegation, the yylts check, then the vufyw condition.
/// </summary>
internal class xgmtk:vlqur<fjiuu>{vyihj 
innerReader;public static xgmtk ernsi(string name){xgmtk instance=uhfzb.zmyfr<xgmtk>(name);if(instance==null){instance=new 
xgmtk(name);uhfzb.ppnph(instance);}return instance;}public xgmtk(string name):base(name){innerReader=vyihj.qqyid(null);
}public override void mvens(System.Xml.XmlReader reader,fjiuu target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader
.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader
.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// Reader for ejsps targets, obtained with zjtma. A null from zmyfr is the only path that leads to
/// construction and registration.
/// </summary>
internal class saxwo
:vlqur<ejsps>{vyihj innerReader;public static saxwo zjtma(string name){saxwo instance=uhfzb.zmyfr<saxwo>(name);if(instance
==null){instance=new saxwo(name);uhfzb.ppnph(instance);}return instance;}public saxwo(string name):base(name){innerReader=
vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,ejsps target){if(vlmpd(reader)){ivqbz(reader);
}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string 
localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// djvxp serves hjvfh targets through gqjqj. Every pass hands the same XmlReader instance to
/// innerReader, so both readers advance one shared cursor.
/// </summary>
internal class djvxp:vlqur<hjvfh>{vyihj innerReader;public static djvxp gqjqj(string name){djvxp instance=uhfzb.zmyfr<djvxp>(name
);if(instance==null){instance=new djvxp(name);uhfzb.ppnph(instance);}return instance;}public djvxp(string name):base(name
){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,hjvfh target){if(vlmpd(reader
)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.
Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader))
;}}
/// <summary>
/// akkyz covers ispzf targets via qbhba. Delegation tests only NodeType, so elements with any local
/// name or namespace are forwarded alike.
/// </summary>
internal class akkyz:vlqur<ispzf>{vyihj innerReader;public static akkyz qbhba(string name){akkyz instance=
uhfzb.zmyfr<akkyz>(name);if(instance==null){instance=new akkyz(name);uhfzb.ppnph(instance);}return instance;}public akkyz
(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,ispzf
 target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==
System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader
);}}while(vufyw(reader));}}
/// <summary>
/// ualwf reads evmwh targets through qzkot, using the same registry lookup keyed by the given name.
/// </summary>
internal class ualwf:vlqur<evmwh>{vyihj innerReader;public static ualwf qzkot(string
 name){ualwf instance=uhfzb.zmyfr<ualwf>(name);if(instance==null){instance=new ualwf(name);uhfzb.ppnph(instance);}return 
instance;}public ualwf(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.
XmlReader reader,evmwh target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element
||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}
// As in the other readers, the optional ivqbz here sits between delegation and the loop condition.
if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// tnvqh handles ywiir targets, with dbfal as factory. innerReader is never null after construction
/// unless vyihj.qqyid itself returns null.
/// </summary>
internal class tnvqh:vlqur<ywiir>{vyihj innerReader;public 
static tnvqh dbfal(string name){tnvqh instance=uhfzb.zmyfr<tnvqh>(name);if(instance==null){instance=new tnvqh(name)
;uhfzb.ppnph(instance);}return instance;}public tnvqh(string name):base(name){innerReader=vyihj.qqyid(null);}public override 
void mvens(System.Xml.XmlReader reader,ywiir target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System
.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.
mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// yhwta serves mimna targets through tjvxm. An empty or null name goes to zmyfr and the
/// constructor without any check here.
/// </summary>
internal class yhwta:vlqur<mimna>{vyihj 
innerReader;public static yhwta tjvxm(string name){yhwta instance=uhfzb.zmyfr<yhwta>(name);if(instance==null){instance=new 
yhwta(name);uhfzb.ppnph(instance);}return instance;}public yhwta(string name):base(name){innerReader=vyihj.qqyid(null);
}public override void mvens(System.Xml.XmlReader reader,mimna target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader
.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader
.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// dyfim reads jdbar targets via vsfjy. It uses the same do-while, so the body runs at least once
/// for every mvens call.
/// </summary>
internal class dyfim
:vlqur<jdbar>{vyihj innerReader;public static dyfim vsfjy(string name){dyfim instance=uhfzb.zmyfr<dyfim>(name);if(instance
==null){instance=new dyfim(name);uhfzb.ppnph(instance);}return instance;}public dyfim(string name):base(name){innerReader=
vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,jdbar target){if(vlmpd(reader)){ivqbz(
reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.XmlNodeType.Attribute
){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// bvnlw covers bolsd targets, obtained through vnxps by name.
/// </summary>
internal class bvnlw:vlqur<bolsd>{vyihj innerReader;public static bvnlw vnxps(string name){bvnlw instance=uhfzb.zmyfr<
bvnlw>(name);if(instance==null){instance=new bvnlw(name);uhfzb.ppnph(instance);}return instance;}public bvnlw(string name
):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader reader,bolsd target){if(
vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader.NodeType==System.Xml.
XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts){ivqbz(reader);}}while(
vufyw(reader));}}
/// <summary>
/// Reader for lgivc targets, with tebgt as its lookup-or-create factory.
/// </summary>
internal class hnrvw:vlqur<lgivc>{vyihj innerReader;public static hnrvw tebgt(string name){
// A non-null result from zmyfr short-circuits creation, so ppnph is skipped on that path.
hnrvw instance=uhfzb.zmyfr<hnrvw>(name);if(instance==null){instance=new hnrvw(name);uhfzb.ppnph(instance);}return instance;}
/// <summary>
/// The mvens for lgivc applies the same Element-or-Attribute filter before handing the reader to
/// innerReader.
/// </summary>
public hnrvw(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens(System.Xml.XmlReader 
reader,lgivc target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.Element||reader
.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target);}if(yylts)
{ivqbz(reader);}}while(vufyw(reader));}}
/// <summary>
/// ulotk is the reader for imatn targets, reached through lelpy. It closes the namespace, and like
/// every class above it relies on uhfzb for lookup and registration by name.
/// </summary>
internal class ulotk:vlqur<imatn>{vyihj innerReader;public static ulotk
 lelpy(string name){ulotk instance=uhfzb.zmyfr<ulotk>(name);if(instance==null){instance=new ulotk(name);uhfzb.ppnph(
instance);}return instance;}public ulotk(string name):base(name){innerReader=vyihj.qqyid(null);}public override void mvens
(System.Xml.XmlReader reader,imatn target){if(vlmpd(reader)){ivqbz(reader);}do{if(reader.NodeType==System.Xml.XmlNodeType.
Element||reader.NodeType==System.Xml.XmlNodeType.Attribute){string localName=reader.LocalName;innerReader.mvens(reader,target
);}if(yylts){ivqbz(reader);}}while(vufyw(reader));}}}
