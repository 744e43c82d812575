namespace qkgxu;internal enum SupportLevel{None,Basic,Standard,Extended,Full}
