/*
 * Defines an exception type, usable only inside this assembly, that carries an optional message
 * and inner exception.
 */
namespace Rebex.Internal {
    internal class InternalException: System.Exception
    {
        public InternalException() { }
        public InternalException(string m) : base(m) { }
        public InternalException(string m, System.Exception e) : base(m, e) { }
    }
}
