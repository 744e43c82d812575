/*
 * Internal exception wrapping another as its inner exception, keeping or replacing the message.
 */
namespace Infrastructure {

	internal class WrappedException : System.Exception {

		/// <summary>
		/// Reuses the wrapped exception's message; null throws NullReferenceException.
		/// </summary>
		public WrappedException( System.Exception ex )
			: this( ex.Message, ex ) {
		}

		public WrappedException( string message, System.Exception exception )
			: base( message, exception ) {
		}
	}
}
