using System;namespace qkgxu;public interface qjodn:IDisposable{int HashSize{get;}void hmawk(byte[]buffer,int offset,int count);byte[]dtbci();void tvdle();}
