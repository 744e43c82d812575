/*
 * Gives callers a read-through view of a gspca session and tracks the current context per thread
 * through a ThreadLocal. Every property reads the inner session on each access, with no caching.
 * Attach installs this context for the calling thread. Members that need an mkclj session fall
 * back to a default or null for any other session.
 */
using Rebex.Net;
using System;
using System.Net;
using System.Threading;
using static cf;

namespace grcdc;

public class SessionContext
{
	private const string ForeignSessionMessage = "Could not attach new session on this thread. Found existing and unexpected foreign session. This can be sign of the significant problems in the server (UserfileSystem class) logic.";

	/// <summary>
	/// Each thread sees its own value, so Current is null on any thread where no context is
	/// attached.
	/// </summary>
	private static readonly ThreadLocal<SessionContext> current = new ThreadLocal<SessionContext>();

	private gspca session;

	private object tag;

	public static SessionContext Current => current.Value;

	internal gspca InnerSession => session;

	public int Id => session.rzqno;

	public object Tag
	{
		get
		{
			return tag;
		}
		internal set
		{
			tag = value;
		}
	}

	public rpqou Protocol => (rpqou)session.ilrbi;

	public lexrr ConnectionSecurity
	{
		get
		{
			if (session is mkclj secureSession)
			{
				return secureSession.lospz;
			}
			// Sessions that are not mkclj report lexrr.ygrvx.
			return lexrr.ygrvx;
		}
	}

	public string GetClientInfo()
	{
		if (session is mkclj secureSession)
		{
			return secureSession.eqqcr();
		}
		return null;
	}

	public string UserName
	{
		get
		{
			// Null whenever ldghm is not a ServerUser.
			if (User is ServerUser user)
			{
				return user.Name;
			}
			return null;
		}
	}

	public ServerUser User => session.ldghm as ServerUser;

	public IPAddress ClientAddress => tafms.cwqas(session.ymmei);

	public EndPoint ClientEndPoint => session.ymmei;

	public IPAddress ServerAddress => tafms.cwqas(session.wpxjd);

	public EndPoint ServerEndPoint => session.wpxjd;

	public TimeSpan Duration => DateTime.UtcNow - session.mwidg;

	public DateTime LastActivity => session.ljwjd;

	internal string Description => session.gjxry;

	internal SessionContext(gspca innerSession)
	{
		session = innerSession;
	}

	/// <summary>
	/// A different context already current throws. The same context attached again returns
	/// default(adzyn) and leaves the thread's value untouched. Otherwise, this context and the
	/// ThreadLocal are handed to rhxzr.
	/// </summary>
	internal IDisposable Attach()
	{
		EnsureNoForeignSession();
		if (current.Value != null)
		{
			return default(adzyn);
		}
		return new rhxzr<SessionContext>(this, current);
	}

	private void EnsureNoForeignSession()
	{
		if (current.Value is SessionContext existing && existing != this)
		{
			throw new Exception(cu(19595));
		}
	}

	public void Close()
	{
		session.sekvr();
	}

	internal void DisposeSession()
	{
		session.Dispose();
	}

	/// <summary>
	/// The message is encoded once, and the same bytes go to every channel whose uozae is an fccli
	/// with a non-null mkbqg. Other channels are skipped, and with no channels nothing is sent.
	/// </summary>
	public void SendMessage(string message)
	{
		if (message == null)
		{
			throw new ArgumentNullException(cu(19909));
		}
		byte[] bytes = blluf.uuxxs.GetBytes(message);
		sxnpx[] channels = session.tvrpe();
		foreach (sxnpx channel in channels)
		{
			if (channel.uozae is fccli handler && handler.mkbqg != null)
			{
				handler.mkbqg.zupnb(bytes, 0, bytes.Length);
			}
		}
	}
}
