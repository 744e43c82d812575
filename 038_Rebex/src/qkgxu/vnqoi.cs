namespace qkgxu;public enum vnqoi{mpitw,klqsk,mwdop,lkqem=4}
