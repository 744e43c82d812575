/*
 * Exception type derived from zegjp, whose parameterless constructor uses the message "A task was
 * canceled."
 */
using System;

namespace jikdl {

    [Serializable]
    internal class lvbki : zegjp {

        public lvbki()
            : base("A task was canceled.") {
        }

        public lvbki(string message)
            : base(message) {
        }

        public lvbki(string message, Exception innerException)
            : base(message, innerException) {
        }
    }
}
