/*
 * Defines the common shape of a Poly1305 keyed hash. The public entry points Process,
 * ProcessBlock, ProcessChunk, ComputeTag and Initialize each forward to an abstract Core method,
 * so a subclass supplies key setup, block and chunk absorption and tag output. Both Create
 * overloads return Poly1305Managed. The constants fix a 32-byte key, 16-byte tags and blocks, and
 * the prime modulus held as 64-bit words. Dispose sets a flag that is checked only in debug
 * builds.
 */
using
System;using
System.Diagnostics;using
System.Security.Cryptography;using
Rebex.Security.Cryptography;using
System.Runtime.CompilerServices;namespace
idwzl
{internal
abstract


class
Poly1305Base

:KeyedHashAlgorithm
,
IHashTransform,



IDisposable
{
public
const
int
KeySize=32;
public
const
int
TagSize
=16;
public
const
int
BlockSize=16;
public
const
int
BlockMask
=15;
public
const
int
HalfKeySize=16;
public
const
int
LimbCount
=2;
/// <summary>
/// Read as 64-bit words from low to high, Prime0 + Prime1·2^64 + Prime2·2^128 = (2^64-5) +
/// (2^64-1)·2^64 + 3·2^128 = 2^130 - 5.
/// </summary>
public
const
ulong
Prime0=0xfffffffffffffffb;
public
const
ulong
Prime1
=0xffffffffffffffff;
public
const
ulong
Prime2=0x3;
/// <summary>
/// These masks have the bit pattern of Poly1305's clamping of r. They clear the top four bits of
/// each 32-bit word, and the low two bits of words 1 to 3.
/// </summary>
public
const
ulong
ClampMask0
=0x0ffffffc0fffffff;
public
const
ulong
ClampMask1=0x0ffffffc0ffffffc;
public
const
string
KeyLengthMessage
="Key must have 32 bytes";
private
bool
disposed;
protected
Poly1305Base(){disposed
=false;}
public
abstract
bool
IsHashReady
{get;

}
public
abstract
byte[]
GetHash(
);
public
abstract
void

Reset(
);
protected
abstract
void
InitializeCore(
Rebex.ArrayView<byte>key)
;
protected
abstract
void
ProcessBlockCore(
ulong
low,ulong
high);
protected
abstract
void
ProcessChunkCore
(byte[]buffer,int
offset,int
count,bool
isLast
)
;
protected
abstract
void
ComputeTagCore(Rebex.ArrayView<byte>
output)
;
public
void
Process
(byte[]buffer,int
offset,int
count){ProcessChunk
(buffer
,offset,count,false);
}
public
void
ProcessBlock
(ulong
low,ulong
high)
{ProcessBlockCore
(low
,high);
}
/// <summary>
/// Process calls this with isLast false. The range goes to wjmaq.kvnna.qgwci before the subclass
/// sees it.
/// </summary>
public
void
ProcessChunk
(byte[]buffer,int
offset,int
count,bool
isLast)
{wjmaq.kvnna.qgwci(buffer,offset,count
);ProcessChunkCore(buffer,offset,

count,isLast);}public
virtual
void
ComputeTag(Rebex.ArrayView<byte>output)
{
ComputeTagCore(output)
;
}
public
void
Initialize
(Rebex.ArrayView<byte>
key)
{InitializeCore
(key
);}
public
override
int

InputBlockSize{get{return


16;
}
}
public
static
Poly1305Base
Create(Rebex.ArrayView<byte>
key){
return
new
Poly1305Managed
(key
);
}
public
static
Poly1305Base
Create
(){return
new
Poly1305Managed
()
;}
protected
override
void
Dispose(bool
disposing)
{disposed=true
;base.Dispose
(disposing);
}
/// <summary>
/// The Conditional attribute removes calls to this method from non-DEBUG builds, so use after
/// Dispose is not caught there.
/// </summary>
[Conditional("DEBUG")]
protected
void
CheckDisposed()
{
if
(disposed)
{

throw
new
ObjectDisposedException("Poly1305Base");
}}}
}
