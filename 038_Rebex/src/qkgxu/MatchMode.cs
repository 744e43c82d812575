namespace qkgxu;internal enum MatchMode{Default,Strict,Relaxed,}
