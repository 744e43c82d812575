namespace qkgxu;public enum xllmt{wpors=1,ixxot,lznvc}
