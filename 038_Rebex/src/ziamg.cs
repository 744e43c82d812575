using System.Linq;namespace qkgxu;internal interface IKeyParser{xqsht Parse(byte[]data);}
