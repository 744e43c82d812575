namespace qkgxu;[System.Flags]public enum zxylv{tzhjd=0b01,wqifn=0b10,fqqaz=tzhjd|wqifn}
