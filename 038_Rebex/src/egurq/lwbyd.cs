/*
 * Resolves a path under a truhk parent, with vmnzz options, into an asufh, an hfzxr or a truhk.
 */
namespace egurq;

internal interface lwbyd
{
	asufh hnciy(string path, truhk parent, vmnzz options);

	hfzxr amulh(string path, truhk parent, vmnzz options);

	truhk ipggr(string path, truhk parent, vmnzz options);
}
