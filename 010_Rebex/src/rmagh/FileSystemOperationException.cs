/*
 * An internal exception type derived from xbpsk, with three constructors that pass an optional
 * message and an optional inner exception through to the base.
 */
using dainc;
using hevgc;
using msdrn;
using nlbkk;
using pqxws;
using vdrjo;
using ytwiz;

namespace rmagh
{
    internal class FileSystemOperationException : xbpsk
    {
        public FileSystemOperationException()
        {
        }

        public FileSystemOperationException(string message)
            : base(message)
        {
        }

        public FileSystemOperationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
