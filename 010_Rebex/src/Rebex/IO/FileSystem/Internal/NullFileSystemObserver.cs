/*
 * Provides one shared observer whose Start, Stop, NotifyChanged and Reset all return without doing
 * anything, so notifications passed to it are dropped.
 */
namespace Rebex.IO.FileSystem.Internal
{
    internal class NullFileSystemObserver : IFileSystemObserver
    {
        private static readonly NullFileSystemObserver instance = new NullFileSystemObserver();

        public static NullFileSystemObserver Instance
        {
            get { return instance; }
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void NotifyChanged(NodePath path)
        {
        }

        public void Reset()
        {
        }
    }
}
