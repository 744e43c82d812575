/*
 * Exception that the inflater throws when compressed input fails its format checks.
 */
using System;

namespace przdo
{
    internal class heyrl : Exception
    {
        protected heyrl()
            : base(null)
        {
        }

        internal heyrl(string message)
            : base(message)
        {
        }
    }
}
