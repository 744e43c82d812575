namespace qkgxu;internal interface IItemHandler{void Handle(ewfib item);}
