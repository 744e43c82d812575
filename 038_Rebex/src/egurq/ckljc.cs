/*
 * Two size-based pairs, each an item-returning call and an item-taking call, one over oeyfd<T0>
 * and one over plain T0 arrays.
 */
namespace egurq;

internal interface ckljc<T0>
{
	oeyfd<T0> bdzhq(int size);

	void oafmz(oeyfd<T0> item);

	T0[] jjiez(int size);

	void upsba(T0[] array);
}
