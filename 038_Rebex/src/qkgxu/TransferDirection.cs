namespace qkgxu;internal enum TransferDirection{Unknown=-1,Inbound=1,Outbound=2,}
