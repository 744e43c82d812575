/*
 * Defines an assembly-internal exception type whose constructors pass an optional message and
 * inner exception to System.Exception.
 */
namespace Rebex
{
    class NotCivilizedException : System.Exception
    {
        public NotCivilizedException()
        {

        }

        public NotCivilizedException(string message) : base(message)
        {
            
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its stack trace is preserved.
        /// </summary>
        public NotCivilizedException(string message, System.Exception innerException) : base(message, innerException)
        {
            
        }
    }
}
