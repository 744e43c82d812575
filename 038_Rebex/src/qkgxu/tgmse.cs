namespace qkgxu;public enum tgmse{ujayn,qktup,qteyj,mcqfc,ooxid,cojmd}
