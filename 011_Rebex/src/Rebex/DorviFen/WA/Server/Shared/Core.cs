/*
 * Hand-built F# async closures that turn a .NET Task into an FSharpAsync whose result goes through
 * a mapper. DelayedTaskMap is the entry point: when invoked, it awaits the task and binds it to
 * ReturnMapped. ReturnMapped applies the mapper and wraps the result in ReturnValue, which
 * completes the continuation. Each closure keeps its inputs in public fields set by its
 * constructor.
 */
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Server.Shared
{
    public static class Core
    {
        internal sealed class ReturnMapped<T0, T1> : FSharpFunc<T0, FSharpAsync<T1>>
        {
            public FSharpFunc<T0, T1> mapper;

            internal ReturnMapped(FSharpFunc<T0, T1> mapper)
            {
                this.mapper = mapper;
            }

            public override FSharpAsync<T1> Invoke(T0 value)
            {
                T1 result = mapper.Invoke(value);
                // The value is already computed, so when this async runs it succeeds at once
                // without further work.
                return AsyncPrimitives.MakeAsync<T1>(new ReturnValue<T1>(result));
            }
        }

        internal sealed class ReturnValue<T> : FSharpFunc<AsyncActivation<T>, AsyncReturn>
        {
            public T value;

            internal ReturnValue(T value)
            {
                this.value = value;
            }

            public override AsyncReturn Invoke(AsyncActivation<T> ctxt)
            {
                return AsyncActivation<T>.Success(ctxt, value);
            }
        }

        internal sealed class BindAsync<T0, T1> : FSharpFunc<AsyncActivation<T1>, AsyncReturn>
        {
            public FSharpAsync<T0> source;
            public FSharpFunc<T0, FSharpAsync<T1>> binder;

            internal BindAsync(FSharpAsync<T0> source, FSharpFunc<T0, FSharpAsync<T1>> binder)
            {
                this.source = source;
                this.binder = binder;
            }

            public override AsyncReturn Invoke(AsyncActivation<T1> ctxt)
            {
                // Bind takes the result type T1 first and the source type T0 second.
                return AsyncPrimitives.Bind<T1, T0>(ctxt, source, binder);
            }
        }

        internal sealed class DelayedTaskMap<T0, T1> : FSharpFunc<Unit, FSharpAsync<T1>>
        {
            public FSharpFunc<T0, T1> mapper;
            public Task<T0> task;

            internal DelayedTaskMap(FSharpFunc<T0, T1> mapper, Task<T0> task)
            {
                this.mapper = mapper;
                this.task = task;
            }

            public override FSharpAsync<T1> Invoke(Unit unitVar)
            {
                // The task is awaited only when this closure is invoked and the async it returns
                // is run. For example, a task yielding 3 with mapper x*2 produces an async that
                // succeeds with 6.
                FSharpAsync<T0> source = FSharpAsync.AwaitTask<T0>(task);
                FSharpFunc<T0, FSharpAsync<T1>> binder = new ReturnMapped<T0, T1>(mapper);
                return AsyncPrimitives.MakeAsync<T1>(new BindAsync<T0, T1>(source, binder));
            }
        }
    }
}
