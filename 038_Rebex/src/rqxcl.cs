using System;namespace qkgxu;public enum rqxcl{gsajq,wbuux,jvghw,ogpay,idfob,vatow,mvgkv,xooor,kskky,tpwpn,}
