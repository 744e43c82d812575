/*
 * Reports how much data can be read by delegating qdilu to a primary wvwat provider, then to the
 * secondary provider when the primary is null, and finally to sovmh.daljg. The static factories
 * nousu, agsps and ftmrn pick a provider from a channel, a socket or a given provider. Each wraps
 * it in a new wtsoc and passes the result through the replaceable zeugz hook before returning it.
 * The nested providers read Available from a Rebex ISocketExt or a System.Net.Sockets.Socket.
 */
using System;
using System.Net.Sockets;

namespace idwzl
{
internal class wtsoc : wvwat
{
	/// <summary>
	/// Both providers start as sovmh.daljg, so qdilu reaches its last fallback only if both are
	/// later set to null.
	/// </summary>
	public wtsoc()
	{
		_primaryProvider = sovmh.daljg;
		_secondaryProvider = sovmh.daljg;
	}

	public wtsoc(wvwat initialProvider)
	{
		if (initialProvider == null)
		{
			throw new ArgumentNullException("initialProvider");
		}

		_primaryProvider = _secondaryProvider = initialProvider;
	}

	public static Func<wtsoc, wtsoc> zeugz
	{
		get { return _factory; }
		// Assigning null restores the identity function, so the factories can always call zeugz.
		set { _factory = value ?? (p0 => p0); }
	}

	public virtual wvwat odmyv
	{
		get { return _primaryProvider; }
		set { _primaryProvider = value; }
	}


	public virtual wvwat vliiv
	{
		get { return _secondaryProvider; }
		set { _secondaryProvider = value; }
	}

	public virtual uybxl<int> qdilu()
	{
		// Null providers are skipped in order: odmyv, then vliiv, then sovmh.daljg.
		var provider = odmyv ?? vliiv ?? sovmh.daljg;
		return provider.qdilu();
	}

	public string gphmz
	{
		get { return buqhy.nltqp(_toStringFormatString, odmyv, vliiv); }
	}

	public static wtsoc nousu(mpfzv channel)
	{
		if (channel == null) {
			throw new ArgumentNullException("channel");
		}

		var provider = CreateProvider(channel);
		return zeugz(new wtsoc(provider));
	}

	public static wtsoc agsps(Rebex.Net.ISocket socket)
	{
		if (socket == null)
		{
			throw new ArgumentNullException("socket");
		}

		// ISocketExt is checked before oqgfq, so a socket that implements both uses its own
		// Available directly.
		var socketExt = socket as Rebex.Net.ISocketExt;
		if (socketExt != null) {
			return zeugz(new wtsoc(SocketExtAvailableProvider.Create(socketExt)));
		}

		var asw = socket as oqgfq;
		if (asw != null)
		{
			var provider = CreateSocketProvider(asw);
			return zeugz(new wtsoc(provider));
		}

		return zeugz(new wtsoc(sovmh.daljg));
	}

	/// <summary>
	/// A null provider is rejected by the constructor with ArgumentNullException.
	/// </summary>
	public static wtsoc ftmrn(wvwat provider)
	{
		return zeugz(new wtsoc(provider));
	}

	private static wvwat CreateProvider(mpfzv p0)
	{
		// A channel that is already a wvwat is used as is, ahead of the oqgfq check.
		var provider = p0 as wvwat;
		if (provider != null) {
			return provider;
		}

		var asw = p0 as oqgfq;
		if (asw != null) {
			return CreateSocketProvider(asw);
		}

		return sovmh.daljg;
	}

	/// <summary>
	/// First the ISocketExt view of p0.eqbdt is mapped to SocketExtAvailableProvider. Then ezwxh
	/// supplies the alternative built from p0.laegi through NetSocketAvailableProvider, and eyjdx
	/// supplies sovmh.daljg as the last fallback.
	/// </summary>
	private static wvwat CreateSocketProvider(oqgfq p0)
	{
		kfstl<Rebex.Net.ISocket> socket = p0.eqbdt;
		kfstl<wvwat> socketExtProvider = wqplh.kmqnm<Rebex.Net.ISocketExt, wvwat>(
								wqplh.kmqnm<Rebex.Net.ISocket, Rebex.Net.ISocketExt>(socket, s => s as Rebex.Net.ISocketExt),
								SocketExtAvailableProvider.Create);
		kfstl<wvwat> socketProvider = socketExtProvider.ezwxh(
								() => wqplh.kmqnm<Socket, wvwat>(p0.laegi, NetSocketAvailableProvider.Create));
		return socketProvider.eyjdx(() => sovmh.daljg);
	}

	#region private classes

	// based on Rebex.Net.ISocketExt property
	private class SocketExtAvailableProvider : wvwat
	{
		private const string _typeString = "SocketExtAvailableProvider";

		private readonly Rebex.Net.ISocketExt _socketExt;

		public SocketExtAvailableProvider(Rebex.Net.ISocketExt socketExt)
		{
			if (socketExt == null)
			{
				throw new ArgumentNullException("socketExt");
			}
			this._socketExt = socketExt;
		}

		public uybxl<int> qdilu()
		{
			// Available is read again on each call, so the result follows the socket's current
			// state.
			return cibgh.gjkht<int>(_socketExt.Available);
		}

		public string gphmz
		{
			get { return _typeString; }
		}

		public static wvwat Create(Rebex.Net.ISocketExt p0)
		{
			return new SocketExtAvailableProvider(p0);
		}
	}

	// based on System.Net.Sockets.Socket
	private class NetSocketAvailableProvider : wvwat
	{
		private const string _typeString = "NetSocketAvailableProvider";

		private readonly Socket _socket;

		public NetSocketAvailableProvider(Socket _socket)
		{
			if (_socket == null)
			{
				throw new ArgumentNullException("_socket");
			}

			this._socket = _socket;
		}

		public uybxl<int> qdilu()
		{
			return cibgh.gjkht<int>(_socket.Available);
		}

		public string gphmz
		{
			get { return _typeString; }
		}

		public static wvwat Create(Socket p0)
		{
			return new NetSocketAvailableProvider(p0);
		}
	}

	#endregion private classes

	/// <summary>
	/// The identity function by default, so the factories return their new wtsoc unchanged.
	/// </summary>
	private static Func<wtsoc, wtsoc> _factory = p0 => p0;

	private string _toStringFormatString = "DefaultAvailableProvider: Primary provider- {{0}} : Secondary provider: {{1}}";

	private wvwat _primaryProvider;
	private wvwat _secondaryProvider;
}
}
