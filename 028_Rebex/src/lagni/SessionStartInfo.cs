/*
 * Pairs a server session with the task that starts it; the constructor rejects a null for either,
 * though a default value of the struct leaves both fields null.
 */
namespace lagni
{
	using Rebex.Net.Servers;
	using System;
	using System.Threading.Tasks;
	#pragma warning disable 1591, 0419


	internal struct SessionStartInfo
	{

		[ttxri]
		public ServerSession Session;


		[ttxri]
		public Task StartTask;

		public SessionStartInfo(ServerSession session, Task sessionStartTask)
		{
			if (session == null)
			{
				throw new ArgumentNullException("session");
			}
			if (sessionStartTask == null)
			{
				throw new ArgumentNullException("sessionStartTask");
			}
			this.Session = session;
			this.StartTask = sessionStartTask;
		}
	}
}
