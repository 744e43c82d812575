/*
 * Wraps any exception as the inner exception of a new one, reusing its message by default.
 */
namespace Rebex.Common
{
    // Это обёрточный класс для любого эксепшена,
    class WrappedException : System.Exception
    {
        /// <summary>
        /// A null argument throws when its Message is read.
        /// </summary>
        public WrappedException(System.Exception ex)
            : this(ex.Message, ex)
        { }

        public WrappedException(string message, System.Exception ex)
            : base(message, ex)
        { }
    }
}
