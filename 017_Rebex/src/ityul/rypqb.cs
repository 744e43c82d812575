namespace ityul{internal static class ProductInfo{public static pauak Create(){return new pauak((ytfpb)8192,"Telnet",9820,"8.0.9820",".NET Framework 3.5 SP1",(phszl)1);}}}
