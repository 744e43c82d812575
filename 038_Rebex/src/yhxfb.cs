using System.Buffers.Binary;namespace qkgxu;public enum yhxfb{xqcgh=16,fmjqt=0}
