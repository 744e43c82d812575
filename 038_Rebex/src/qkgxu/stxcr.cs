namespace qkgxu;public enum stxcr{pehmm,hzyic}
