/*
 * Describes a connection endpoint that is set up through Initialize and handled through Reset, and
 * that exposes its host details, options and buffer sizes.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace tuwfz
{
	internal interface IConnectionEndpoint
	{
		int Port
		{
			get;
		}

		string Host
		{
			get;
		}

		mzpuk Options
		{
			get;
		}

		lrajf Settings
		{
			get;
		}

		bool IsSecure
		{
			get;
		}

		void Reset();

		/// <summary>
		/// Timeout and callback have no matching property; the other arguments share types with the
		/// properties above.
		/// </summary>
		void Initialize(int port, string host, lrajf settings, bool secure, mzpuk options, int timeout, rcgft<ymtlj> callback);

		int GetSendBufferSize();

		int GetReceiveBufferSize();
	}
}
