namespace qkgxu;internal enum FormatVersion{First=1,Second}
