using System.ComponentModel;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies if some stream should be disposed when simple wrapper is disposed.
	/// </summary>
	/// <remarks>
	/// This is reserved for internal implementation.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public enum StreamOwnership
	{
		/// <summary>
		/// Not owned: the wrapper must not dispose the stream.
		/// </summary>
		UniqueNotOwned = 0, // instance exlusively associated, not owned (eg. inputStream);

		/// <summary>
		/// Owned: the wrapper disposes the stream along with itself.
		/// </summary>
		UniqueOwned = 1, // instance exlusively associated, owned;

		/// <summary>
		/// Shared and not owned: others use the same instance, so it must not be disposed or left
		/// in a changed state.
		/// </summary>
		SharedNotOwned = 2, // instance shared, not owned; 
	}
}
