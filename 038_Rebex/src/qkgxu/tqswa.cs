namespace qkgxu;public enum tqswa{zdaaz,grkke,dhhiv,pjubp}
