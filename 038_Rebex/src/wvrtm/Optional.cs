/*
 * Builds optional values: FromValue wraps a non-null value in Some<T> and returns it as lyxih<T>,
 * Empty returns lyxih<T>.gpfhu, and None is a marker struct with one shared default instance.
 */
namespace wvrtm
{
    using System;
    using System.Diagnostics;

    [DebuggerStepThrough]
    abstract class Optional
    {
        public const string NoneText = "<None>";
        public const string SomeFormat = "Some {0}";
        public const string EmptyMessage = "Optional is empty (none).";

        public static lyxih<T> FromValue<T>(T value)
        {
            // Boxing default(T) gives null only for reference or nullable types, so null is
            // refused there, while value types such as int 0 always pass.
            if(((object)default(T) == null) && ((object)value == null))
            {
                throw new ArgumentNullException();
            }

            return new Some<T>(value);
        }

        public static lyxih<T> Empty<T>()
        {
            return lyxih<T>.gpfhu;
        }

        protected Optional()
        {
        }
    }

    [DebuggerStepThrough]
    struct Some<T0>
    {
        const string NotInitializedMessage = "Some is not initialized!";

        readonly T0 value;

        public Some(T0 value)
        {
            this = default(Some<T0>);

            if(((object)default(T0) == null) && ((object)value == null))
            {
                throw new ArgumentNullException("value");
            }

            this.value = value;
        }

        public T0 Value
        {
            get
            {
                // The constructor refuses null, so a null field here means the struct came from
                // default(Some<T0>) and never ran the constructor.
                if(((object)default(T0) == null) && ((object)this.value == null))
                {
                    throw new InvalidOperationException(NotInitializedMessage);
                }

                return this.value;
            }
        }
    }

    [DebuggerStepThrough]
    struct None
    {
        public readonly static None Instance;

        static None()
        {
        }
    }
}
