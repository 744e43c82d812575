using System;namespace qkgxu;[Flags]public enum zfnws:long{nfpvo=1<<0,izctc=1<<1,uqaui=1<<2,lyjll=1<<3}
