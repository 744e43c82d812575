/*
 * Pairs a thread id string with an IsActualThread flag.
 */
namespace gnyis
{
    internal struct ThreadIdentity
    {
        public string Id;

        public bool IsActualThread;
    }
}
