using System.Net.Security;

namespace Rebex.Net
{
	/// <summary>
	/// SslSafeProvider interface.
	/// </summary>
	internal interface ISslSafeProvider
	{
		/// <summary>
		/// <c>true</c> if remote certificate verification should be skipped.
		/// </summary>
		bool SkipCertificateVerification { get; }

		/// <summary>
		/// Fires given event (provider should translate args for the event).
		/// </summary>
		void FireValidationEvent(SslCertificateValidationEventArgs args);

		/// <summary>
		/// Gets current <see cref="SslSettings"/>.
		/// </summary>
		SslSettings Settings { get; }
	}
}
