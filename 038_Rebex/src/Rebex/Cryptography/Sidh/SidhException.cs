/*
 * Declares an exception type that only forwards the standard System.Exception constructors and
 * adds no state.
 */
namespace Rebex.Cryptography.Sidh
{ 
    /// <summary>
    /// Being internal, it can be referred to by type only from within this assembly.
    /// </summary>
    internal class SidhException : System.Exception
    { 
        public SidhException() { } 
        public SidhException(string message) : base(message) { } 
        public SidhException(string message, System.Exception innerException) : base(message, innerException) { } 
    } 
}
