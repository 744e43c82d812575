using System.Collections.Generic;namespace qkgxu;internal interface ISignatureProvider{byte[]Sign(byte[]data,skkxy algorithm);bool Verify(byte[]data,byte[]signature,skkxy algorithm);}
