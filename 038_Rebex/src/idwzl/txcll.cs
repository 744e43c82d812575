using System.Diagnostics;

namespace idwzl
{
    /// <summary>
    /// Provides a shared instance of this type.
    /// </summary>
    [DebuggerStepThrough]
    internal sealed class txcll
    {
        /// <summary>
        /// The private constructor leaves the static field as the only instance.
        /// </summary>
        private txcll()
        {
        }

        /// <summary>
        /// Provides the shared instance.
        /// </summary>
        public static txcll pirpl { get { return instance; } }
        /// <summary>
        /// Created by the static initializer, so every reader sees the same object.
        /// </summary>
        private static txcll instance = new txcll();
    }
}
