/*
 * Holds a public key blob and a private key blob as one returned value.
 */
namespace
idwzl
{internal
struct
KeyBlobPair
{public
byte[]
PublicBlob;
public
byte[]
PrivateBlob;public
KeyBlobPair(byte[]
publicBlob,byte[]
privateBlob){PublicBlob=publicBlob;
PrivateBlob
=privateBlob;}}}
