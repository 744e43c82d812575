namespace qkgxu;internal enum CompressionFormat{Deflate=1,Zlib,GZip}
