/*
 * Subclasses supply their value as a read-only property, and GetValue simply forwards to it.
 */
using ekzwm;

namespace ekzwm
{
    internal abstract class PropertyValueSource : ValueSourceBase
    {
        public abstract gmjvf Value
        {
            get;
        }

        public PropertyValueSource(awvqf p0, qlwkf p1)
            : base(p0, p1) { }

        /// <summary>
        /// Reads Value on each call without caching it.
        /// </summary>
        public override gmjvf GetValue()
        {
            return Value;
        }
    }
}
