namespace qkgxu;public enum qpqfl{vzshu,hppir,}
