/*
 * Converts DSA keys between PrivateKeyInfo and hhquf blobs. bqexc reads P, Q, G, Y and X in that
 * order. upfpu writes the private blob in the same order, and a public blob that starts with the
 * algorithm name followed by P, Q, G and Y.
 */
using
System;using
System.Diagnostics;using
System.Security.Cryptography;using
System.Security.Cryptography.X509Certificates;using
System.IO;using
Rebex.Security.Cryptography;using
Rebex.Security.Certificates;using
Rebex.Security.Cryptography.Pkcs;namespace
idwzl
{internal
class
DsaSshKeyFormat:
ezqdn
{public
PrivateKeyInfo
bqexc(
hhquf
reader,string
algorithm)
{return
new
PrivateKeyInfo(new
DSAParameters
{P=reader.wziyd(),Q=reader.wziyd(),
G=reader.wziyd(),Y=reader.wziyd(),
X=reader.wziyd()});
}

public
KeyBlobPair
upfpu(PrivateKeyInfo
key,string
algorithm){

DSAParameters
pars=key.GetDSAParameters();var
privateWriter=new
hhquf();
privateWriter.nrkrw(pars.P);
privateWriter.nrkrw(pars.Q);privateWriter.nrkrw(pars.G);privateWriter.nrkrw(pars.Y);
privateWriter.nrkrw(pars.X);

// The public blob leaves out X, the only private value.
var
publicWriter=new
hhquf();

publicWriter.lpcqv(algorithm);publicWriter.nrkrw(pars.P);
publicWriter.nrkrw(pars.Q);publicWriter.nrkrw(pars.G);publicWriter.nrkrw(pars.Y);
return
new
KeyBlobPair(publicWriter.dwtxh(),privateWriter.dwtxh());}}}
