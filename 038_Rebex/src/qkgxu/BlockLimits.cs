namespace qkgxu;internal static class BlockLimits{internal const int MaxBlocks=15;internal const int BlockCount=16;}
