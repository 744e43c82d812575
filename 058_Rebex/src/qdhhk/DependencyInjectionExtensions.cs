/*
 * Lets a Castle Windsor registration use an asynchronous factory. Each time the container invokes
 * the factory, it blocks on the returned task and hands over the task's result.
 */
using System;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;
using JetBrains.Annotations;

namespace qdhhk;

[PublicAPI]
public static class DependencyInjectionExtensions
{
    [PublicAPI]
    public static ComponentRegistration<T> UsingAsyncFactoryMethod<T, TImpl>(this ComponentRegistration<T> registration, Func<Task<TImpl>> factoryMethod) where T : class where TImpl : T
    {
        return registration.UsingFactoryMethod<T>(() => factoryMethod().GetAwaiter().GetResult());
    }
}
