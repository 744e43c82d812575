using System;namespace qkgxu;internal interface INodeAttributeWriter:jutjt{dveot SetValue<T>(dveot node,string name,T value);}
