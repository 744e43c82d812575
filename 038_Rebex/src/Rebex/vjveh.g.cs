using System;

namespace Rebex
{
    internal class WrappedException: Exception
    {
        public WrappedException( Exception inner ): this( inner.Message, inner )
        {
        }

        public WrappedException( string message, Exception inner )
            : base( message, inner )
        {
        }
    }
}
