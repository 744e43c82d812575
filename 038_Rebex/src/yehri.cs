/*
 * Converts ECDSA keys between PrivateKeyInfo and hhquf blobs. bqexc calls sehti, reads the public
 * key and then the private key, and takes the curve OID from the algorithm name via nvmaz.mkvbz.
 * upfpu writes the curve name and the public key to both blobs; the public blob starts with the
 * algorithm name, and only the private blob adds a value taken from ycpuo.
 */
using
System;using
System.Security.Cryptography;using
Rebex;using
Rebex.Security.Cryptography;using
Rebex.Security.Cryptography.Pkcs;
using
Rebex.Security.Certificates;

namespace
idwzl
{internal
class
EcdsaSshKeyFormat:ezqdn
{public
PrivateKeyInfo
bqexc(
hhquf
reader,string
algorithm)
{

// The public key has to be read before the private key, because that is the order the blob holds
// them.
reader.sehti
();var
publicKey=reader.wziyd();
var
privateKey=reader.wziyd
();var
curveOid=nvmaz.mkvbz(algorithm);var
ecKey=new
ycpuo
(privateKey,publicKey,curveOid
);return
new
PrivateKeyInfo(ecKey,

AsymmetricKeyAlgorithmId.ECDsa);
}public
KeyBlobPair upfpu(PrivateKeyInfo
key,string
algorithm){

var
publicKey
=key.uoifn
();

var
privateWriter=new
hhquf
();var
curveName=nvmaz
.cbokl
(key.KeyAlgorithm);privateWriter.lpcqv(curveName);
privateWriter.xvpil(publicKey);var
privateKeyData=key
.mosuh
();
// The private key data is loaded into a new ycpuo through trfxe.vfgdb. The value written next
// comes from that object, not from the raw data.
var
ecKey
=new
ycpuo
();trfxe
.vfgdb(ecKey,privateKeyData
);
privateWriter.nrkrw
(ecKey.byscr
.fqijq);var
publicWriter
=new
hhquf
();
publicWriter.lpcqv(algorithm);publicWriter
.lpcqv
(curveName);
publicWriter.xvpil
(publicKey
);return
new
KeyBlobPair(publicWriter
.dwtxh
(),
privateWriter
.dwtxh
()
);}
}
}
