/*
 * Keeps a session identifier with its first and last use times, taken as Environment.TickCount
 * readings in milliseconds. Refresh moves the last-use time forward, and subclasses may override
 * it and UseCount.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class TlsSessionBase
	{
		private string _id;
		private int _lastUsed;
		public int _firstUsed;

		/// <summary>
		/// Gets the unique ID of this session.
		/// </summary>
		/// <value>The unique ID of this session.</value>
		public string ID
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the timestamp when this session was used last time.
		/// </summary>
		/// <value>The timestamp of the last successfull negotiation or a successfull resumption of this session.</value>
		public int LastUsed
		{
			get { return _lastUsed; }
		}

		/// <summary>
		/// Gets the timestamp when this session was used for the first time.
		/// </summary>
		/// <value>The timestamp of the first successfull negotiation using this session.</value>
		public int FirstUsed
		{
			get { return _firstUsed; }
		}

		/// <summary>
		/// Refreshes the timstamp of last use for this specific session.
		/// </summary>
		public virtual void Refresh()
		{
			// TickCount wraps after about 24.9 days and can turn negative, so only differences
			// between these stamps stay meaningful across the wrap.
			_lastUsed = Environment.TickCount;
		}

		/// <summary>
		/// Gets the number of times this session was reused for faster secure communication.
		/// </summary>
		public virtual int UseCount
		{
			// The base session always reports zero uses.
			get { return 0; }
		}

		public TlsSessionBase(string id)
		{
			_id = id;
			_lastUsed = _firstUsed = Environment.TickCount;
		}
	}
}
