using System;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace srzqn
{
	/// <summary>
	/// Holds the raw client hello data together with the records to replay.
	/// </summary>
	internal class ClientHelloReplayRequest
	{
		/// <summary>
		/// Both payloads are held as ypuhw&lt;byte&gt; values; only the greeting is checked for
		/// ritnb, so the replay records may be empty.
		/// </summary>
		private ypuhw<byte> clientHelloRawData;
		private ypuhw<byte> replayRecordsData;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHelloReplayRequest"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">The client hello raw data.</param>
		/// <param name="replayRecordsData">The replay records data.</param>
		public ClientHelloReplayRequest(ypuhw<byte> clientHelloRawData, ypuhw<byte> replayRecordsData)
		{
			// The greeting must be present: a ritnb value throws ArgumentNullException before any
			// field is set, so no instance ever holds a missing greeting.
			if (clientHelloRawData.ritnb) throw new ArgumentNullException(ex.fm(44294));
			// Assigned through the private setters, so after construction neither value can be
			// changed from outside the class.
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Gets the client hello raw data.
		/// </summary>
		/// <value>The client hello raw data.</value>
		public ypuhw<byte> ClientHelloRawData { get { return this.clientHelloRawData; } private set { this.clientHelloRawData = value; } }

		/// <summary>
		/// Gets the replay records data.
		/// </summary>
		/// <value>The replay records data.</value>
		public ypuhw<byte> ReplayRecordsData { get { return this.replayRecordsData; } private set { this.replayRecordsData = value; } }

		/// <summary>
		/// Gets the first predefined sample request.
		/// </summary>
		public static ypuhw<byte> FirstSampleRequest { get { return meppy.wnwio; } }

		/// <summary>
		/// Gets the second predefined sample request.
		/// </summary>
		public static ypuhw<byte> SecondSampleRequest { get { return meppy.gbfdq; } }
	}
}
