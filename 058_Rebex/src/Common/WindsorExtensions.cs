using Castle.MicroKernel.Registration;
using System;
using System.Threading.Tasks;

namespace Common
{
	public static class WindsorExtensions
	{
		public static ComponentRegistration<T> UsingAsyncFactoryMethod<T, TImpl>(this ComponentRegistration<T> p0, Func<Task<TImpl>> p1)
			where T : class
			where TImpl : T
		{
			// Blocks the resolving thread until the task completes; a faulted task rethrows its
			// original exception rather than an AggregateException.
			return p0.UsingFactoryMethod<T>(() => p1().GetAwaiter().GetResult());
		}
	}
}
