namespace qkgxu;public enum spksw{zhzyb,pzzfz}
