/*
 * Lets a Castle Windsor registration use an async factory by blocking on the task each time the
 * container calls the factory, so the task's exception is thrown during resolution.
 */
using System;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;

namespace przdo
{
    public static class ComponentRegistrationExtensions
    {
        public static ComponentRegistration<T> UsingAsyncFactoryMethod<T, TImpl>(this ComponentRegistration<T> registration, Func<Task<TImpl>> factory)
            where T : class
            where TImpl : T
        {
            return registration.UsingFactoryMethod<T>(() => factory().GetAwaiter().GetResult());
        }
    }
}
