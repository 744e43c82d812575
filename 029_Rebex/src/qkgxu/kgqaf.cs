/*
 * Public contract that turns a quyky request plus an fzusy array into a vswqi.
 */
namespace qkgxu;

public interface kgqaf
{
	vswqi rrlqp(quyky request, fzusy[] items);
}
