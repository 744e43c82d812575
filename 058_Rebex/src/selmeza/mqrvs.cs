/*
 * A result value that carries either a T0 value or a T1 error, with isOk choosing which. Because
 * isOk defaults to false, default(mqrvs) counts as a failure with a default error. Reading the
 * wrong side throws InvalidOperationException. ewsqe and cfmmt turn the error into an exception
 * the caller supplies.
 */
using System;
using System.Diagnostics;

namespace selmeza
{
    public readonly struct mqrvs<T0, T1>
    {
        private readonly T1 error;
        private readonly T0 value;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool isOk;
        public bool ovpoy { get => !mowlp; }
        public bool mowlp { get => isOk; }
        private mqrvs(bool isOk, T0 value, T1 error) { this.isOk = isOk; this.value = value; this.error = error; }
        public static mqrvs<T0, T1> jfryy(T0 value) => new mqrvs<T0, T1>(true, value, default);
        public static mqrvs<T0, T1> pqkln(T1 error) => new mqrvs<T0, T1>(false, default, error);
        public void ewsqe(Func<T1, Exception> createException) { if (ovpoy) throw createException(error); }
        public T1 iuxil() { if (mowlp) { throw new InvalidOperationException(ag.aw(16254)); } return error; }
        public T0 tupve() { if (!mowlp) { throw new InvalidOperationException(ag.aw(16195)); } return value; }
        public T0 cfmmt(Func<T1, Exception> createException) { ewsqe(createException); return value; }
        /// <summary>
        /// map runs only on success. On failure the mapped value is default and the original error
        /// is carried over.
        /// </summary>
        public mqrvs<TNewValue, T1> bkhtt<TNewValue>(Func<T0, TNewValue> map) { var ok = mowlp; var mapped = ok ? map(tupve()) : default; return new mqrvs<TNewValue, T1>(ok, mapped, error); }
    }
    public static class eevbl
    {
        /// <summary>
        /// This unwraps a result that has a string error, turning that error text into an
        /// ArgumentException message.
        /// </summary>
        public static TValue qrell<TValue>(this mqrvs<TValue, string> result) { result.ewsqe(message => new ArgumentException(message)); return result.tupve(); }
    }
}
