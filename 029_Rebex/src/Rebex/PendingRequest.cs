/*
 * Tracks one request until it gets a response or is cancelled. The completion flag is read and
 * written under a private lock. Complete stores the response values, while Cancel only sets the
 * flag, so Result stays null after a cancel.
 */
namespace Rebex
{
	internal class PendingRequest
	{
		private readonly object m_syncRoot;
		private readonly RequestPacket m_request;
		private readonly ResponseHandler m_handler;
		private bool m_isCompleted;
		private object[] m_result;

		public bool IsCompleted
		{
			get
			{
				lock (m_syncRoot)
				{
					return m_isCompleted;
				}
			}
		}

		public object[] Result
		{
			get { return m_result; }
		}

		public RequestPacket Request
		{
			get { return m_request; }
		}

		public ResponseHandler Handler
		{
			get { return m_handler; }
		}

		public PendingRequest(RequestPacket request, ResponseHandler handler)
		{
			m_syncRoot = new object();
			m_request = request;
			m_handler = handler;
		}

		public void Complete(ResponsePacket response)
		{
			lock (m_syncRoot)
			{
				m_result = response.Values;
				m_isCompleted = true;
			}
		}

		public void Cancel()
		{
			lock (m_syncRoot)
			{
				m_isCompleted = true;
			}
		}
	}
}
