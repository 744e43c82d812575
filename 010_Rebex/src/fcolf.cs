/*
 * Represents a directory in the virtual file system and passes each operation to static iyldw
 * helpers, keyed by the base-class path pwpxe. Enumeration methods wrap each returned path in a
 * new fcolf or lnncd. The array variants fully enumerate those lazy sequences, and the combined
 * listings put subdirectories before files. ywjwm lazily resolves a backing node and makes sure
 * the parent has one first.
 */
using System;using System.Collections.Generic;using System.Linq;using System.IO;namespace grcdc{using h=k;public sealed class fcolf:qwige{internal fcolf(jwudm node):base(node){if(node==null){}else return;
// A null node falls through to this throw, while a non-null node returns earlier in the
// constructor.
throw new ArgumentNullException(h.z(8064));}public fcolf(string path):base(path){}public fcolf dxdli=>iyldw.ypxos(pwpxe);
/// <summary>
/// dnfgv joins the given path onto this directory's path with tpxuw.ucqcd before creating it, and
/// pobhh is the non-recursive form of vloxa.
/// </summary>
public fcolf xvqfw=>new fcolf(iyldw.djdrs(pwpxe));public void dhudu()=>iyldw.nkxvl(pwpxe);public fcolf dnfgv(string path)=>iyldw.
nkxvl(tpxuw.ucqcd(pwpxe,path));public void pobhh()=>vloxa(false);public void vloxa(bool recursive)=>iyldw.ovxyj(pwpxe,recursive);public IEnumerable<fcolf> bnqmu(
)=>iyldw.bgakh(pwpxe).Select(path=>new fcolf(path));public IEnumerable<fcolf> wfrmf(string pattern)=>iyldw.wrtcy(pwpxe,pattern).
Select(path=>new fcolf(path));public IEnumerable<fcolf> ctoqc(string pattern,SearchOption option)=>iyldw.gnlyh(pwpxe,pattern,option).
Select(path=>new fcolf(path));public IEnumerable<lnncd> blcqt()=>iyldw.bglkf(pwpxe).Select(
path=>new lnncd(path));public IEnumerable<lnncd> msavz(string pattern)=>iyldw.pkole(pwpxe,pattern).Select(path=>new lnncd(path));public 
IEnumerable<lnncd> gruyg(string pattern,SearchOption option)=>iyldw.dzoli(pwpxe,pattern,option).Select(path=>new lnncd(path));public 
IEnumerable<qwige> hxhei()=>bnqmu().Cast<qwige>().Concat(blcqt().Cast<qwige>());public IEnumerable<qwige> cohbg(string pattern)=>wfrmf(
pattern).Cast<qwige>().Concat(msavz(pattern).Cast<qwige>());public IEnumerable<qwige> ejvms(string pattern,SearchOption option)=>ctoqc(pattern,option).
Cast<qwige>().Concat(gruyg(pattern,option).Cast<qwige>());public fcolf[] ykwxa()=>bnqmu().ToArray();public fcolf[] qxsid(string pattern)=>wfrmf(pattern)
.ToArray();public fcolf[] pcpwg(string pattern,SearchOption option)=>ctoqc(pattern,option).ToArray();public lnncd[] ybuvr()=>blcqt().ToArray();
/// <summary>
/// Each array method calls its matching lazy method with the same arguments and collects the
/// results.
/// </summary>
public lnncd[] hyplp(string pattern)=>msavz(pattern).ToArray();public lnncd[] rruxf(string pattern,SearchOption option)=>gruyg(pattern,option).ToArray();
/// <summary>
/// The combined arrays list subdirectories first and files after them, because hxhei and its
/// pattern variants concatenate in that order.
/// </summary>
public qwige[] tsazp()=>hxhei().ToArray();public qwige[] ulqyl(string pattern)=>cohbg(pattern).ToArray();public qwige[] hrtbb(string pattern,
SearchOption option)=>ejvms(pattern,option).ToArray();public void rmkyz(string destination)=>iyldw.hlisw(pwpxe,destination);internal wqafs ywjwm(){
// When ygetd.wwvtt is set, the parent is not touched at all, and the container comes from this
// directory's own node.
if(ygetd.wwvtt){lugjh();return new wqafs(dwzjn,dwzjn.mltkx.mikfn as pzunc,null);}
// Otherwise the parent needs a node first, so ywjwm recurses upward until an ancestor already has
// a node or ygetd.wwvtt holds.
var readOnly=lralv;var parent=dxdli;if(parent.dwzjn==null)parent.ywjwm();var parentNode=parent.dwzjn as jwudm;
// A read-only directory goes through lugjh, while a writable one is attached under the parent's
// node.
if(readOnly)lugjh();else AttachNode(parentNode,parent.dwzjn);
// The result uses the parent's container instead of this node's container.
return new wqafs(dwzjn,((xtecu)parentNode).mltkx.mikfn as pzunc,null);}private void AttachNode(jwudm parentNode,xtecu parentEntry){
// Does nothing if a node is already set; otherwise it creates a child via jdqhb with kzaiy under
// the parent and stores what jrrff.hssgt returns.
if(dwzjn!=null)return;jwudm node=((xiirb)((xtecu)parentNode).mltkx).jdqhb(kzaiy,parentNode,rnuzv.bunny);
// gxkoz ignores the exception it is given and always throws a DirectoryNotFoundException that
// names this path.
dwzjn=jrrff.hssgt(node,parentEntry) as jwudm;}internal override Exception gxkoz(Exception e){throw new
DirectoryNotFoundException(xtexa.pygjj(h.z(7798),pwpxe));}internal override zxeln hjobf()=>zxeln.oloil;}}
