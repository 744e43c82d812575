/*
 * Returns an hrizr by yoybe id or by ptfwf kind, with a bool test for each.
 */
namespace egurq;

internal interface lmpds
{
	hrizr jqmcb(yoybe id);

	bool slvii(yoybe id);

	hrizr gpfll(ptfwf kind);

	bool guetc(ptfwf kind);
}
