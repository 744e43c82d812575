namespace qkgxu;internal enum MessageCode:ushort{None=0,Hello=0x100,Accept=0x101,Reject=0x102,Close=0x103,Error=0x104}
