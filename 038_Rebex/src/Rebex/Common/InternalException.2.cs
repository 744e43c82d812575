/*
 * A System.Exception subclass adding no members; its constructors just forward to the base.
 */
namespace Rebex.Common
{
    /// <summary>
    /// With no access modifier, the class is visible only within its own assembly.
    /// </summary>
    class InternalException : System.Exception
    {
        public InternalException() { }
        public InternalException(string msg) : base(msg) { }
        public InternalException(string msg, System.Exception inner) : base(msg, inner) { }
    }
}
