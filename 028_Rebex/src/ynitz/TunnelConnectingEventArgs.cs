using System;
using System.ComponentModel;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace ynitz;

/// <summary>
/// Arguments for events raised before a tunneled connection is made or accepted.
/// </summary>
public class TunnelConnectingEventArgs : EventArgs
{
	/// <summary>
	/// Every field is set once by the constructor; only Accept can change afterwards, through event
	/// handlers.
	/// </summary>
	private ylpnv _hostType;

	private string _hostName;

	private int _port;

	private dqhyj _session;

	private dudap _user;

	private bool _accept;

	/// <summary>
	/// Gets a value indicating if the host is the one the client asked to connect to.
	/// </summary>
	public bool IsRequestedHost => HostType == ylpnv.ybtox;

	/// <summary>
	/// Gets a value indicating if the host is the remote end of an accepted connection.
	/// </summary>
	public bool IsRemoteHost => HostType == ylpnv.nzqlw;

	/// <summary>
	/// Gets the type of the host.
	/// </summary>
	public ylpnv HostType
	{
		get
		{
			return _hostType;
		}
		private set
		{
			_hostType = value;
		}
	}

	/// <summary>
	/// Gets the host name.
	/// </summary>
	public string HostName
	{
		get
		{
			return _hostName;
		}
		private set
		{
			_hostName = value;
		}
	}

	/// <summary>
	/// Gets the TCP port.
	/// </summary>
	public int Port
	{
		get
		{
			return _port;
		}
		private set
		{
			_port = value;
		}
	}

	/// <summary>
	/// Gets the host name.
	/// </summary>
	/// <remarks>
	/// This property is deprecated, please use <see cref="HostName" /> instead.
	/// </remarks>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public string Host => HostName;

	/// <summary>
	/// Gets the TCP port.
	/// </summary>
	/// <remarks>
	/// This property is deprecated, please use <see cref="Port" /> instead.
	/// </remarks>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public int HostPort => Port;

	/// <summary>
	/// Gets reference to the object representing server session.
	/// </summary>
	public dqhyj Session
	{
		get
		{
			return _session;
		}
		private set
		{
			_session = value;
		}
	}

	/// <summary>
	/// Gets reference to the user object, or <c>null</c> if the user is of another type.
	/// </summary>
	public dudap User
	{
		get
		{
			return _user;
		}
		private set
		{
			_user = value;
		}
	}

	/// <summary>
	/// Gets or sets whether the connection attempt is allowed.
	/// </summary>
	public bool Accept
	{
		get
		{
			return _accept;
		}
		set
		{
			_accept = value;
		}
	}

	/// <summary>
	/// A user that is not a dudap becomes a null User rather than an error.
	/// </summary>
	internal TunnelConnectingEventArgs(zswrg user, dqhyj session, string hostName, int port, ylpnv type)
	{
		User = user as dudap;
		Session = session;
		HostName = hostName;
		Port = port;
		HostType = type;
		// Connections start out allowed, so a handler must set Accept to false to refuse one.
		Accept = true;
	}
}
