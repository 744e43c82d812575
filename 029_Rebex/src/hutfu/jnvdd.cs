/*
 * Event data for one SSH message being handled, carrying the message type, the falhk message and
 * an optional user object. Handlers mark the message by calling xwhej or mkxop. Derived classes
 * read those marks through rsvgl and mfout to decide what happens next.
 */
using System;

namespace hutfu {
	/// <summary>
	/// Provides data for the events that occur when individual SSH messages are processed.
	/// </summary>
	public class jnvdd : EventArgs {
		private readonly string messageType;
		private readonly falhk message;
		/// <summary>
		/// Both flags start false and are only ever set, never cleared. They can both be true at
		/// once, because nothing stops a handler from calling both methods.
		/// </summary>
		private bool discarded, processed;
		private object userData;

		/// <summary>
		/// Gets a user-defined object to pass to the asynchronous operation.
		/// </summary>
		/// <returns>The object passed to the asynchronous operation.</returns>
		public object atxbk => this.userData;

		/// <summary>
		/// Gets the type of the message that is being processed.
		/// </summary>
		/// <returns>The type of the message that is being processed.</returns>
		public string fltjj => this.messageType;

		/// <summary>
		/// Gets the SSH message that is being processed.
		/// </summary>
		/// <returns>The SSH message that is being processed.</returns>
		public falhk Item => this.message;

		/// <summary>
		/// Indicates that the SSH message was successfully processed in its entirety.
		/// </summary>
		public void xwhej() {
			// Calling again has no further effect, and the flag is read only through rsvgl.
			this.processed = true;
		}

		/// <summary>
		/// Indicates that the message should be discarded in its entirety.
		/// </summary>
		public void mkxop() {
			// Calling again has no further effect, and the flag is read only through mfout.
			this.discarded = true;
		}

		/// <summary>
		/// Gets a value indicating whether <see cref="xwhej"/> method was called.
		/// </summary>
		/// <returns>true if yes, false if no</returns>
		protected bool rsvgl => this.processed;

		/// <summary>
		///  Gets a value indicating whether <see cref="mkxop"/> method was called.
		/// </summary>
		/// <returns>true if yes, false if no</returns>
		protected bool mfout => this.discarded;

		/// <summary>
		/// Creates a new instance of <see cref="jnvdd"/> class.
		/// </summary>
		/// <param name="messageType">Message type.</param>
		/// <param name="message">Message.</param>
		public jnvdd(string messageType, falhk message) {
			// Leaves userData null, so atxbk returns null for events created through this
			// constructor.
			this.messageType = messageType;
			this.message = message;
		}

#pragma warning disable AV1564 // Methodenparameter im öffentlichen Zugriff haben keine Entsprechung im XML-Kommentar
		/// <summary>
		/// Creates a new instance of <see cref="jnvdd"/> class.
		/// </summary>
		/// <param name="messageType">Message type.</param>
		/// <param name="message">Message.</param>
		/// <param name="userData">User-defined object.</param>
		internal jnvdd(string messageType, falhk message, object userData) {
#pragma warning restore AV1564 // Methodenparameter im öffentlichen Zugriff haben keine Entsprechung im XML-Kommentar
			// Only code in the same assembly can attach a user object, which atxbk then returns
			// unchanged.
			this.messageType = messageType;
			this.message = message;
			this.userData = userData;
		}
	}
}
