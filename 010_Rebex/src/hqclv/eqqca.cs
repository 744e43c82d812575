/*
 * Holds a flag and a value, both fixed by the constructor and read-only afterward; the flag, not
 * the value, tells whether a result exists.
 */
namespace hqclv
{
    internal class eqqca<T>
    {
        private readonly bool hasResult;

        private readonly T result;

        public eqqca(bool hasResult, T result)
        {
            this.hasResult = hasResult;
            this.result = result;
        }

        public bool HasResult
        {
            get { return this.hasResult; }
        }

        public T Result
        {
            get { return this.result; }
        }
    }
}
