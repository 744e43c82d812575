namespace qkgxu;internal enum RunState{Idle,Running,Stopped}
