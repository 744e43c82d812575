/*
 * Converts RSA keys between PrivateKeyInfo and length-prefixed blobs read and written by hhquf.
 * bqexc reads modulus, public exponent, D, InverseQ, P and Q in that order. upfpu writes the
 * private blob in the same order, and a separate public blob that starts with the algorithm name
 * and holds only exponent and modulus.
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
RsaSshKeyFormat:ezqdn
{public
PrivateKeyInfo
bqexc(
hhquf
reader,string
algorithm)
{return
new
PrivateKeyInfo(new
RSAParameters
{Modulus=reader.qmvyd(),Exponent=reader.qmvyd(),

D=reader.qmvyd(),InverseQ=reader.qmvyd(),P=reader.qmvyd(),
Q=reader.qmvyd()
});}

public
KeyBlobPair
upfpu(PrivateKeyInfo
key,string
algorithm){

RSAParameters
pars
=key.GetRSAParameters
();var
privateWriter=new
hhquf();
// This write order has to match the read order in bqexc, or a written blob would load with its
// fields swapped.
privateWriter.nrkrw
(pars.Modulus
);
privateWriter.nrkrw(pars.Exponent);
privateWriter.nrkrw(pars.D
);privateWriter
.nrkrw
(pars.InverseQ
);
privateWriter.nrkrw(pars.P
);privateWriter
.nrkrw
(pars.Q
);var
publicWriter
=new
hhquf
();

// The public blob puts the exponent before the modulus, the reverse of the private blob.
publicWriter.lpcqv(algorithm);
publicWriter.nrkrw
(pars.Exponent);publicWriter.nrkrw(pars.Modulus);
return
new
KeyBlobPair
(publicWriter.dwtxh
(),
privateWriter.dwtxh
()
);}
}
}
