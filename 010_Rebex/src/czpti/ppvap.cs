/*
 * Exception type derived from Rebex FileSystemException; each constructor passes its arguments
 * unchanged to the base.
 */
using Rebex.IO.FileSystem;
using System;

namespace czpti
{
    class ppvap : Rebex.IO.FileSystem.FileSystemException
    {
        public ppvap() : base() { }
        public ppvap(string message) : base(message) { }
        public ppvap(string message, Exception inner) : base(message, inner) { }
    }
}
