namespace qkgxu;public enum xfzml{rxtbb=1,ctnaa,baqys,jbozi,rbxvz}
