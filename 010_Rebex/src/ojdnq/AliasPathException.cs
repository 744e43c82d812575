/*
 * Exception type deriving from zqgbs, with the three standard constructors each forwarding its
 * arguments unchanged to the base.
 */
using System;

namespace ojdnq
{
    internal class AliasPathException : zqgbs
    {
        public AliasPathException() :
            base() { }
        public AliasPathException(string message) :
            base(message) { }
        public AliasPathException(string message, System.Exception innerException) :
            base(message, innerException) { }
    }
}
