namespace qkgxu;public interface szxat{vswqi vcgce(evalr request,tzdqx context);}
