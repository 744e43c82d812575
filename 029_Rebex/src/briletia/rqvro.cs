/*
 * Holds a TLS ClientHello handshake message. It is either parsed from received bytes, including
 * the older version-2 layout, or built from local settings for sending. Both constructors fill the
 * same fields, which the size properties and the serializer then read, and the serializer relies
 * on the size properties to work out padding. Extensions other than the server name are kept as
 * one raw block, and single extensions are read through the inherited rtdlo lookup. jdvhe checks a
 * server's reply against the versions and cipher suites offered here.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace briletia{internal class rxucm:iggdd{int clientVersion;byte[]clientRandom;byte[]sessionId;byte[]cipherSuites;byte[]compressionMethods;byte[]serverNameBytes;bool?renegotiationInfo;readonly int minHelloSize;
/// <summary>
/// When a minimum size is set and the message falls short, it grows by at least 4 bytes, because
/// padding is written as an extension with its own 4-byte header, and by 6 when no other extension
/// is present, because the 2-byte extensions length then comes with it. For example, a 250-byte
/// message with a minimum of 260 becomes 260, and one with a minimum of 252 becomes 254 (256 when
/// padding is the only extension).
/// </summary>
public override int jtwam{get{int size=qxttc;if(size>=minHelloSize){return size;}return System.Math.Max(minHelloSize,size+(serverNameBytes==null&&tzmpn==null?6:4));}}
/// <summary>
/// The 42 covers the fixed parts: the 4-byte handshake header, the 2-byte version, the 32-byte
/// random, and the length prefixes of the session id (1), cipher suites (2) and compression methods
/// (1). The 2-byte extensions length is counted only when a name or raw extensions exist, and a
/// server name adds 9 header bytes. For example, a 32-byte session id, 40 bytes of suites, one
/// compression method and no extensions give 42+32+40+1 = 115.
/// </summary>
public int qxttc{get{int n=42+sessionId.Length+cipherSuites.Length+compressionMethods.Length+(serverNameBytes==null&&tzmpn==null?0:2)+(serverNameBytes==null?0:serverNameBytes.Length+9)+(tzmpn==null?0:tzmpn.Length);return n;}}
public int uztxh{get{return clientVersion;}}
public byte[]qrbgk{get{return clientRandom;}}
public byte[]vuohc{get{return sessionId;}}
/// <summary>
/// Checks a server's reply against this hello and returns the matching suite description. A version
/// other than the one offered must be lower and enabled in allowedVersions, or a protocol_version
/// alert is raised. The chosen suite must be non-zero, must not be the renegotiation placeholder,
/// must be in the offered list and must be known to jwdwl. Versions below 771 (0x0303) refuse one
/// group of suite flags. Versions from 770 (0x0302) refuse another group and any suite whose zinbm
/// is set, so 770 faces both checks.
/// </summary>
public jwdwl jdvhe(piyxy serverHello,lkwtk allowedVersions){tathe negotiated=(tathe)serverHello.pdgny;if((int)negotiated!=uztxh){if(serverHello.pdgny>uztxh){throw new cfdgn(btfdc.fatal,thays.protocol_version,fb.fq(42623),null);}bool allowed=false;switch(negotiated){case tathe.wxihk:allowed=(allowedVersions&lkwtk.oudwt)!=0;break;case tathe.eppxz:allowed=(allowedVersions&lkwtk.euijd)!=0;break;case tathe.wzswe:allowed=(allowedVersions&lkwtk.pbmci)!=0;break;case tathe.eepuf:allowed=(allowedVersions&lkwtk.xcifo)!=0;break;default:throw new cfdgn(btfdc.fatal,thays.protocol_version,fb.fq(42524),null);}if(!allowed){throw new cfdgn(btfdc.fatal,thays.protocol_version,fb.fq(42673),null);}}Rebex.Net.TlsCipherSuiteId suite=(Rebex.Net.TlsCipherSuiteId)serverHello.rpxva;if(suite==Rebex.Net.TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV||suite==default(Rebex.Net.TlsCipherSuiteId)){throw new cfdgn(thays.handshake_failure,fb.fq(42856));}if(!kmibr(suite)){throw new cfdgn(thays.handshake_failure,fb.fq(42818));}fvzbg flags=jwdwl.vnivg(suite);if(flags==default(fvzbg)){throw new cfdgn(thays.handshake_failure,fb.fq(42856));}jwdwl l=jwdwl.szhmb(suite,(int)negotiated);if(l==null){throw new cfdgn(thays.handshake_failure,fb.fq(42856));}if((int)negotiated<771&&(flags&(fvzbg.mtduq|fvzbg.sbghe|fvzbg.faqoq|fvzbg.wdrez|fvzbg.ozdlm|fvzbg.tcbgo|fvzbg.bohjh|fvzbg.hvxdm|fvzbg.rlorm|fvzbg.vlecr|fvzbg.pqgxo|fvzbg.nhtlw|fvzbg.iufvf|fvzbg.nbeci|fvzbg.wouct|fvzbg.uxhpt|fvzbg.txrgc|fvzbg.pwbcp|fvzbg.dangf|fvzbg.xczbq|fvzbg.trtuu|fvzbg.dnkkh|fvzbg.ixgci))!=0){throw new cfdgn(thays.handshake_failure,fb.fq(42818));}if((int)negotiated>=770&&((flags&(fvzbg.crvia|fvzbg.kyhcc|fvzbg.kvhgf|fvzbg.okohy|fvzbg.daabb|fvzbg.pcqir|fvzbg.nkypv|fvzbg.pnfpf|fvzbg.nzpay|fvzbg.zacuc|fvzbg.lapgm|fvzbg.jrrjj|fvzbg.mifab|fvzbg.rohui))!=0||l.zinbm)){throw new cfdgn(thays.handshake_failure,fb.fq(42818));}return l;}
/// <summary>
/// Returns the first group in the client's list, in the client's order, that parameters accepts for
/// the negotiated version. default(rjzoy) means none matched or the list was malformed.
/// </summary>
public rjzoy zzjva(ivqfr parameters,tathe negotiatedVersion){return ScanSupportedGroups<rjzoy>(delegate(rjzoy m){if(!parameters.qvrkt(m,negotiatedVersion)){return default(rjzoy);}return m;},default(rjzoy));}
/// <summary>
/// True once any listed entry equals group; false also covers a missing or malformed list.
/// </summary>
public bool gmoxz(rjzoy group){return ScanSupportedGroups<bool>((rjzoy m)=>m==group,false);}
/// <summary>
/// The extension body starts with a 2-byte big-endian list length followed by 2-byte entries. An
/// odd length, or one running past the data, yields none rather than an error. For 00 04 00 17 00
/// 18, end is 6 and the entries are 0x0017 and 0x0018. The first check result that differs from
/// none ends the scan.
/// </summary>
private T ScanSupportedGroups<T>(Func<rjzoy,T>check,T none){ekhih<byte>extension=rtdlo(kfyny.zaton,false);byte[]data=extension.qftqv();if(data.Length<2){return none;}int end=2+(data[0]*256+data[1]);if((end&1)!=0||end>data.Length){return none;}for(int i=2;i<end;i+=2){rjzoy m=(rjzoy)(data[i]*256+data[i+1]);T result=check(m);if(!none.Equals(result)){return result;}}return none;}
public bool kmibr(Rebex.Net.TlsCipherSuiteId suite){return ScanCipherSuites((Rebex.Net.TlsCipherSuiteId m)=>m==suite);}
/// <summary>
/// The callback always returns false, so every offered suite is collected in wire order.
/// </summary>
public ekhih<ushort>bhqnb(){var ids=new List<ushort>();ScanCipherSuites(delegate(Rebex.Net.TlsCipherSuiteId m){ids.Add((ushort)m);return false;});return ebgyg.dymrp<ushort>(ids.ToArray());}
/// <summary>
/// Suites are 2-byte big-endian ids, so the bytes 00 2F give 47. The scan stops at the first id for
/// which check returns true.
/// </summary>
private bool ScanCipherSuites(Func<Rebex.Net.TlsCipherSuiteId,bool>check){for(int o=0;o<cipherSuites.Length;o+=2){int n=(cipherSuites[o]<<8)+cipherSuites[o+1];Rebex.Net.TlsCipherSuiteId m=(Rebex.Net.TlsCipherSuiteId)n;if(check(m)){return true;}}return false;}
/// <summary>
/// When the extension lookup is not mtkwa, its body is returned as is. Otherwise the answer depends
/// on whether the 0x00FF placeholder suite was offered. That is worked out once and cached in
/// renegotiationInfo: a yes gives a one-byte array holding zero, and a no gives null.
/// </summary>
public byte[]unwkq(){ekhih<byte>extension=rtdlo(kfyny.imyud,false);if(!extension.mtkwa){return extension.qftqv();}if(!renegotiationInfo.HasValue){renegotiationInfo=kmibr(Rebex.Net.TlsCipherSuiteId.EMPTY_RENEGOTIATION_INFO_SCSV);}if(renegotiationInfo.Value){return new byte[1];}return null;}
/// <summary>
/// True only when the extension body is exactly the two bytes 00 00; any other length or content
/// gives false.
/// </summary>
public bool rcpuz(){ekhih<byte>extension=rtdlo(kfyny.xqcfq,true);if(extension.phksg==2&&extension[0]==0){return extension[1]==0;}return false;}
/// <summary>
/// Padding must be found before the base header is written, because it comes from the size
/// properties, less the extensions length prefix when padding alone needs one. That prefix is
/// written whenever a name, extensions or padding is present.
/// </summary>
public override void iafxr(byte[]buffer,int offset){int padding=jtwam-qxttc;if(padding>0&&serverNameBytes==null&&tzmpn==null){padding-=2;}base.iafxr(buffer,offset);buffer[offset+4]=(byte)((clientVersion>>8)&255);buffer[offset+5]=(byte)(clientVersion&255);offset+=6;clientRandom.CopyTo(buffer,offset);offset+=clientRandom.Length;buffer[offset]=(byte)sessionId.Length;sessionId.CopyTo(buffer,offset+1);offset+=1+sessionId.Length;buffer[offset]=(byte)(cipherSuites.Length>>8);buffer[offset+1]=(byte)(cipherSuites.Length&255);cipherSuites.CopyTo(buffer,offset+2);offset+=2+cipherSuites.Length;buffer[offset]=(byte)compressionMethods.Length;compressionMethods.CopyTo(buffer,offset+1);offset+=1+compressionMethods.Length;if(serverNameBytes!=null||tzmpn!=null||padding>0){int n=(serverNameBytes==null?0:serverNameBytes.Length+9)+(tzmpn==null?0:tzmpn.Length)+padding;buffer[offset]=(byte)(n>>8);buffer[offset+1]=(byte)(n&255);offset+=2;}if(serverNameBytes!=null){int x=serverNameBytes.Length;buffer[offset]=0;buffer[offset+1]=0;buffer[offset+2]=(byte)((x+5)>>8);buffer[offset+3]=(byte)((x+5)&255);buffer[offset+4]=(byte)((x+3)>>8);buffer[offset+5]=(byte)((x+3)&255);buffer[offset+6]=0;buffer[offset+7]=(byte)(x>>8);buffer[offset+8]=(byte)(x&255);serverNameBytes.CopyTo(buffer,offset+9);offset+=9+serverNameBytes.Length;}if(tzmpn!=null){tzmpn.CopyTo(buffer,offset);offset+=tzmpn.Length;}if(padding>0){using(eduit writer=hjglb.bcdhd.lreke(ebgyg.ijgvc<byte>(buffer,offset))){vfnct.dpvqb(writer,padding);}}}
/// <summary>
/// Reads the version-2 compatible layout: a type byte, a 2-byte version, then 2-byte lengths of
/// cipher specs, session id and challenge, followed by those fields. Specs are 3 bytes each, and
/// only those whose first byte is zero are kept, as their last two bytes, so the list matches the
/// regular 2-byte suite format. The challenge is right-aligned in the 32-byte random, so 16 bytes
/// land at positions 16 to 31, and a challenge over 32 bytes keeps its last 32. The compression
/// list is left empty.
/// </summary>
private void ParseVersion2Hello(byte[]buffer,int offset,int length){if(length<9||offset+length>buffer.Length){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}clientVersion=(buffer[offset+1]<<8)+buffer[offset+2];int cipherSpecLength=(buffer[offset+3]<<8)+buffer[offset+4];int sessionIdLength=(buffer[offset+5]<<8)+buffer[offset+6];int challengeLength=(buffer[offset+7]<<8)+buffer[offset+8];if(cipherSpecLength%3!=0||9+cipherSpecLength+sessionIdLength+challengeLength>length){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}MemoryStream suites=new MemoryStream();int pos=offset+9;for(int i=0;i<cipherSpecLength;i+=3){if(buffer[pos]==0){suites.WriteByte(buffer[pos+1]);suites.WriteByte(buffer[pos+2]);}pos+=3;}cipherSuites=suites.ToArray();sessionId=new byte[sessionIdLength];System.Array.Copy(buffer,pos,sessionId,0,sessionIdLength);pos+=sessionIdLength;clientRandom=new byte[32];if(challengeLength>0){if(challengeLength<=32){System.Array.Copy(buffer,pos,clientRandom,32-challengeLength,challengeLength);}else{System.Array.Copy(buffer,pos+challengeLength-32,clientRandom,0,32);}}pos+=challengeLength;compressionMethods=new byte[0];}
/// <summary>
/// A second byte of 2 or more selects the version-2 layout. In the regular layout that byte is the
/// top byte of the 24-bit body length, so it stays below 2 for bodies under 131072 bytes. The
/// regular path reads the version at 4, the random at 6 and the session id length at 38, which may
/// not exceed 32. Lengths are checked against idx, the message end, before copying. Extensions are
/// read only when at least 2 bytes remain, and they are stored without their outer length prefix,
/// which qxttc adds back.
/// </summary>
public rxucm(byte[]buffer,int offset,int length):base(plpsh.client_hello){if(buffer[offset+1]>=2){ParseVersion2Hello(buffer,offset,length);}else{if(length<37){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}if(buffer[38+offset]<0||buffer[38+offset]>32||length-buffer[38+offset]-42<0){throw new cfdgn(thays.decode_error,fb.fq(42756));}int idx=offset+length;clientVersion=(buffer[offset+4]<<8)+buffer[offset+5];clientRandom=new byte[32];System.Array.Copy(buffer,offset+6,clientRandom,0,32);offset+=38;int n=buffer[offset];sessionId=new byte[n];offset++;if(n>0){System.Array.Copy(buffer,offset,sessionId,0,n);offset+=n;}n=(buffer[offset]<<8)+buffer[offset+1];if(idx<offset+2+n+1){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}cipherSuites=new byte[n];offset+=2;if(n>0){System.Array.Copy(buffer,offset,cipherSuites,0,n);offset+=n;}n=buffer[offset];if(idx<offset+1+n){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}compressionMethods=new byte[n];offset++;if(n>0){System.Array.Copy(buffer,offset,compressionMethods,0,n);offset+=n;}if(idx>=offset+2){n=(buffer[offset]<<8)+buffer[offset+1];offset+=2;if(idx<offset+n){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42768)));}tzmpn=new byte[n];System.Array.Copy(buffer,offset,tzmpn,0,n);offset+=n;}}}
/// <summary>
/// Builds a hello for sending. minHelloSize applies only to tathe.eepuf; the -1 used elsewhere
/// disables padding, because any size passes the jtwam check. The first 4 bytes of the random hold
/// UTC seconds since 1970, big-endian, and bfnni.zgiys fills the other 28. The offered suites are
/// those that both allowedSuites and the parameters allow. From 769 (0x0301), 0x00FF is appended
/// when requested and renegotiationInfo is set, so unwkq needs no scan. A single zero compression
/// byte is sent. Below 769 no name or extensions are kept, and empty ones stay null, so no
/// extensions block is written.
/// </summary>
public rxucm(tathe protocolVersion,fvzbg allowedSuites,bool announceRenegotiationIndication,ivqfr parameters,byte[]sessionID,string serverName,byte[]extensions,int minRequiredClientHelloSize=-1):base(plpsh.client_hello){minHelloSize=protocolVersion==tathe.eepuf?minRequiredClientHelloSize:-1;clientVersion=(int)protocolVersion;System.TimeSpan r=System.DateTime.Now.ToUniversalTime()-new System.DateTime(1970,1,1);long j=(long)r.TotalSeconds;clientRandom=new byte[32];clientRandom[0]=(byte)((j>>24)&0xff);clientRandom[1]=(byte)((j>>16)&0xff);clientRandom[2]=(byte)((j>>8)&0xff);clientRandom[3]=(byte)(j&0xff);bfnni.zgiys(clientRandom,4,28);if(sessionID==null){sessionId=new byte[0];}else{sessionId=sessionID;}ICollection<fvzbg>m=parameters.ftcok();ICollection<fvzbg>iv=jwdwl.mfdua(allowedSuites,m);using(var s=new MemoryStream()){foreach(var ji in iv){int t=(int)jwdwl.prtsx(ji);s.WriteByte((byte)(t>>8));s.WriteByte((byte)(t&0xff));}if(announceRenegotiationIndication&&(int)protocolVersion>=769){int t=0xff;s.WriteByte((byte)(t>>8));s.WriteByte((byte)(t&0xff));renegotiationInfo=true;}cipherSuites=s.ToArray();}compressionMethods=new byte[1];if((int)protocolVersion>=769){if(!string.IsNullOrEmpty(serverName)){serverNameBytes=ucfsu.dirym.GetBytes(serverName);}if(!(extensions==null||extensions.Length==0)){tzmpn=extensions;}}}
/// <summary>
/// Decodes the extension through hbidj.ckqna, and a missing one gives the zutdb value. A parsed
/// result lacking fhyfr or with hioff set raises illegal_parameter, and a Tls13Exception from
/// parsing becomes a decode_error.
/// </summary>
public aqyoe<string>anqtg(){ekhih<byte>extension=rtdlo(kfyny.fljij,true);if(extension.mtkwa){return(aqyoe<string>)ekhih<string>.zutdb;}try{bjqeb o=hbidj.ckqna(gkhji.swnag,extension,ccgmz.mzjty).xxwrd<bjqeb>();if(!o.fhyfr){throw new cfdgn(thays.illegal_parameter,abihk.ncyee(fb.fq(42980)));}aqyoe<string>n=o.kppoh;if(n.hioff){throw new cfdgn(thays.illegal_parameter,abihk.ncyee(fb.fq(42980)));}return n;}catch(Rebex.Net.Tls13.Tls13Exception){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(42914)));}}
/// <summary>
/// Follows the same pattern for another extension: a missing one gives null, and kkahe() or a false
/// zkvjt raises illegal_parameter. Otherwise the first entry of ndlml is returned as a string.
/// </summary>
public string qawcx(){ekhih<byte>extension=rtdlo(kfyny.abusp,true);if(extension.mtkwa){return null;}try{ybdgw o=hbidj.ckqna(gkhji.wgrgr,extension,ccgmz.mzjty).xxwrd<ybdgw>();if(o.kkahe()||!o.zkvjt){throw new cfdgn(thays.illegal_parameter,abihk.ncyee(fb.fq(43108)));}aqyoe<ealzp>i=o.ndlml;return(string)i[0];}catch(Rebex.Net.Tls13.Tls13Exception){throw new cfdgn(thays.decode_error,abihk.qarlp(fb.fq(42789),fb.fq(43083)));}}}}
