/*
 * Disposable contract over T0: tmfrb and edtpq accept an item, nzuee returns one asynchronously
 * with cancellation, and wkbvf returns an array.
 */
namespace tvxml
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	
	internal interface jluzt<T0> : IDisposable
	{
		void tmfrb(T0 kzvla);
		Task edtpq(T0 nwpdz);
		Task<T0> nzuee(CancellationToken phcuz);
		T0[] wkbvf();
	}
}
