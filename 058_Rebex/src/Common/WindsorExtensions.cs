/*
 * Lets Castle Windsor use an async factory by blocking on its task, so resolution waits
 * synchronously for the created component.
 */
using Castle.MicroKernel.Registration;
using System;
using System.Threading.Tasks;

namespace Common
{
	public static class WindsorExtensions
	{
		public static ComponentRegistration<T> UsingAsyncFactoryMethod<T, TImpl>(this ComponentRegistration<T> registration, Func<Task<TImpl>> factory)
			where T : class
			where TImpl : T
		{
			return registration.UsingFactoryMethod<T>(() => factory().GetAwaiter().GetResult());
		}
	}
}
