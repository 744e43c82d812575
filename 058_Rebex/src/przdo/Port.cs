/*
 * Holds a port range whose start never exceeds its end, and validates it against the port number
 * limits before turning it into an afxpm.
 */
using System;
using przdo;

namespace przdo
{
    public readonly struct PortRange
    {
        private readonly int start;
        private readonly int end;
        /// <summary>
        /// Equal bounds are accepted, for example 22 and 22. default(PortRange) skips this check
        /// and holds 0 and 0.
        /// </summary>
        private PortRange(int start, int end)
        {
            if (start > end)
                throw new ArgumentException(global::af.av(12145));

            this.start = start;
            this.end = end;
        }
        public int Start => start;
        public int End => end;

        public static PortRange Create(int start, int end) => new(start, end);

        public static bool TryCreate(int start, int end, out PortRange range)
        {
            if (start > end)
            {
                range = default;
                return false;
            }

            range = new PortRange(start, end);
            return true;
        }

        public override string ToString()
            => $@"{start}{(global::af.av(13462))}{end}";
    }

    public static class PortRangeExtensions
    {
        /// <summary>
        /// Start is checked first, so 0 to 80 fails with the first message and 1 to 70000 with the
        /// second. Since Start never exceeds End, both values end up within 1 to 65535.
        /// </summary>
        public static jwbfx<afxpm> Validate(this PortRange range)
        {
            if (range.Start <= 0)
                return jwbfx<afxpm>.khhyh(global::af.av(12120));
            if (range.End > ushort.MaxValue)
                return jwbfx<afxpm>.khhyh(global::af.av(12065));
            return jwbfx<afxpm>.ziser(new afxpm(range.Start, range.End));
        }
    }
}
