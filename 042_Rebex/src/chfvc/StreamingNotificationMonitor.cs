namespace chfvc
{
	/// <summary>
	/// Monitors streamed notifications of a notification source session.
	/// </summary>
	internal class StreamingNotificationMonitor : wphvo
	{
		/// <summary>Returns the registered streaming monitor for the given connection and session, creating and registering it if there is none.</summary>
		/// <param name="connectionString">The connection string to monitor.</param>
		/// <param name="sessionId">The ID of a notification source session.</param>
		/// <returns>A streaming monitor.</returns>
		public static StreamingNotificationMonitor GetInstance(string connectionString, string sessionId)
		{
			// The lookup key is the session ID, a slash, then the connection string, so session
			// "s1" on connection "c" is found under "s1/c".
			StreamingNotificationMonitor n = whlsz.dwime<StreamingNotificationMonitor>(sessionId + "/" + connectionString);
			if (n == null)
			{
				n = new StreamingNotificationMonitor(connectionString, sessionId);
				// The new monitor is registered so later calls for the same pair can reuse it.
				whlsz.arodq(n);
			}
			return n;
		}

		/// <summary>Initializes a new instance of the StreamingNotificationMonitor class.</summary>
		/// <param name="connectionString">The connection string to monitor.</param>
		/// <param name="sessionId">The ID of a notification source session.</param>
		public StreamingNotificationMonitor(string connectionString, string sessionId)
			: base(connectionString, sessionId)
		{
		}

		public void WriteSubscription(System.Xml.XmlWriter p0, azoch p1)
		{
			// The start and end calls share one condition, so when nipwp is null nothing is
			// written.
			if (nipwp != null)
				p0.WriteStartElement(yxmdm.wwugt(srsbv), nipwp, srsbv);
			if (nipwp != null)
				p0.WriteEndElement();
		}
	}
}
