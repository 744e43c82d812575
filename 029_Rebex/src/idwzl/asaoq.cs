/*
 * Provides a base whose virtual jpytb always throws InvalidOperationException until a subclass
 * overrides it.
 */
namespace idwzl {
    using System;

    internal class asaoq : raucj {
        private const string SpecificImplementationRequiredMessage = "Specific implementation required.";

        public virtual void jpytb(ycfog message) {
            throw new InvalidOperationException(SpecificImplementationRequiredMessage);
        }
    }
}
