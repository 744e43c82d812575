/*
 * Two-valued flag held in an int, always 0 or 1, changed only through Interlocked
 * compare-and-swap, so exactly one of several racing callers wins each transition.
 */
namespace sprjw
{
    using System.Threading;

    internal sealed class AtomicFlag
    {
        private int value;
        private const int SetValue = 1;
        private const int UnsetValue = 0;
        private const int ProbeValue = -1;

        public AtomicFlag()
        {
            this.value = 0;
        }

        public bool IsSet
        {
            get
            {
                // The field never holds -1, so this compare never matches and the value is left
                // unchanged, turning CompareExchange into an atomic read.
                return (Interlocked.CompareExchange(ref this.value, -1, -1) == 1);
            }
        }

        public bool IsUnset
        {
            get
            {
                return !this.IsSet;
            }
        }

        public bool TrySet()
        {
            return (Interlocked.CompareExchange(ref this.value, 1, 0) == 0);
        }

        public bool TryReset()
        {
            return (Interlocked.CompareExchange(ref this.value, 0, 1) == 1);
        }
    }
}
