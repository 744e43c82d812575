namespace qkgxu;internal enum CoverageLevel{None,Partial,Full}
