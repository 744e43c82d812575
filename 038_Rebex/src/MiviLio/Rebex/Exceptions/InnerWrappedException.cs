/*
 * Wraps another exception, reusing its message unless one is given, and keeps it as inner
 * exception.
 */
using System;

namespace MiviLio.Rebex.Exceptions
{
    class InnerWrappedException : System.Exception
    {
        public InnerWrappedException(Exception e) : this(e.Message, e){}
    	public InnerWrappedException(string message, System.Exception ex) : base(message, ex){}
    }
}
