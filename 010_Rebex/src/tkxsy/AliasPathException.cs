/*
 * Declares a file system exception for alias path failures, with the usual empty, message and
 * inner-exception constructors.
 */
using System;
using Rebex.IO.FileSystem;

namespace tkxsy {
    internal class AliasPathException : FileSystemException {
        public AliasPathException() { }
        public AliasPathException(string message) : base(message) { }
        public AliasPathException(string message, Exception innerException) : base(message, innerException) { }
    }
}
