/*
 * Defines SSH message payloads, each derived from ugxos and tagged with a vrked message type
 * passed to the base constructor. Each class has two ways in: a constructor that reads fields from
 * an hhquf reader in wire order, and a constructor that takes values to send. The mpcdp override
 * writes the same fields back in the same order. Any oygnw raised while reading is rethrown as an
 * SshException carrying zkluw.srvih. The static nydje class gives each vrked value a name and a
 * numeric group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.Net;
namespace idwzl {
/// <summary>
/// Carries three byte strings for the message mplcl names SSH_MSG_KEXDH_REPLY; mpcdp writes them in
/// the same order the parsing constructor reads them.
/// </summary>
internal class kwtqe : ugxos {
private byte[] firstValue;
private byte[] secondValue;
private byte[] thirdValue;
protected override void mpcdp(hhquf p0)
{
p0.xvpil(firstValue);
p0.xvpil(secondValue);
p0.xvpil(thirdValue);
}
public kwtqe(hhquf p0)
:base(vrked.mwbmz)
{
try{
firstValue=p0.wziyd();
secondValue=p0.wziyd();
thirdValue=p0.wziyd();
}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public kwtqe(byte[] p0,byte[] p1,byte[] p2)
:base(vrked.mwbmz)
{
firstValue=p0;
secondValue=p1;
thirdValue=p2;}
/// <summary>
/// Returns the second value read or passed in, not the first; clbep returns the first and ernwo the
/// third.
/// </summary>
public byte[] purzz()
{
return secondValue;}
public byte[] ernwo()
{
return thirdValue;}
public byte[] clbep()
{
return firstValue;
}
}
/// <summary>
/// Holds a minimum, preferred and maximum size; for type gocyw only the preferred value goes on the
/// wire, and the other two are derived locally.
/// </summary>
internal class qzuii : ugxos {
private readonly int minimumSize;
private readonly int preferredSize;
private readonly int maximumSize;
protected override void mpcdp(hhquf p0)
{
// The single-value form skips the minimum and maximum, so the writer emits one uint instead of
// three.
if(buine!=vrked.gocyw){
p0.wppfx(minimumSize);}
p0.wppfx(preferredSize);
if(buine!=vrked.gocyw){
p0.wppfx(maximumSize);}}
/// <summary>
/// Three-value form, tagged qphxd; the values are stored as given and are not checked against each
/// other.
/// </summary>
public qzuii(int p0,int p1,int p2)
:base(vrked.qphxd)
{
minimumSize=p0;
preferredSize=p1;
maximumSize=p2;}
/// <summary>
/// Single-value form: the limits are widened around the preferred size, e.g. 1024 gives
/// 512/1024/2048, 4096 gives 512/4096/4096, and 256 gives 256/256/2048.
/// </summary>
public qzuii(int p0)
:base(vrked.gocyw)
{
minimumSize=System.Math.Min(512,p0);
preferredSize=p0;
maximumSize=System.Math.Max(2048,preferredSize);}
/// <summary>
/// The message type chosen by the caller decides how many uints are read, so it must match the form
/// that was sent.
/// </summary>
public qzuii(hhquf p0,vrked p1)
:base(p1)
{
try{
if(buine!=vrked.gocyw){
minimumSize=p0.tgshv();
preferredSize=p0.tgshv();
maximumSize=p0.tgshv();}
else{
preferredSize=p0.tgshv();
minimumSize=System.Math.Min(512,preferredSize);
maximumSize=System.Math.Max(2048,preferredSize);
}}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
/// <summary>
/// True when this is the single-value gocyw form, where xvpvd and yjoru were derived and not
/// received.
/// </summary>
public bool qgghf{
get{
return buine==vrked.gocyw;}}
public int xvpvd{
get{
return minimumSize;}}
public int yjoru{
get{
return maximumSize;}}
public int ajemu{
get{
return preferredSize;
}}}
/// <summary>
/// Two values written and read with the nrkrw/qmvyd pair; the caller supplies the message type.
/// </summary>
internal class nhecg : ugxos {
private readonly byte[] modulus;
private readonly byte[] generator;
protected override void mpcdp(hhquf p0)
{
p0.nrkrw(modulus);
p0.nrkrw(generator);
}
public nhecg(byte[] p0,byte[] p1,vrked p2)
:base(p2)
{
modulus=p0;
generator=p1;}
public nhecg(hhquf p0,vrked p1)
:base(p1)
{
try{
modulus=p0.qmvyd();
generator=p0.qmvyd();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public byte[] hfwos{
get{
return modulus;}}
public byte[] tyked{
get{
return generator;
}}}
/// <summary>
/// Reuses the ufbdk layout under message type tddne.
/// </summary>
internal class kexyj : ufbdk {
public kexyj(hhquf p0)
:base(p0,vrked.tddne)
{}
public kexyj(byte[] p0)
:base(p0,vrked.tddne)
{}}
/// <summary>
/// Reuses the three-value mumru layout under message type ulznc.
/// </summary>
internal class muboa : mumru {
public muboa(hhquf p0)
:base(p0,vrked.ulznc)
{}
public muboa(byte[] p0,byte[] p1,byte[] p2)
:base(p0,p1,p2,vrked.ulznc)
{}}
/// <summary>
/// Extends the ufbdk layout with one byte string placed before the base fields.
/// </summary>
internal class tjvzi : ufbdk {
private byte[] extraData;
protected override void mpcdp(hhquf p0)
{
// The extra string is written before base.mpcdp so it precedes the inherited fields, matching the
// read order in nlpwg.
p0.xvpil(extraData);
base.mpcdp(p0);
}
/// <summary>
/// Reads the extra string first, then lets the base read its own fields; swapping the two steps
/// would shift every field.
/// </summary>
protected override void nlpwg(hhquf p0)
{
try{
extraData=p0.wziyd();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);}
base.nlpwg(p0);}
public tjvzi(hhquf p0)
:base(p0,vrked.gocyw)
{}
public byte[] ahemv{
get{
return extraData;
}}}
/// <summary>
/// Single byte string payload sent under message type mwbmz.
/// </summary>
internal class jshwt : ugxos {
private readonly byte[] publicValue;
protected override void mpcdp(hhquf p0)
{
p0.xvpil(publicValue);}
public jshwt(byte[] p0)
:base(vrked.mwbmz)
{
publicValue=p0;}
public jshwt(hhquf p0)
:base(vrked.mwbmz)
{
try{
publicValue=p0.wziyd();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public byte[] rmpaw{
get{
return publicValue;
}}}
/// <summary>
/// Host key, public value and optional signature under message type tddne; it has no parsing
/// constructor, so it is built only from values.
/// </summary>
internal class sdkwb : ugxos {
private byte[] hostKey;
private byte[] publicValue;
private byte[] signature;
protected override void mpcdp(hhquf p0)
{
// The host key goes through nrkrw, the writer used for nhecg's values, while the public value is
// written as a plain byte string.
p0.nrkrw(hostKey);
p0.xvpil(publicValue);
// A boolean flag tells the reader whether a signature follows: true plus the signature when one is
// set, otherwise just false.
if(signature!=null){
p0.epaot(true);
p0.xvpil(signature);}
else{
p0.epaot(false);}}
public sdkwb(byte[] p0,byte[] p1,byte[] p2)
:base(vrked.tddne)
{
hostKey=p0;
publicValue=p1;
signature=p2;}
public byte[] xrrkb{
get{
return hostKey;}}
public byte[] idmok{
get{
return publicValue;}}
public byte[] iyvql{
get{
return signature;
}}}
/// <summary>
/// Two version numbers and a message, followed by a second string that is written empty and
/// discarded on read.
/// </summary>
internal class vfidr : ugxos {
private int majorNumber;
private int minorNumber;
private string message;
protected override void mpcdp(hhquf p0)
{
p0.wppfx(majorNumber);
p0.wppfx(minorNumber);
p0.lpcqv(message);
p0.lpcqv("");
}
public vfidr(hhquf p0)
:base(vrked.qphxd)
{
try{
majorNumber=p0.tgshv();
minorNumber=p0.tgshv();
// The second string is read only to consume it, keeping the reader positioned past the whole
// payload.
message=p0.sehti();
p0.sehti();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public vfidr(int p0,int p1,string p2)
:base(vrked.qphxd)
{
majorNumber=p0;
minorNumber=p1;
message=p2;}
public int ohrav{
get{
return majorNumber;}}
public int fhfca{
get{
return minorNumber;}}
public string gbfeg{
get{
return message;
}}
/// <summary>
/// Drops trailing spaces and dots before appending the version, e.g. "Version mismatch. " with 1
/// and 2 gives "Version mismatch(1.2).".
/// </summary>
public override string ToString()
{
return message.TrimEnd(' ','.')+"("+majorNumber+"."+minorNumber+").";
}}
/// <summary>
/// Single byte string payload under message type ulznc.
/// </summary>
internal class kaycc : ugxos {
private byte[] data;
protected override void mpcdp(hhquf p0)
{
p0.xvpil(data);
}
public kaycc(hhquf p0)
:base(vrked.ulznc)
{
try{
data=p0.wziyd();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}
}
public kaycc(byte[] p0)
:base(vrked.ulznc)
{
data=p0;}
public byte[] zqxfq{
get{
return data;
}}}
/// <summary>
/// Wraps an already encoded packet: byte 0 is taken as the message type and only the remaining
/// bytes are written as the payload.
/// </summary>
internal class gophk : ugxos {
private byte[] rawPacket;
public gophk(byte[] p0)
:base((vrked)p0[0])
{
rawPacket=p0;}
protected override void mpcdp(hhquf p0)
{
p0.loehu(rawPacket,1,rawPacket.Length-1);
}}
internal static class nydje {
/// <summary>
/// Listed types return true at once; any other value is accepted only if it is a named vrked
/// member, so an unnamed numeric code returns false.
/// </summary>
public static bool yhxoe(vrked p0)
{
switch(p0)
{
case vrked.gocyw:
case vrked.ulznc:
case vrked.tddne:
case vrked.mwbmz:
case vrked.spyqy:
case vrked.adeeg:
case vrked.giocu:
case vrked.duivu:
case vrked.ooekz:
case vrked.gtpup:
case vrked.sfgzn:
case vrked.ausdp:
case vrked.alevn:
case vrked.izils:
case vrked.vberx:
case vrked.qphxd:
case vrked.nwvef:
case vrked.huwbl:
case vrked.yvafd:
case vrked.vecan:
case vrked.sswhe:
case vrked.xvcek:
case vrked.urkou:
case vrked.izxzl:
case vrked.nppuj:
case vrked.agtsa:
case vrked.odrxf:
case vrked.rxzra:
case vrked.zmiuv:
case vrked.pjzgv:
case vrked.curuk:
case vrked.nvdcu:
case vrked.hnnvk:
case vrked.tbdol:
case vrked.wxayg:
case vrked.zjuai:
return true;
default:
return Enum.IsDefined(typeof(vrked),p0);}}
/// <summary>
/// Returns the SSH protocol name for the types listed; every other value, including tddne, ulznc
/// and qphxd, gets a numeric name such as "SSH_MSG_PACKET200" for 200.
/// </summary>
public static string mplcl(this vrked p0)
{
switch(p0)
{
case vrked.giocu:
return "SSH_MSG_DISCONNECT";
case vrked.duivu:
return "SSH_MSG_IGNORE";
case vrked.ooekz:
return "SSH_MSG_UNIMPLEMENTED";
case vrked.adeeg:
return "SSH_MSG_DEBUG";
case vrked.vberx:
return "SSH_MSG_SERVICE_REQUEST";
case vrked.spyqy:
return "SSH_MSG_SERVICE_ACCEPT";
case vrked.gtpup:
return "SSH_MSG_EXT_INFO";
case vrked.sfgzn:
return "SSH_MSG_KEXINIT";
case vrked.ausdp:
return "SSH_MSG_NEWKEYS";
case vrked.gocyw:
return "SSH_MSG_KEXDH_INIT";
case vrked.mwbmz:
return "SSH_MSG_KEXDH_REPLY";
case vrked.nwvef:
return "SSH_MSG_USERAUTH_REQUEST";
case vrked.huwbl:
return "SSH_MSG_USERAUTH_FAILURE";
case vrked.yvafd:
return "SSH_MSG_USERAUTH_SUCCESS";
case vrked.vecan:
return "SSH_MSG_USERAUTH_BANNER";
case vrked.wxayg:
return "SSH_MSG_USERAUTH_INFO_RESPONSE";
case vrked.urkou:
return "SSH_MSG_GLOBAL_REQUEST";
case vrked.sswhe:
return "SSH_MSG_REQUEST_SUCCESS";
case vrked.xvcek:
return "SSH_MSG_REQUEST_FAILURE";
case vrked.tbdol:
return "SSH_MSG_CHANNEL_OPEN";
case vrked.nvdcu:
return "SSH_MSG_CHANNEL_OPEN_CONFIRMATION";
case vrked.hnnvk:
return "SSH_MSG_CHANNEL_OPEN_FAILURE";
case vrked.nppuj:
return "SSH_MSG_CHANNEL_WINDOW_ADJUST";
case vrked.agtsa:
return "SSH_MSG_CHANNEL_DATA";
case vrked.odrxf:
return "SSH_MSG_CHANNEL_EXTENDED_DATA";
case vrked.zmiuv:
return "SSH_MSG_CHANNEL_EOF";
case vrked.rxzra:
return "SSH_MSG_CHANNEL_CLOSE";
case vrked.izxzl:
return "SSH_MSG_CHANNEL_REQUEST";
case vrked.pjzgv:
return "SSH_MSG_CHANNEL_SUCCESS";
case vrked.curuk:
return "SSH_MSG_CHANNEL_FAILURE";
default:
return "SSH_MSG_PACKET"+(int)p0;}}
/// <summary>
/// Sorts types into numeric groups; the listed types get fixed groups, and any other value falls
/// back to its number divided by ten with integer division, e.g. 94 gives 9.
/// </summary>
public static int cuqdr(this vrked p0)
{
switch(p0)
{
case vrked.giocu:
case vrked.duivu:
case vrked.ooekz:
case vrked.adeeg:
case vrked.vberx:
case vrked.spyqy:
case vrked.gtpup:
return 1;
case vrked.sfgzn:
case vrked.ausdp:
return 2;
case vrked.gocyw:
case vrked.mwbmz:
case vrked.tddne:
case vrked.ulznc:
case vrked.qphxd:
return 3;
case vrked.alevn:
case vrked.izils:
return 4;
case vrked.nwvef:
case vrked.huwbl:
case vrked.yvafd:
case vrked.vecan:
return 5;
case vrked.zjuai:
case vrked.wxayg:
return 6;
case vrked.urkou:
case vrked.sswhe:
case vrked.xvcek:
return 8;
case vrked.tbdol:
case vrked.nvdcu:
case vrked.hnnvk:
case vrked.nppuj:
case vrked.agtsa:
case vrked.odrxf:
case vrked.zmiuv:
case vrked.rxzra:
case vrked.izxzl:
case vrked.pjzgv:
return 9;
case vrked.curuk:
return 10;
default:
return ((int)p0)/10;
}
}}
/// <summary>
/// Disconnect message with reason code, description and language tag.
/// </summary>
internal class xorca : ugxos {
private readonly int reasonCode;
private readonly string description;
private readonly string language;
protected override void mpcdp(hhquf p0)
{
p0.wppfx(reasonCode);
p0.lpcqv(description);
p0.lpcqv(language);
}
public xorca(hhquf p0)
:base(vrked.giocu)
{
try{
reasonCode=p0.tgshv();
// A reason code without the two strings is still accepted: missing text falls back to
// "Disconnecting" and an empty language tag.
try{
description=p0.sehti();
language=p0.sehti();}
catch(oygnw){
description="Disconnecting";
language="";
}}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public xorca(zkluw p0,string p1)
:base(vrked.giocu)
{
reasonCode=(int)p0;
description=p1;
language="";}
public int zoirg{
get{
return reasonCode;}}
public string bjtbk{
get{
return description;}}
/// <summary>
/// Overrides the base flag to false for this message type.
/// </summary>
public override bool lhjtn{
get{
return false;
}}}
/// <summary>
/// Ignore message carrying one byte string.
/// </summary>
internal class cohih : ugxos {
public const int wcpby=4;
private readonly byte[] data;
protected override void mpcdp(hhquf p0)
{
// With no data, a uint 0 is written, the same bytes as the length prefix of an empty string.
if(data!=null){
p0.xvpil(data);}
else{
p0.wppfx(0);}}
public cohih(hhquf p0)
:base(vrked.duivu)
{
try{
data=p0.wziyd();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
/// <summary>
/// Null is refused here, so a message built from bytes always has data to write.
/// </summary>
public cohih(byte[] p0)
:base(vrked.duivu)
{
if(p0==null)throw new ArgumentNullException("data");
data=p0;}
public cohih(string p0)
:base(vrked.duivu)
{
data=System.Text.Encoding.UTF8.GetBytes(p0);
}
/// <summary>
/// Overwrites the existing buffer with random bytes in place, keeping its length.
/// </summary>
public void oohdi()
{
Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(data);}}
/// <summary>
/// Carries the sequence number of the packet the peer could not handle.
/// </summary>
internal class lfksj : ugxos {
private readonly int sequenceNumber;
protected override void mpcdp(hhquf p0)
{
p0.wppfx(sequenceNumber);}
public lfksj(hhquf p0)
:base(vrked.ooekz)
{
try{
sequenceNumber=p0.tgshv();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);}}
public lfksj(int p0)
:base(vrked.ooekz)
{
sequenceNumber=p0;}
public int vqkps{
get{
return sequenceNumber;
}}}
/// <summary>
/// Debug message with a display flag, a text and a language tag; the value-based constructor always
/// uses an empty language tag.
/// </summary>
internal class srhua : ugxos {
private readonly bool alwaysDisplay;
private readonly string message;
private readonly string language;
protected override void mpcdp(hhquf p0)
{
p0.epaot(alwaysDisplay);
p0.lpcqv(message);
p0.lpcqv(language);
}
public srhua(hhquf p0)
:base(vrked.adeeg)
{
try{
alwaysDisplay=p0.bvvff();
message=p0.sehti();
language=p0.sehti();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public srhua(bool p0,string p1)
:base(vrked.adeeg)
{
alwaysDisplay=p0;
message=p1;
language="";
}}
/// <summary>
/// Service request carrying one service name.
/// </summary>
internal class kvtkn : ugxos {
private readonly string serviceName;
protected override void mpcdp(hhquf p0)
{
p0.lpcqv(serviceName);
}
public kvtkn(hhquf p0)
:base(vrked.vberx)
{
try{
serviceName=p0.sehti();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
public kvtkn(string p0)
:base(vrked.vberx)
{
serviceName=p0;}
public string dxpix{
get{
return serviceName;
}}}
/// <summary>
/// Service accept carrying one service name.
/// </summary>
internal class tdasn : ugxos {
private readonly string serviceName;
protected override void mpcdp(hhquf p0)
{
p0.lpcqv(serviceName);
}
public tdasn(hhquf p0)
:base(vrked.spyqy)
{
try{
serviceName=p0.sehti();}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);}}
public tdasn(string p0)
:base(vrked.spyqy)
{
serviceName=p0;}
public string suxng{
get{
return serviceName;
}}}
/// <summary>
/// Key exchange init message: a 16-byte cookie, ten name-lists, a follows flag and a trailing uint.
/// </summary>
internal class lciav : ugxos {
private readonly byte[] cookie;
private readonly string[] languagesClientToServer;
private readonly string[] languagesServerToClient;
private readonly bool firstKexPacketFollows;
private string[] kexAlgorithms;
public string[] tdfgd {
get{
return kexAlgorithms;}
private set{
kexAlgorithms=value;}}
private string[] hostKeyAlgorithms;
public string[] yxyai {
get{
return hostKeyAlgorithms;}
private set{
hostKeyAlgorithms=value;}}
private string[] encryptionClientToServer;
public string[] xmbjz {
get{
return encryptionClientToServer;}
private set{
encryptionClientToServer=value;}}
private string[] encryptionServerToClient;
public string[] dowet {
get{
return encryptionServerToClient;}
private set{
encryptionServerToClient=value;}}
private string[] macClientToServer;
public string[] pnbab {
get{
return macClientToServer;}
private set{
macClientToServer=value;}}
private string[] macServerToClient;
public string[] pjoji {
get{
return macServerToClient;}
private set{
macServerToClient=value;}}
private string[] compressionClientToServer;
public string[] aetwp {
get{
return compressionClientToServer;}
private set{
compressionClientToServer=value;}}
private string[] compressionServerToClient;
public string[] tsvrt {
get{
return compressionServerToClient;}
private set{
compressionServerToClient=value;}}
protected override void mpcdp(hhquf p0)
{
// Field order here must mirror the parsing constructor exactly, ending with the flag and a uint 0.
p0.loehu(cookie,0,cookie.Length);
p0.obvgv(tdfgd);
p0.obvgv(yxyai);
p0.obvgv(xmbjz);
p0.obvgv(dowet);
p0.obvgv(pnbab);
p0.obvgv(pjoji);
p0.obvgv(aetwp);
p0.obvgv(tsvrt);
p0.obvgv(languagesClientToServer);
p0.obvgv(languagesServerToClient);
p0.epaot(firstKexPacketFollows);
p0.wppfx(0);
}
public lciav(hhquf p0)
:base(vrked.sfgzn)
{
try{
cookie=p0.gtait(16);
tdfgd=p0.lblqi();
yxyai=p0.lblqi();
xmbjz=p0.lblqi();
dowet=p0.lblqi();
pnbab=p0.lblqi();
pjoji=p0.lblqi();
aetwp=p0.lblqi();
tsvrt=p0.lblqi();
languagesClientToServer=p0.lblqi();
languagesServerToClient=p0.lblqi();
firstKexPacketFollows=p0.bvvff();
p0.vpqdv();
}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);}}
/// <summary>
/// Each algorithm list passed for encryption, MAC and compression is used for both directions, and
/// the two language lists share one empty array.
/// </summary>
public lciav(string[] p0,string[] p1,string[] p2,string[] p3,string[] p4)
:base(vrked.sfgzn)
{
// The cookie is fresh random data each time a message is built from values.
cookie=Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(16);
tdfgd=p0;
yxyai=p1;
xmbjz=p2;
dowet=p2;
pnbab=p3;
pjoji=p3;
aetwp=p4;
tsvrt=p4;
languagesClientToServer=new string[0];
languagesServerToClient=languagesClientToServer;
}
public bool vaqfn{
get{
return firstKexPacketFollows;}}
/// <summary>
/// First, most preferred key exchange name, or null when the list is empty.
/// </summary>
public string kfgpg{
get{
if(tdfgd.Length==0)return null;
return tdfgd[0];}}
public string xgysn{
get{
if(yxyai.Length==0)return null;
return yxyai[0];}}
/// <summary>
/// Returns the first entry of p0 that also appears in p1, so p0's order decides, e.g. ["a","b"]
/// against ["b","a"] gives "a"; null when nothing matches.
/// </summary>
private static string selectCommon(string[] p0,string[] p1)
{
foreach(var s in p0){
var j=Array.IndexOf(p1,s);
if(j>=0)
return s;
}
return null;}
/// <summary>
/// True only when this message lists "ext-info-s" and the other lists "ext-info-c", so the receiver
/// must be the one sending the server marker.
/// </summary>
public bool jinrs(lciav p0)
{
int serverIndex=Array.IndexOf(this.tdfgd,"ext-info-s");
if(serverIndex<0)
return false;
int clientIndex=Array.IndexOf(p0.tdfgd,"ext-info-c");
if(clientIndex<0)
return false;
return true;}
/// <summary>
/// Same role check as jinrs, for the strict key exchange markers: the server marker here and the
/// client marker in p0.
/// </summary>
public bool mamzg(lciav p0)
{
int serverIndex=Array.IndexOf(this.tdfgd,"kex-strict-s-v00@openssh.com");
if(serverIndex<0)
return false;
int clientIndex=Array.IndexOf(p0.tdfgd,"kex-strict-c-v00@openssh.com");
if(clientIndex<0)
return false;
return true;}
/// <summary>
/// Checks only this message for the client strict marker, with no other message involved.
/// </summary>
public bool tlozg()
{
int clientIndex=Array.IndexOf(this.tdfgd,"kex-strict-c-v00@openssh.com");
if(clientIndex<0)
return false;
return true;}
/// <summary>
/// The other message's list goes first, so its preference order picks the result.
/// </summary>
public string wjdba(lciav p0)
{
return selectCommon(p0.tdfgd,this.tdfgd);}
public string gclgp(lciav p0)
{
return selectCommon(p0.yxyai,this.yxyai);}
public string yccat(lciav p0)
{
return selectCommon(p0.xmbjz,this.xmbjz);}
public string pqoin(lciav p0)
{
return selectCommon(p0.dowet,this.dowet);}
public string xgrdi(lciav p0)
{
return selectCommon(p0.pnbab,this.pnbab);}
public string gflmx(lciav p0)
{
return selectCommon(p0.pjoji,this.pjoji);}
public string insuk(lciav p0)
{
return selectCommon(p0.aetwp,this.aetwp);}
public string fvozi(lciav p0)
{
return selectCommon(p0.tsvrt,this.tsvrt);}
/// <summary>
/// Copies each list, so changes made through the returned object do not reach this message.
/// </summary>
public Rebex.Net.SshEntityInfo luvrm()
{
return new Rebex.Net.SshClientInfo(
(string[])this.tdfgd.Clone(),
(string[])this.yxyai.Clone(),
(string[])this.xmbjz.Clone(),
(string[])this.dowet.Clone(),
(string[])this.pnbab.Clone(),
(string[])this.pjoji.Clone(),
(string[])this.aetwp.Clone(),
(string[])this.tsvrt.Clone());
}}
/// <summary>
/// New keys message with an empty payload.
/// </summary>
internal class bxqqr : ugxos
{
protected override void mpcdp(hhquf p0)
{}
public bxqqr(hhquf p0)
:base(vrked.ausdp)
{}
public bxqqr()
:base(vrked.ausdp)
{}}
/// <summary>
/// Extension info message holding name/value pairs keyed by extension name.
/// </summary>
internal class imxul : ugxos {
private const string serverSigAlgsKey="server-sig-algs";
/// <summary>
/// Returns null when "server-sig-algs" is absent; otherwise splits its ASCII value on commas.
/// </summary>
public string[] dvubo(){
byte[] value;
if(!extensions.TryGetValue(serverSigAlgsKey,out value))
return null;
var text=Rebex.EncodingTools.ASCII.GetString(value);
return text.Split(',');}
/// <summary>
/// Replaces any existing "server-sig-algs" value with the names joined by commas.
/// </summary>
public void zjize(string[] p0){
extensions[serverSigAlgsKey]=Encoding.ASCII.GetBytes(String.Join(",",p0));}
protected override void mpcdp(hhquf p0)
{
// Writes the entry count first, then each name and value pair.
p0.wppfx(extensions.Count);
foreach(KeyValuePair<string,byte[]> entry in extensions){
p0.lpcqv(entry.Key);
p0.xvpil(entry.Value);
}}
private readonly Dictionary<string,byte[]> extensions=new Dictionary<string,byte[]>();
public imxul()
:base(vrked.gtpup)
{}
public imxul(hhquf p0)
:base(vrked.gtpup)
{
try{
// A count of zero or less reads nothing; a repeated name keeps its last value, so re-encoding may
// write fewer entries than were read.
int count=p0.tgshv();
while(count-->0){
var key=p0.sehti();
var value=p0.wziyd();
extensions[key]=value;
}}
catch(oygnw e){
throw new Rebex.Net.SshException(false,zkluw.srvih,"Error while parsing packet.",e);
}}
}
}
