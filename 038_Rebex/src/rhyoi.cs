/*
 * Derives key bytes by chained hashing. Each new block hashes the previous block, then the
 * password, then the salt, and rehashes the result iterations times in all. GetBytes serves bytes
 * left over from the last block before it computes new ones. Setting Salt or IterationCount, or
 * calling Reset, restarts the chain from its first block.
 */
using
System;using
System.Security.Cryptography;using
Rebex.Security.Cryptography;using
Rebex;namespace
idwzl
{internal
class
BytesToKeyDeriveBytes:



DeriveBytes,IDisposable
{
private
IHashTransform
hashTransform;
private
int
hashSize;
private
byte[]
password;
private
int
iterations;
private
byte[]
salt;
private
byte[]
previousBlock;
private
int
bufferOffset;private
int
bufferLength;
private
byte[]
buffer;
internal
BytesToKeyDeriveBytes(
HashingAlgorithmId
hashAlgorithm,flvou
passwordData,
byte[]
saltData,int
iterationCount){
if(passwordData.iztuq
)
{throw
new
ArgumentNullException
("password");}

hashTransform=new
HashingAlgorithm
(
hashAlgorithm).CreateTransform();
// HashSize is in bits, so for a 128-bit hash, blocks are 16 bytes. This must be set before the
// Salt and IterationCount setters run, because their ResetState call sizes buffer from hashSize.
hashSize=hashTransform.HashSize/8
;password
=passwordData.zzxjb
(
EncodingTools
.UTF8);
Salt=saltData;
IterationCount=iterationCount;ResetState
();
}
private
byte[]
ComputeNextBlock
(){

// On the first call previousBlock is empty, so with one iteration the block is just H(password ||
// salt).
byte[]
input=new
byte[previousBlock.Length+password.Length+
salt.Length];previousBlock.CopyTo(input,0
);password
.CopyTo
(input,previousBlock
.Length
);salt.CopyTo(input,

previousBlock.Length+password
.Length);
previousBlock=input;
for
(int
i=0;i
<
iterations;

i++){hashTransform
.Process
(previousBlock,0,
previousBlock.Length
);previousBlock=hashTransform.GetHash();hashTransform
.Reset();}
return
previousBlock
;
}private
void
ResetState(){if(
buffer!=null
)
{
// Old derived bytes are zeroed before the arrays are replaced.
Array.Clear
(buffer,0,buffer.Length)
;}
buffer=new
byte[hashSize];

if(previousBlock
!=null){
Array.Clear(previousBlock,0,previousBlock.Length);
}previousBlock=new
byte[0];
bufferOffset=0;
bufferLength=0;}

public
override
void
Reset
()
{ResetState();}
public
override
byte[]
GetBytes(int
cb)
{
if(cb<=0){
throw
new
ArgumentOutOfRangeException("cb");}byte[]
result=new
byte[cb];int
available=bufferLength-bufferOffset;int
written=0;if(available>0)
{if(cb
<available){
Array.Copy(buffer,bufferOffset,

result,0,cb);bufferOffset
+=cb;return
result;}
Array.Copy(buffer,bufferOffset,
result,
0,available);written
+=
available
;bufferOffset=0
;bufferLength=0
;}while(written<
cb){byte[]block=ComputeNextBlock();available=cb-written
;if(available<=hashSize){Array
.Copy(block,
0,result,

written
,available
)
;

written
+=
available
;
// Here bufferOffset and bufferLength are both zero. Example with 16-byte blocks and cb=20: the
// first block fills bytes 0 to 15, 4 bytes come from the second block, and its other 12 bytes are
// kept, so a following GetBytes(5) reads them from the buffer.
Array.Copy(block,available,buffer,bufferOffset,hashSize-available
)
;
bufferLength+=hashSize-available;
return
result
;}Array.Copy(block,0,
result,written,hashSize);written+=hashSize;
}return
result
;
}public
int
IterationCount{get
{
return
iterations;}
set{if(value<=0){
throw
new
ArgumentOutOfRangeException("value");
}
iterations
=value;

ResetState();
}}public
byte[]
Salt{get{return
(byte[]
)salt.Clone();}
// The salt must be at least 8 bytes long. It is cloned on the way in and on the way out, so
// callers cannot change it in place.
set{if(value==null){throw
new
ArgumentNullException
("value");

}if(value.Length<8){throw
new
ArgumentException("Not enough data.","value");
}salt=(byte[]
)value.Clone();ResetState();
}}
private
void
DisposeTransform()
{
if(hashTransform!=null)
{
hashTransform.Dispose();hashTransform=null;
}}protected
override
void
Dispose(bool
disposing){
if(disposing
)
{DisposeTransform();
}}}
}
