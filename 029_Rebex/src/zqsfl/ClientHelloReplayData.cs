/*
 * Stores two byte sequences given to the constructor, which can't be changed afterwards because
 * the property setters are private, and offers static defaults read from kqifv.
 */
using System;
namespace zqsfl
{
	internal class ClientHelloReplayData
	{
		private aakdt<byte> clientHelloRawData;
		private aakdt<byte> replayRecordsData;
		public ClientHelloReplayData(aakdt<byte> clientHelloRawData, aakdt<byte> replayRecordsData)
		{
			// Only the first argument is tested this way; replayRecordsData is stored unchecked.
			if (clientHelloRawData.yxvzp)
			{
				throw new ArgumentNullException(fb.fq(58939));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
		public aakdt<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}
		public aakdt<byte> ReplayRecordsData
		{
			get
			{
				return replayRecordsData;
			}
			private set
			{
				replayRecordsData = value;
			}
		}
		/// <summary>
		/// Each get reads kqifv again rather than caching here.
		/// </summary>
		public static aakdt<byte> DefaultRawData
		{
			get
			{
				return kqifv.fpdnq;
			}
		}
		public static aakdt<byte> DefaultRecordsData
		{
			get
			{
				return kqifv.ueyrt;
			}
		}
	}
}
