namespace qkgxu;public enum pkypj{gmpcp,ujqky,}
