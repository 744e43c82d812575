/*
 * Adapts an enumerator of FileSystemItem objects into one of strings by returning each item's
 * SourcePath; MoveNext, Reset and Dispose go straight to the wrapped enumerator, so order and
 * position match it.
 */
using System.Collections.Generic;

namespace wWGvS
{
    internal class SourcePathEnumerator : IEnumerator<string>
    {
        private IEnumerator<FileSystemItem> _enumerator;

        public SourcePathEnumerator(IEnumerator<FileSystemItem> enumerator)
        {
            _enumerator = enumerator;
        }

        /// <summary>
        /// Reads through the wrapped Current, so call it only after MoveNext returned true.
        /// </summary>
        public string Current
        {
            get { return _enumerator.Current.SourcePath; }
        }

        public void Dispose()
        {
            _enumerator.Dispose();
        }

        object System.Collections.IEnumerator.Current
        {
            get { return _enumerator.Current.SourcePath; }
        }

        public bool MoveNext()
        {
            return _enumerator.MoveNext();
        }

        public void Reset()
        {
            _enumerator.Reset();
        }
    }
}
