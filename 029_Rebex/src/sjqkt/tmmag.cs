using System;
using System.Threading.Tasks;

namespace sjqkt;

/// <summary>
/// Base class for all channels (shell, sftp, tcpip, exec etc.)
/// </summary>
internal abstract class tmmag
{

	/// <summary>
	/// SendChannelNotAllowedExceptionMsg
	/// </summary>
	public const string tkjra = "Could not send data. (Send) channel is invalid/disposed.";

	/// <summary>
	/// ReceiveChannelNotAllowedExceptionMsg
	/// </summary>
	public const string wopuc = "Could not receive data. (Receive) channel is invalid/disposed.";

	/// <summary>
	/// ChannelNotStartedExceptionMsg
	/// </summary>
	public const string aiyft = "The channel is not started. Call method Start first.";

	/// <summary>
	/// Indicates whether a <see cref="Start"/> method has been called.
	/// </summary>
	protected readonly jistf kyjoj;

	/// <summary>
	/// Set by nuzew together with kyjoj. oeonk checks only this one, so it counts as started only
	/// when both were set.
	/// </summary>
	protected readonly jistf vkyiw;

	/// <summary>
	/// wzwix reports whether this flag was set by this call. ToString shows its state as "IsDispose
	/// requested".
	/// </summary>
	protected readonly jistf tatvl;

	/// <summary>
	/// omvgl uses this flag. When it is set, both sending and receiving are turned off.
	/// </summary>
	protected readonly jistf pbjhz;

	/// <summary>
	/// Completed by znbes. Once its task is done, heyuv and tetoi throw ObjectDisposedException.
	/// </summary>
	protected readonly dykbu<object> xwatr;



	/// <summary>
	/// Initialized to <c>false</c>. It is set to <c>true</c> if "shutdown channel close request" (<see cref="M:Rebex.Net.SshChannel.Shutdown"/>) is
	/// received/called.
	/// </summary>
	protected readonly jistf xmodz;

	/// <summary>
	/// Exposed through pubuy. It is false until nuzew succeeds.
	/// </summary>
	private bool receiveAllowed;

	/// <summary>
	/// Exposed through tymbj. It is false until nuzew succeeds.
	/// </summary>
	private bool sendAllowed;

	/// <summary>
	/// Exposed through wuamg. Only lqixv sets it, and only when given a non-null exception.
	/// </summary>
	private bool sendChannelBroken;

	/// <summary>
	/// Exposed through kauwy. wdsza completes it with 0.
	/// </summary>
	private dykbu<int> shutdownCompletion;

	/// <summary>
	/// Exposed through pskcr. It starts as ogsvz&lt;Exception&gt;.tqmvx.
	/// </summary>
	private ogsvz<System.Exception> channelException;

	/// <summary>
	/// Initializes a new instance of the <see cref="T:sjqkt.tmmag" /> class.
	/// </summary>
	protected tmmag()
	{
		kyjoj = new jistf();
		vkyiw = new jistf();
		tatvl = new jistf();
		pbjhz = new jistf();
		xmodz = new jistf();
		xwatr = new dykbu<object>();
		// The property is used here because its setter is private.
		kauwy = new dykbu<int>();
		// Neither direction is allowed until nuzew succeeds.
		pubuy = (tymbj = false);
		pskcr = ogsvz<System.Exception>.tqmvx;
	}

	/// <summary>
	/// Gets or sets a value indicating whether <see cref="M:Rebex.Net.SshChannel.Receive(System.Byte[],System.Int32,System.Int32)"/> is allowed.
	/// </summary>
	public bool pubuy
	{
		get
		{
			return receiveAllowed;
		}
		set
		{
			receiveAllowed = value;
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether <see cref="M:Rebex.Net.SshChannel.Send(System.Byte[],System.Int32,System.Int32)"/> is allowed.
	/// </summary>
	public bool tymbj
	{
		get
		{
			return sendAllowed;
		}
		set
		{
			sendAllowed = value;
		}
	}

	/// <summary>
	/// Gets a value indicating whether "send channel not valid/broken" event is fired.
	/// </summary>
	/// <value>
	/// <c>true</c> if "send channel not valid/broken" event is fired; otherwise, <c>false</c>.
	/// </value>
	public bool wuamg
	{
		get
		{
			return sendChannelBroken;
		}
		private set
		{
			sendChannelBroken = value;
		}
	}

	public System.Threading.Tasks.Task ozybm => xwatr.elwpb;

	public bool zysmh => kyjoj.xboxk;

	public System.Threading.Tasks.Task aoudk => kauwy.elwpb;

	public dykbu<int> kauwy
	{
		get
		{
			return shutdownCompletion;
		}
		private set
		{
			shutdownCompletion = value;
		}
	}

	/// <summary>
	/// Gets or sets the exception causing the inability to send data.
	/// </summary>
	public ogsvz<System.Exception> pskcr
	{
		get
		{
			return channelException;
		}
		set
		{
			channelException = value;
		}
	}

	public bool unixa => xmodz.xboxk;

	public bool nuzew()
	{
		// The && short-circuits. If kyjoj.vzebr() returns false, vkyiw.vzebr() is never called and
		// the channel is not marked started.
		bool num = kyjoj.vzebr() && vkyiw.vzebr();
		if (num)
		{
			// Both directions open only on the call that returns true.
			pubuy = (tymbj = true);
		}
		return num;
	}

	public void lqixv(System.Exception p0 = null)
	{
		if (p0 != null)
		{
			// The exception is replaced only while pskcr.crhad is true. A later exception does not
			// overwrite one that is already stored.
			if (pskcr.crhad)
			{
				pskcr = (ogsvz<System.Exception>)p0;
			}
			wuamg = true;
		}
		// Sending is always turned off, even when p0 is null. A null p0 leaves wuamg and pskcr
		// unchanged.
		tymbj = false;
	}

	public void jfguz()
	{
		pubuy = false;
	}

	public bool omvgl()
	{
		// Only the call that returns true closes both directions.
		bool num = pbjhz.vzebr();
		if (num)
		{
			tymbj = (pubuy = false);
		}
		return num;
	}

	public bool nbjbt()
	{
		return xmodz.vzebr();
	}


	public void geopt()
	{
		// Passing no exception closes sending without marking the channel broken.
		lqixv();
		jfguz();
	}

	public bool wzwix()
	{
		return tatvl.vzebr();
	}

	public void heyuv<TObject>()
	{
		// After znbes completes the task, every later call throws.
		if (xwatr.elwpb.IsCompleted)
		{
			throw new System.ObjectDisposedException(typeof(TObject).FullName);
		}
	}

	public void tetoi<TObject>(string p0)
	{
		if (xwatr.elwpb.IsCompleted)
		{
			throw new System.ObjectDisposedException(typeof(TObject).FullName, p0);
		}
	}

	/// <summary>
	/// Ensures that "send channel" is open/valid.
	/// </summary>
	/// <exception cref="T:System.Exception">"Send channel" is not valid/allowed.</exception>
	public void iilvn(System.Func<System.Exception, System.Exception> p0)
	{
		// p0 is called to wrap the InvalidOperationException and must not be null. Its result is
		// what gets thrown.
		if (!tymbj)
		{
			throw p0.Invoke(new System.InvalidOperationException(tkjra));
		}
	}

	/// <summary>
	/// Ensures that "receive channel" is open/valid.
	/// </summary>
	/// <exception cref="T:System.Exception">"Receive channel" is not valid/allowed.</exception>
	public void rqtwb(System.Func<System.Exception, System.Exception> p0)
	{
		if (!pubuy)
		{
			throw p0.Invoke(new System.InvalidOperationException(wopuc));
		}
	}

	/// <summary>
	/// Ensures that the <see cref="M:Rebex.Net.SshChannel.Start"/> method has been called.
	/// </summary>
	/// <exception cref="T:System.Exception">The <see cref="M:Rebex.Net.SshChannel.Start"/> method has not been called yet.</exception>
	public void oeonk(System.Func<System.Exception, System.Exception> p0)
	{
		// Checks vkyiw only. nuzew sets it only after kyjoj was set as well.
		if (!vkyiw.xboxk)
		{
			throw p0.Invoke(new System.InvalidOperationException(aiyft));
		}
	}

	public void znbes()
	{
		// The task carries no value, so null is the result passed in.
		xwatr.tttil(null);
	}

	public void wdsza()
	{
		// Sending is turned off before the shutdown task completes. Code waiting on aoudk
		// therefore already sees tymbj as false.
		lqixv();
		kauwy.tttil(0);
	}

	public override string ToString()
	{
		// A diagnostic snapshot; the labels follow the order of the arguments.
		return okgsh.rsrda("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", zysmh, pubuy, tymbj, wuamg, pskcr, ozybm.IsCompleted, tatvl.xboxk, aoudk.IsCompleted, unixa);
	}
}
