/*
 * Contract over TaskCompletionSource<T0> with four cases (a result, many exceptions, one
 * exception, the source alone), each as a bool-returning call and a void call, like the Try and
 * plain setters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace egurq;

internal interface mmsps<T0>
{
	bool ochvs(T0 result, TaskCompletionSource<T0> completion);

	void lhvda(T0 result, TaskCompletionSource<T0> completion);

	bool eskxp(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> completion);

	bool iwdbj(Exception exception, TaskCompletionSource<T0> completion);

	void wxiqr(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> completion);

	void btpis(Exception exception, TaskCompletionSource<T0> completion);

	bool hbcij(TaskCompletionSource<T0> completion);

	void casrw(TaskCompletionSource<T0> completion);
}
