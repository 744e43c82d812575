using Rebex.Security.Cryptography;namespace qkgxu;internal interface IDataProtector{bool IsSupported(yyqvk key);byte[]Protect(byte[]data,yyqvk key);byte[]Unprotect(byte[]data,yyqvk key);}
