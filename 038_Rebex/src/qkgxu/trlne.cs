namespace qkgxu;public enum trlne{fwshk,pngkh,ojmer}
