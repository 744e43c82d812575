/*
 * Lets Tls13Result values be chained through method calls or query syntax: each step runs only
 * when the previous result holds a value. An error skips every later delegate and passes through
 * unchanged. The returns depend on implicit conversions from Tls13Error and from a plain value to
 * Tls13Result, which the two ToTls13Result methods expose directly. DebuggerStepThrough makes the
 * debugger step over these helpers and into the delegates they call.
 */
using System;
using System.Diagnostics;

using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.Compatibility;

namespace Rebex.Net.Tls13.Utils
{
    [DebuggerStepThrough]
    internal static class Tls13ResultExtensions
    {
        public static Tls13Result<TResult> ToTls13Result<TResult>(this Tls13Error error)
        {
            return error;
        }

        public static Tls13Result<TResult> ToTls13Result<TResult>(this TResult result)
        {
            return result;
        }

        // Select

        public static Tls13Result<TRR> Select<TR, TRR>(this Tls13Result<TR> result, 
            Tls13ResultFunc2<TR, TRR> selectResultFunc)
        {
            // The error is converted into a result of type TRR, so its type changes but its
            // content stays the same.
            if (result.HasError) return result.Error;
            return selectResultFunc(result.Value);
        }

        public static Tls13Result<TRR> Select<TR, TRR>(this Tls13Result<TR> tls13Result, 
            Tls13ResultFunc2<Tls13Error, Tls13Error> selectErrorFunc, Tls13ResultFunc2<TR, TRR> selectResultFunc)
        {
            // This is the only overload that lets the error itself be replaced; values are mapped
            // as in the single-delegate form.
            if (tls13Result.HasError) return selectErrorFunc(tls13Result.Error);
            return selectResultFunc(tls13Result.Value);
        }

        // Map

        public static Tls13Result<TRR> Map<TR, TRR>(this Tls13Result<TR> tls13Result, Tls13ResultFunc2<TR, TRR> mapFunc)
        {
            return Select(tls13Result, mapFunc);
        }

        /// <summary>
        /// Extra arguments go straight to the delegate, so callers can pass a static method or a
        /// lambda that captures nothing.
        /// </summary>
        public static Tls13Result<TRR> Map<TR, TA1, TA2, TRR>(this Tls13Result<TR> tls13Result, 
            Func<TR, TA1, TA2, TRR> mapFunc, TA1 a1, TA2 a2)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return mapFunc(tls13Result.Value, a1, a2);
        }

        public static Tls13Result<TRR> Map<TR, TA1, TRR>(this Tls13Result<TR> tls13Result, 
            Func<TR, TA1, TRR> mapFunc, TA1 a1)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return mapFunc(tls13Result.Value, a1);
        }

        // Bind

        public static Tls13Result<TRR> SelectMany<TR, TRR>(this Tls13Result<TR> tls13Result, 
            Tls13ResultFunc2<TR, Tls13Result<TRR>> selector)
        {
            // Unlike Select, the delegate returns a Tls13Result of its own and so may fail; its
            // error is returned as it is, with no nesting.
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value);
        }

        public static Tls13Result<TRR> Bind<TR, TRR>(this Tls13Result<TR> tls13Result,
            Tls13ResultFunc2<TR, Tls13Result<TRR>> selector)
        {
            return SelectMany(tls13Result, selector);
        }

        public static Tls13Result<TRRR> SelectMany<TR, TRR, TRRR>(this Tls13Result<TR> tls13Result,
            Tls13ResultFunc2<TR, Tls13Result<TRR>> selector, Func<TR, TRR, TRRR> resultSelector)
        {
            // Query syntax with two from clauses compiles to this overload. For from a in r from b
            // in f(a) select g(a, b), f runs only if r holds a value and g only if f's result
            // holds one; the first error met is returned.
            if (tls13Result.HasError) return tls13Result.Error;

            Tls13Result<TRR> other = selector(tls13Result.Value);

            if (other.HasError) return other.Error;

            return resultSelector(tls13Result.Value, other.Value);
        }

        public static Tls13Result<TRR> Bind<TR, TA1, TRR>(this Tls13Result<TR> tls13Result, 
            Func<TR, TA1, Tls13Result<TRR>> selector, TA1 arg1)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value, arg1);
        }

        public static Tls13Result<TRR> Bind<TR, TA1, TA2, TRR>(this Tls13Result<TR> tls13Result,
            Func<TR, TA1, TA2, Tls13Result<TRR>> selector,
            TA1 arg1, TA2 arg2)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value, arg1, arg2);
        }

        public static Tls13Result<TRR> Bind<TR, TA1, TA2, TA3, TRR>(this Tls13Result<TR> tls13Result,
            Func<TR, TA1, TA2, TA3, Tls13Result<TRR>> selector, TA1 arg1, TA2 arg2, TA3 arg3)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value, arg1, arg2, arg3);
        }

        public static Tls13Result<TRR> Bind<TR, TA1, TA2, TA3, TA4, TRR>(this Tls13Result<TR> tls13Result,
            Func<TR, TA1, TA2, TA3, TA4, Tls13Result<TRR>> selector, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value, arg1, arg2, arg3, arg4);
        }

        public static Tls13Result<TRR> Bind<TR, TA1, TA2, TA3, TA4, TA5, TRR>(this Tls13Result<TR> tls13Result,
            Func<TR, TA1, TA2, TA3, TA4, TA5, Tls13Result<TRR>> selector, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4, TA5 arg5)
        {
            if (tls13Result.HasError) return tls13Result.Error;
            return selector(tls13Result.Value, arg1, arg2, arg3, arg4, arg5);
        }
    }
}
