/*
 * Provides option-style helpers. Some wraps a non-null value in SomeValue and returns it as
 * uhxue<T>. None hands back the shared uhxue<T>.dygwr.
 */
using System;
using System.Diagnostics;

namespace tvxml {
    [DebuggerStepThrough]
    internal struct SomeValue<T0> {
        private const string NotInitializedMessage = "Some is not initialized!";

        private readonly T0 value;

        public SomeValue(T0 p0) {
            this = default;
            if (p0 is null) {
                throw new ArgumentNullException("value");
            }
            value = p0;
        }

        public T0 Value {
            get {
                // A default SomeValue that never went through the constructor holds null, so
                // reading Value throws instead of returning null.
                if (value is null) {
                    throw new InvalidOperationException(NotInitializedMessage);
                }
                return value;
            }
        }
    }

    [DebuggerStepThrough]
    internal struct NoneValue {
        public static readonly NoneValue Instance;

        static NoneValue() {
        }
    }

    [DebuggerStepThrough]
    internal abstract class Option {
        public const string NoneText = "<None>";
        public const string SomeFormat = "Some {0}";
        public const string EmptyMessage = "Optional is empty (none).";

        public static uhxue<T> Some<T>(T p0) {
            // Null is rejected here, before the SomeValue constructor would reject it with its own
            // parameter name.
            if (p0 is null) {
                throw new ArgumentNullException();
            }
            return new SomeValue<T>(p0);
        }

        public static uhxue<T> None<T>() {
            return uhxue<T>.dygwr;
        }
    }
}
