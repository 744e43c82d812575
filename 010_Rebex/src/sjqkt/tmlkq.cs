/*
 * Rebex FileSystemException subtype with the three usual constructors and no state of its own.
 */
using System;
using Rebex.IO.FileSystem;

namespace sjqkt {
    internal class tmlkq : FileSystemException {
        public tmlkq() {
        }

        public tmlkq(string message) : base(message) {
        }

        public tmlkq(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
