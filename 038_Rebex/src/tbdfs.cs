using System.Collections.Generic;namespace qkgxu;internal interface ILinkNode:dveot,IEnumerable<dveot>{dveot Target{get;}dveot ResolveTarget();kuccv GetLinkInfo();kuccv GetTargetInfo();}
