/*
 * Immutable outcome of a guard check: HasResult tells whether Result holds a produced value or
 * only default(T0).
 */
namespace draralor
{
    internal class RecursiveCallResult<T0>
    {
        private readonly bool hasResult;
        private readonly T0 result;

        public RecursiveCallResult(bool hasResult, T0 result)
        {
            this.hasResult = hasResult;
            this.result = result;
        }

        public bool HasResult
        {
            get { return hasResult; }
        }

        public T0 Result
        {
            get { return result; }
        }
    }
}
