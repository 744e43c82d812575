/*
 * Same shape as ckljc but over vtmvg<T0>: size-based pairs of item-returning and item-taking
 * calls.
 */
namespace egurq;

internal interface rwsof<T0>
{
	vtmvg<T0> lkgoq(int size);

	void lknjt(vtmvg<T0> item);

	T0[] davli(int size);

	void nfvix(T0[] array);
}
