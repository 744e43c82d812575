/*
 * Chooses once, in static constructors, between the direct and the guarded uiiij implementation
 * for each closed type.
 */
namespace swhhl
{
    /// Decides whether completion sources are called directly.
    internal class CompletionStrategy
    {
        static CompletionStrategy()
        {
            UseDirectCompletion = CanUseDirectCompletion();
        }

        public static bool UseDirectCompletion { get; private set; }

        private static bool CanUseDirectCompletion()
        {
            return false;
        }
    }

    internal class CompletionStrategy<T0> : CompletionStrategy
    {
        static CompletionStrategy()
        {
            // CanUseDirectCompletion returns false, so Default is always the guarded instance.
            Default = UseDirectCompletion ? DirectCompletionStrategy<T0>.Instance : GuardedCompletionStrategy<T0>.Instance;
        }

        public static uiiij<T0> Default { get; private set; }
    }
}
