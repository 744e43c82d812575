using System;using System.Collections.Generic;using System.Linq;namespace qkgxu;[Flags]public enum vtwnm{yjfhp=1<<0,wbvxp=1<<1,ryyko=1<<4,kamtg=1<<11,eqccz=1<<16}
