using System;
using Rebex;

namespace Rebex.Mail
{
    /// <summary>
    /// No access modifier makes this class internal, so only this assembly can throw or catch it by
    /// type. Each constructor passes its arguments unchanged to System.Exception and adds no state,
    /// so Message and InnerException behave as the base class defines.
    /// </summary>
    class exception5 : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the exception5 class. 
        /// </summary>
        public exception5()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the exception5 class with a  specified error message. 
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public exception5(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the exception5 class with a  specified error message and a reference to the inner exception that  is the cause of this exception. 
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception. </param>
        /// <param name="inner">The exception that is the cause of the current exception.  If the <paramref>inner</paramref>  parameter is not a null reference (<B>Nothing</B> in Visual Basic), the  current exception is raised in a catch block that handles the  inner exception.</param>
        public exception5(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
