/*
 * Declares an exception type derived from FileSystemException, plus a decorator over zgxof whose
 * property first calls evkxj and then reads a value from fsmlq, whose path mapping goes to
 * nwlhm.ygwyy, and whose ToString returns a fixed name.
 */
using System;
using Rebex.IO.FileSystem;

namespace dkywv
{
    internal class kmmap : FileSystemException
    {
        public kmmap() : base()
        {
        }


        public kmmap(string message) : base(message)
        {
        }


        public kmmap(string message, Exception innerException) : base(message, innerException)
        {
        }
    }


    internal class wgzpi : zgxof
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";


        public wgzpi(rkxdp inner, qhohz context) : base(inner, context)
        {
        }


        public override string buqqd
        {
            get
            {
                // evkxj runs before the value is read, on every get.
                evkxj();
                return fsmlq.jkown.yflwe;
            }
        }


        protected override mmady qnpku(mmady path, zytgj mode)
        {
            // Passes this instance along with path and mode.
            return nwlhm.ygwyy(path, mode, this);
        }


        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
