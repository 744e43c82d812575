using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using tvxml;
namespace tvxml
{
	/// <summary>
	/// Server binding.
	/// </summary>
	public class ServerBinding
	{
		/// <summary>
		/// Any EndPoint kind is stored as given; only IPEndPoint values expose an address and port
		/// below.
		/// </summary>
		private System.Net.EndPoint endPoint;
		private kphsh module;
		/// <summary>
		/// Gets the current binding's network interface/port.
		/// </summary>
		public System.Net.EndPoint EndPoint
		{
			get { return this.endPoint; }
			private set { this.endPoint = value; }
		}
		/// <summary>
		/// Gets the module from this binding.
		/// </summary>
		public kphsh Module
		{
			get { return this.module; }
			private set { this.module = value; }
		}
		#region Internal - created from Server
		/// <summary>
		/// Only the collection's AddBinding creates bindings; the setters are private, so a binding
		/// never changes after construction.
		/// </summary>
		internal ServerBinding(System.Net.EndPoint endPoint
			, kphsh module)
		{
			this.EndPoint = endPoint;
			this.Module = module;
		}
		#endregion
		internal System.Net.IPAddress Address
		{
			get
			{
				// Non-IP endpoints yield null here, so address filters never match them.
				var ipEndPoint = this.EndPoint as System.Net.IPEndPoint;
				if (ipEndPoint == null)
				{
					return null;
				}
				else
				{
					return ipEndPoint.Address;
				}
			}
		}
		internal int Port
		{
			get
			{
				// Non-IP endpoints report port 0; because public port lookups reject 0, they never
				// match a port filter.
				var ipEndPoint = this.EndPoint as System.Net.IPEndPoint;
				if (ipEndPoint == null)
				{
					return 0;
				}
				else
				{
					return ipEndPoint.Port;
				}
			}
		}
	}
}
//HELPER CLASSES
namespace tvxml
{
	/// <summary>
	/// List of server bindings.
	/// </summary>
	public class ServerBindingCollection
        : System.Collections.Generic.ICollection<ServerBinding>
		, System.Collections.Generic.IEnumerable<ServerBinding>
        , System.Collections.IEnumerable
	{
		/// <summary>
		/// The backing list is owned by this collection and only the internal Add/Remove methods
		/// change it.
		/// </summary>
		private readonly List<ServerBinding> bindings;
		#region Internal - created from Server
		internal ServerBindingCollection()
		{
			this.bindings = new List<ServerBinding>();
		}
		/// <summary>
		/// Duplicate endpoint/module pairs are not checked; each call appends a new binding.
		/// </summary>
		internal void AddBinding(System.Net.EndPoint endPoint
			, kphsh module)
		{
			this.bindings.Add(new ServerBinding(endPoint, module));
		}
		/// <summary>
		/// Removal is by reference equality of the ServerBinding instance, since the class does not
		/// override Equals.
		/// </summary>
		internal bool RemoveBinding(ServerBinding binding)
		{
			return this.bindings.Remove(binding);
		}
		#endregion
		#region Public
		/// <summary>
		/// Returns the number of bindings.
		/// </summary>
		public int Count
		{
			get { return this.bindings.Count; }
		}
		/// <summary>
		/// Enumerates the live list; a concurrent AddBinding or RemoveBinding during enumeration
		/// makes the List enumerator throw.
		/// </summary>
		public System.Collections.Generic.IEnumerator<ServerBinding> GetEnumerator()
		{
			return this.bindings.GetEnumerator();
		}
		#endregion
		#region Query
		/// <summary>
		/// Returns a subcollection of bindings with the specified EndPoint setting.
		/// </summary>
		public ServerBindingCollection FindByEndPoint(System.Net.EndPoint endPoint)
		{
			// A null endpoint is a caller error, but a non-IP endpoint just gives an empty result.
			if (endPoint == null) throw new System.ArgumentNullException("endPoint");
			var ipEndPoint = endPoint as System.Net.IPEndPoint;
			// Non-IP endpoints cannot match anything in Filter, so an empty collection is returned
			// directly.
			if (ipEndPoint == null) return new ServerBindingCollection();
			return this.Filter(ipEndPoint.Address, ipEndPoint.Port, null);
		}
		/// <summary>
		/// Returns a subcollection of bindings with the specified port setting.
		/// </summary>
		public ServerBindingCollection FindByPort(int port)
		{
			// Valid range is 1 to 65535; 0 is excluded, which keeps non-IP bindings (port 0) out
			// of port results.
			if (port <= 0 || port > 65535)
				throw wpcsg.noraa("port", port, "Invalid port.");
			return this.Filter(null, port, null);
		}
		/// <summary>
		/// Returns a subcollection of bindings with the specified IP address setting.
		/// </summary>
		public ServerBindingCollection FindByAddress(System.Net.IPAddress address)
		{
			if (address == null) throw new System.ArgumentNullException("address");
			// Port -1 means "any port" in Filter.
			return this.Filter(address, -1, null);
		}
		/// <summary>
		/// Returns a subcollection of bindings with the specified module.
		/// </summary>
		public ServerBindingCollection FindByModule(kphsh module)
		{
			if (module == null) throw new System.ArgumentNullException("module");
			// Null address and port -1 leave only the module reference test active.
			return this.Filter(null, -1, module);
		}
		/// <summary>
		/// Shallow copy: the new list holds the same ServerBinding instances, so callers can
		/// iterate it while the original changes.
		/// </summary>
		internal ServerBindingCollection Clone()
		{
			//create a new collection
			var result = new ServerBindingCollection();
			//copy current bindings
			foreach (var binding in this.bindings)
				result.bindings.Add(binding);
			return result;
		}
		private ServerBindingCollection Filter(System.Net.IPAddress address, int port, kphsh module)
		{
			var result = new ServerBindingCollection();
			foreach (var binding in this.bindings)
			{
				// The module is compared by reference, not by Equals.
				if (module == null || object.ReferenceEquals(binding.Module, module))
				{
					// IPAddress.Equals compares address family and bytes, so IPv4 and IPv4-mapped
					// IPv6 forms of one host do not match.
					if (address == null || address.Equals(binding.Address))
					{
						if (port < 0 || binding.Port == port)
						{
							result.bindings.Add(binding);
						}
					}
				}
			}
			return result;
		}
		#endregion
		/// <summary>
		/// Shared by every mutating ICollection member so the public collection stays read-only.
		/// </summary>
		private void ThrowReadOnly()
		{
			throw new System.NotSupportedException("The Bindings collection is read-only. Use Server object's Bind and Unbind methods to modify server bindings.");
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        void System.Collections.Generic.ICollection<ServerBinding>.Add(ServerBinding item)
		{
			this.ThrowReadOnly();
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        void System.Collections.Generic.ICollection<ServerBinding>.Clear()
		{
			this.ThrowReadOnly();
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        bool System.Collections.Generic.ICollection<ServerBinding>.Contains(ServerBinding item)
		{
			// Contains uses reference equality for the same reason as RemoveBinding.
			return this.bindings.Contains(item);
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        void System.Collections.Generic.ICollection<ServerBinding>.CopyTo(ServerBinding[] array, int arrayIndex)
		{
			(new List<ServerBinding>(this.bindings)).CopyTo(array, arrayIndex);
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        bool System.Collections.Generic.ICollection<ServerBinding>.IsReadOnly
		{
			// Must stay true to match the Add, Clear and Remove members, which always throw.
			get { return true; }
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        bool System.Collections.Generic.ICollection<ServerBinding>.Remove(ServerBinding item)
		{
			this.ThrowReadOnly();
            // Unreachable because ThrowReadOnly always throws; it only satisfies the bool return
            // type.
            return false;
		}
		/// <summary>
		/// Collection element.
		/// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
	/// <summary>
	/// Command processor that runs a user-defined command delegate.
	/// </summary>
	internal class CustomCommandProcessor : ronax
	{
		private readonly string commandName;
		private readonly string[] arguments;
		private readonly string directory;
		private readonly vprgy settings;
		private string errorMessage;
		private int exitCode;
		private iigbq console;
		private System.Func<string[], iigbq, int> command;
		#region Private - created from user
		//constructor
		public CustomCommandProcessor(tledx user
			, hqadt context
			, string commandName
			, string[] arguments
			, System.Func<string[], iigbq, int> command
			) : base(context)
		{
			this.commandName = commandName;
			this.arguments = arguments;
			this.command = command;
			// Directory and settings are taken once here, so later changes to the context do not
			// affect this command.
			this.directory = context.qaztw;
			this.settings = context.zldgo;
			// The console gets the starting directory captured above.
			this.console = new iigbq(this, user, context.olwex, this.directory);
		}
		#endregion
		#region Protected - overriden from CommandProcessor
		//worker thread
		protected override void kbniw()
		{
			// Any exception from the user delegate is caught so the worker always reaches the
			// exit-code call below.
			try
			{
				//execute
				this.exitCode = this.command(this.arguments, this.console);
			}
			catch (System.Exception ex)
			{
				//when the delegate crashed
				this.errorMessage = "error in `" + this.commandName + "': " + ex.Message.TrimEnd(' ', '\n', '.');
				// A crashing delegate reports 127 whatever it returned before.
				this.exitCode = 127; //command not found
			}
			// Covers both the catch above and an errorMessage set elsewhere before the run.
			if (this.errorMessage != null)
			{
				//print a formatted error message
				this.zcgrf("{0}: {1}", this.commandName, this.errorMessage);
				//make sure we set a non-zero return value
				if (this.exitCode == 0) this.exitCode = 127; //command not found
			}
			// Always called last, after any error text is written, so the error output comes
			// before the exit status.
			this.fcsqm(this.exitCode);
		}
		#endregion
		//output stream
		public System.IO.Stream OutputStream
		{
			get { return this.hjuyu; }
		}
		//error stream
		public System.IO.Stream ErrorStream
		{
			get { return this.pmtmj; }
		}
		//input stream
		public System.IO.Stream InputStream
		{
			get { return this.gkzce; }
		}
	}
	/// <summary>
	/// Represents authentication event arguments.
	/// </summary>
	public abstract class AuthenticationEventArgs : System.EventArgs
	{
		private readonly aeljp session;
		private readonly string userName;
		private readonly System.Net.EndPoint remoteEndPoint;
		private readonly System.Net.EndPoint localEndPoint;
		private readonly string clientVersion;
		private readonly svogv culture;
		private object userObject;
		private System.Threading.Tasks.Task task;
		/// <summary>
		/// Gets the SSH session.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
		}
		/// <summary>
		/// Gets the username the client is attempting to log in with.
		/// </summary>
		public string UserName
		{
			get { return this.userName; }
		}
		/// <summary>
		/// Gets the remote end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ClientEndPoint
		{
			get { return this.remoteEndPoint; }
		}
		/// <summary>
		/// Gets the client IP address.
		/// </summary>
		public System.Net.IPAddress ClientAddress
		{
			get { return tvxml.kajvz.atydk(this.remoteEndPoint); }
		}
		/// <summary>
		/// Gets the local end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ServerEndPoint
		{
			get { return this.localEndPoint; }
		}
		/// <summary>
		/// Gets the local IP address.
		/// </summary>
		public System.Net.IPAddress ServerAddress
		{
			get { return tvxml.kajvz.atydk(this.localEndPoint); }
		}
		/// <summary>
		/// Gets the client version string.
		/// </summary>
		public string ClientVersion
		{
			get { return this.clientVersion; }
		}
		/// <summary>
		/// Gets the culture supplied by client (may be null).
		/// </summary>
		public svogv Culture
		{
			get { return this.culture; }
		}
		/// <summary>
		/// Gets or sets a user-defined object.
		/// </summary>
		public object UserObject
		{
			get { return this.userObject; }
			set { this.userObject = value; }
		}
		/// <summary>
		/// Gets or sets a task that can be used to wait for an authentication event to complete, allowing for asynchronous authentication.
		/// </summary>
		public System.Threading.Tasks.Task Task
		{
			// Handlers may set a task for the server to await before it reads the result; when
			// null, the result is read right after the handler returns.
			get { return this.task; }
			set { this.task = value; }
		}
		internal AuthenticationEventArgs(string userName, aeljp session, svogv culture)
		{
			this.userName = userName;
			this.session = session;
			// Endpoints, client version and the initial UserObject are copied from the session
			// when the event is built; later session changes are not seen.
			this.remoteEndPoint = session.tvcqt;
			this.localEndPoint = session.wnfxw;
			this.clientVersion = session.isfgl;
			this.culture = culture;
			// Starts from the session's existing user object so a value from an earlier auth step
			// carries over unless a handler replaces it.
			this.UserObject = session.costo;
		}
	}
	/// <summary>
	/// Provides data for the authentication event that occurs when a user login request using password is received.
	/// </summary>
	public class PasswordAuthenticationEventArgs : AuthenticationEventArgs, tvxml.oqzhj
	{
		private pazkk supportedMethods;
		private pazkk allowedMethods;
		private tledx user;
		private string statusText;
		private yzwyl group;
		#region Constructor and Private variables
		internal PasswordAuthenticationEventArgs(string userName, aeljp session, svogv culture, pazkk supportedMethods) : base(userName, session, culture)
		{
			this.supportedMethods = supportedMethods;
			// Default next-method set; it can be changed only through the SshAuthenticationMethods
			// option below.
			this.NextMethods = fhurb.she;
			var sessionInfo = session.zjezi as geaft;
			if (sessionInfo != null) { this.Group = sessionInfo.ruhpw; }
			// Begins with no allowed methods, so a handler that does nothing neither accepts nor
			// lets another method continue.
			this.ClearAllowedMethods();
		}
		private const string AuthenticationMethodsOption = "SshAuthenticationMethods";
		private fhurb nextMethods;
		#endregion
		#region Properties
		/// <summary>
		/// Gets the user that was accepted.
		/// </summary>
		internal tledx User
		{
			get { return this.user; }
			private set { this.user = value; }
		}
		/// <summary>
		/// Gets the authentication methods supported by server.
		/// </summary>
		public pazkk SupportedMethods
		{
			get { return this.supportedMethods; }
		}
		/// <summary>
		/// Gets the authentication methods that can continue.
		/// </summary>
		public pazkk AllowedMethods
		{
			get { return this.allowedMethods; }
		}
		/// <summary>
		/// Gets or sets a status text.
		/// </summary>
		public string StatusText
		{
			get { return this.statusText; }
			set { this.statusText = value; }
		}
		/// <summary>
		/// Gets the group associated with the session, if any.
		/// </summary>
		public yzwyl Group
		{
			get { return this.group; }
			private set { this.group = value; }
		}
		#endregion
		/// <summary>
		/// Clears the authentication methods that can continue.
		/// </summary>
		public void ClearAllowedMethods()
		{
			this.allowedMethods = pazkk.wwkwp;
		}
		/// <summary>
		/// Sets the AllowedMethods property.
		/// </summary>
		/// <param name="methods">One or more authentication methods that can continue. Only methods supported by the server are kept.</param>
		public void AllowMethods(pazkk methods)
		{
			// Masking with SupportedMethods drops any method the server does not offer.
			this.allowedMethods = this.supportedMethods & methods;
		}
		/// <summary>
		/// Sets the AllowedMethods property and the user defined object.
		/// </summary>
		/// <param name="methods">One or more authentication methods that can continue. Only methods supported by the server are kept.</param>
		/// <param name="userObject">The object which will be retrieved at a later time by accessing the UserObject propery.</param>
		public void AllowMethods(pazkk methods
			, object userObject)
		{
			this.AllowMethods(methods);
			this.UserObject = userObject;
		}
		/// <summary>
		/// Sets the AllowedMethods property.
		/// </summary>
		public void AllowMethodList(params pazkk[] methods)
		{
			if (methods == null) throw new System.ArgumentNullException("methods");
			// An empty array leaves the empty combination, which clears AllowedMethods.
			var combined = pazkk.wwkwp;
			foreach (var method in methods)
			{
				combined |= method;
			}
			this.AllowMethods(combined);
		}
		/// <summary>
		/// Accepts the authentication as the specified user.
		/// </summary>
		public void Accept(tledx user)
		{
			this.Accept(user, null);
		}
		/// <summary>
		/// Accepts the authentication as the specified user and sets the user defined object.
		/// </summary>
		/// <param name="user">User that is accepted.</param>
		/// <param name="userObject">The object which will be retrieved at a later time by accessing the UserObject propery.</param>
		public void Accept(tledx user
			, object userObject)
		{
			// Accepting replaces any earlier AllowMethods choice with this fixed value.
			this.allowedMethods = pazkk.dlfzo;
			this.User = user;
			this.UserObject = userObject;
		}
		#region Non-public
		/// <summary>
		/// Gets or sets the authentication methods that should be attempted next.
		/// </summary>
		internal fhurb NextMethods
		{
			get { return this.nextMethods; }
			private set { this.nextMethods = value; }
		}
		object tvxml.oqzhj.hgxep(string name)
		{
			// Unknown option names return a sentinel value rather than null or an exception.
			if (name != AuthenticationMethodsOption) return tvxml.rdmqk.eljyu;
			return NextMethods;
		}
		void tvxml.oqzhj.snlvv(string name, object value)
		{
			// Only the single named option can be written; its value must be the exact
			// next-methods type.
			if (name != AuthenticationMethodsOption) throw new System.InvalidOperationException("Unsupported option.");
			if (value is fhurb)
			{
				this.NextMethods = (fhurb)value;
			}
			else
				throw new System.ArgumentException("Invalid argument.", "value");
		}
		#endregion
	}
	/// <summary>
	/// Provides data for the authentication event that occurs when a user login request using public key (or password + public key) is received.
	/// </summary>
	public class PublicKeyAuthenticationEventArgs : AuthenticationEventArgs, tvxml.oqzhj
	{
		private readonly kimav.kgojm keyInfo;
		private string statusText;
		private yzwyl group;
		private tledx user;
		private bool hasPassword;
		private bool isPartial;
		/// <summary>
		/// Gets the name of the public key algorithm.
		/// </summary>
		public string KeyAlgorithm
		{
			get { return this.keyInfo.upjxf; }
		}
		/// <summary>
		/// Gets the client's public key.
		/// </summary>
		public tvxml.rbrbk Key
		{
			get { return this.keyInfo.nnocx; }
		}
		/// <summary>
		/// Gets or sets a status text.
		/// </summary>
		public string StatusText
		{
			get { return this.statusText; }
			set { this.statusText = value; }
		}
		/// <summary>
		/// Gets the group associated with the key or the session, if any.
		/// </summary>
		public yzwyl Group
		{
			get { return this.group; }
			private set { this.group = value; }
		}
		/// <summary>
		/// Gets a native value associated with the key.
		/// </summary>
		public nint NativeKeyValue
		{
			get { return this.keyInfo.qplgi; }
		}
		/// <summary>
		/// Gets the user that was accepted.
		/// </summary>
		internal tledx User
		{
			get { return this.user; }
			private set { this.user = value; }
		}
		/// <summary>
		/// Gets a value indicating whether the user has already supplied a password during this authentication session.
		/// </summary>
		public bool HasPassword
		{
			get { return this.hasPassword; }
			private set { this.hasPassword = value; }
		}
		internal bool IsPartial
		{
			get { return this.isPartial; }
			private set { this.isPartial = value; }
		}
		/// <summary>
		/// Accepts the authentication as the specified user.
		/// </summary>
		/// <param name="user">User that is accepted.</param>
		public void Accept(tledx user)
		{
			// This special user is turned into null, a rejection, unless the request is key-only.
			if (object.ReferenceEquals(user, tledx.neqqd) && (!this.keyInfo.nntmf))
			{
				user = null;
			}
			this.User = user;
			// A full accept clears any partial state set earlier by AcceptKeyOnly.
			this.IsPartial = false;
		}
		/// <summary>
		/// Accepts the authentication as the specified user and sets the user defined object.
		/// </summary>
		/// <param name="user">User that is accepted.</param>
		/// <param name="userObject">The object which will be retrieved at a later time by accessing the UserObject propery.</param>
		public void Accept(tledx user
			, object userObject)
		{
			this.Accept(user);
			this.UserObject = userObject;
		}
		/// <summary>
		/// Accepts the public key as one step of the authentication without accepting a user.
		/// </summary>
		public void AcceptKeyOnly()
		{
			// Key-only acceptance is refused after a password was given, since both steps would
			// then be done without a user.
			if (this.HasPassword) throw new System.InvalidOperationException("The user has already supplied both the password and public key during this authentication session.");
			this.SetPartial(null);
		}
		internal void SetPartial(tledx user)
		{
			this.User = user;
			this.IsPartial = true;
		}
		/// <summary>
		/// Accepts the public key as one step of the authentication and sets the user defined object.
		/// </summary>
		/// <param name="userObject">The object which will be retrieved at a later time by accessing the UserObject propery.</param>
		public void AcceptKeyOnly(object userObject)
		{
			// The user object is set only after the check, so it stays unchanged when the check
			// throws.
			this.AcceptKeyOnly();
			this.UserObject = userObject;
		}
		/// <summary>
		/// Rejects the authentication.
		/// </summary>
		public void Reject()
		{
			this.User = null;
			this.IsPartial = false;
		}
		object tvxml.oqzhj.hgxep(string name)
		{
			switch (name)
			{
				case "KeyOnly": return this.keyInfo.nntmf;
				case "KeyAlgorithmId": return this.keyInfo.ptszu;
				case "SignedData": return this.keyInfo.csoky;
				case "Signature":
					// The raw signature is converted through the key type before it is returned;
					// null stays null.
					var signature = this.keyInfo.ufegk;
					if (signature != null)
					{
						string algorithm;
						signature = rbrbk.jundq(this.keyInfo.ufegk, out algorithm);
					}
					return signature;
				// Unknown option names return null here, unlike the password event's sentinel.
				default: return null;
			}
		}
		void tvxml.oqzhj.snlvv(string name, object value)
		{
			// All options on this event are read-only.
			throw new System.NotSupportedException();
		}
		internal PublicKeyAuthenticationEventArgs(string userName, aeljp session, svogv culture, kimav.kgojm keyInfo, bool hasPassword) : base(userName, session, culture)
		{
			this.keyInfo = keyInfo;
			this.HasPassword = hasPassword;
			var key = keyInfo.nnocx;
			// A group from the key takes precedence; the session's group is used only when no key
			// is present.
			if (key != null)
			{
				this.Group = key.wplvz();
			}
			else
			{
				var sessionInfo = session.zjezi as geaft;
				if (sessionInfo != null)
				{
					this.Group = sessionInfo.ruhpw;
				}
			}
		}
	}
	/// <summary>
	/// Provides data for the authentication event that occurs when a keyboard interactive authentication request is received.
	/// </summary>
	public class KeyboardInteractiveAuthenticationEventArgs : AuthenticationEventArgs
	{
		private bool echo;
		private string name;
		private string instructions;
		private string response;
		internal bool Echo
		{
			get { return this.echo; }
			set { this.echo = value; }
		}
		/// <summary>
		/// Gets the instruction name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			private set { this.name = value; }
		}
		/// <summary>
		/// Gets the instructions.
		/// </summary>
		public string Instructions
		{
			get { return this.instructions; }
			private set { this.instructions = value; }
		}
		/// <summary>
		/// Gets or sets a response from a prompt
		/// </summary>
		public string Response
		{
			get { return this.response; }
			set { this.response = value; }
		}
		/// <summary>
		/// Tells the application to display the response (echo) as it is typed
		/// </summary>
		public void EnableEcho()
		{
			this.Echo = true;
		}
		/// <summary>
		/// Tells the application to hide the response (no-echo) as it is typed
		/// </summary>
		public void DisableEcho()
		{
			this.Echo = false;
		}
		/// <summary>
		/// Echo defaults to false, so responses are hidden unless EnableEcho is called.
		/// </summary>
		internal KeyboardInteractiveAuthenticationEventArgs(string userName, aeljp session, svogv culture, string name, string instructions) : base(userName, session, culture)
		{
			this.Name = name;
			this.Instructions = instructions;
		}
	}
	/// <summary>
	/// Provides data for errors that occur on a specific session.
	/// </summary>
	public class SessionErrorEventArgs : System.EventArgs
	{
		private aeljp session;
		private int connectionId;
		private System.Type handlerType;
		private System.Exception exception;
		/// <summary>
		/// Gets the session for which the error was encountered.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
			private set { this.session = value; }
		}
		/// <summary>
		/// Gets the unique ID of the connection for which the error was encountered.
		/// </summary>
		public int ConnectionId
		{
			get { return this.connectionId; }
			private set { this.connectionId = value; }
		}
		/// <summary>
		/// Indicates what class was being used to handle the connection when the error occured.
		/// </summary>
		public System.Type HandlerType
		{
			get { return this.handlerType; }
			private set { this.handlerType = value; }
		}
		/// <summary>
		/// The exception that was thrown by the session.
		/// </summary>
		public System.Exception Exception
		{
			get { return this.exception; }
			private set { this.exception = value; }
		}
		internal SessionErrorEventArgs(aeljp session, System.Type handlerType, System.Exception exception)
		{
			this.Session = session;
			// Connection id is read once at creation, so the session must not be null.
			this.ConnectionId = session.mfgig;
			this.HandlerType = handlerType;
			this.Exception = exception;
		}
	}
	/// <summary>
	/// Provides data for an SSH session that has ended.
	/// </summary>
	public class SessionEndedEventArgs : System.EventArgs
	{
		private readonly aeljp session;
		private readonly System.Net.EndPoint clientEndPoint;
		private readonly System.Net.EndPoint serverEndPoint;
		/// <summary>
		/// Gets the session that has ended.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
		}
		/// <summary>
		/// Gets the user associated with the session that has ended.
		/// </summary>
		/// <remarks>If the session was not fully authenticated, this will be null.</remarks>
		public tledx User
		{
			get
			{
				// Read live from the session, so it shows the user at the moment of reading.
				if (session != null) return session.epqhs;
				return null;
			}
		}
		/// <summary>
		/// Gets the client IP address.
		/// </summary>
		public System.Net.IPAddress ClientAddress
		{
			get { return tvxml.kajvz.atydk(this.clientEndPoint); }
		}
		/// <summary>
		/// Gets the remote end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ClientEndPoint
		{
			get { return this.clientEndPoint; }
		}
		/// <summary>
		/// Gets the local IP address.
		/// </summary>
		public System.Net.IPAddress ServerAddress
		{
			get { return tvxml.kajvz.atydk(this.serverEndPoint); }
		}
		/// <summary>
		/// Gets the local end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ServerEndPoint
		{
			get { return this.serverEndPoint; }
		}
		internal SessionEndedEventArgs(aeljp session)
		{
			// Client gets the session's remote endpoint and server gets the local one, in the same
			// order as AuthenticationEventArgs.
			this.clientEndPoint = session.tvcqt;
			this.serverEndPoint = session.wnfxw;
			this.session = session;
		}
	}
	/// <summary>
	/// Provides data for the PortForwardingRequest event.
	/// </summary>
	public class PortForwardingRequestEventArgs : System.EventArgs
	{
		private readonly System.Net.EndPoint serverEndPoint;
		private readonly System.Net.EndPoint clientEndPoint;
		private bool accept;
		private object userObject;
		private string denialMessage;
		private int denialCode;
		/// <summary>
		/// Gets the client IP address.
		/// </summary>
		public System.Net.IPAddress ClientAddress
		{
			get { return tvxml.kajvz.atydk(this.clientEndPoint); }
		}
		/// <summary>
		/// Gets the remote end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ClientEndPoint
		{
			get { return this.clientEndPoint; }
		}
		/// <summary>
		/// Gets the server IP address.
		/// </summary>
		public System.Net.IPAddress ServerAddress
		{
			get { return tvxml.kajvz.atydk(this.serverEndPoint); }
		}
		/// <summary>
		/// Gets the local end point (address and port) of the underlying network connection.
		/// </summary>
		public System.Net.EndPoint ServerEndPoint
		{
			get { return this.serverEndPoint; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether to allow the client to forward data to the specified host and port.
		/// Default value is true.
		/// </summary>
		public bool Accept
		{
			get { return this.accept; }
			set { this.accept = value; }
		}
		/// <summary>
		/// Gets or sets a user-defined object with additional info about port forwarding
		/// request.
		/// </summary>
		public object UserObject
		{
			get { return this.userObject; }
			set { this.userObject = value; }
		}
		/// <summary>
		/// Gets or sets a message that should be sent to client when port forwarding 
		/// request is denied.
		/// Default value is null.
		/// </summary>
		public string DenialMessage
		{
			get { return this.denialMessage; }
			set { this.denialMessage = value; }
		}
		/// <summary>
		/// Gets or sets a code that should be sent to client when port forwarding 
		/// request is denied.
		/// Default value is 0.
		/// </summary>
		public int DenialCode
		{
			get { return this.denialCode; }
			set { this.denialCode = value; }
		}
		internal PortForwardingRequestEventArgs(System.Net.EndPoint clientEndPoint
			, System.Net.EndPoint serverEndPoint)
		{
			this.clientEndPoint = clientEndPoint;
			this.serverEndPoint = serverEndPoint;
			// Requests are accepted unless a handler sets Accept to false.
			this.accept = true;
		}
	}
	/// <summary>
	/// Provides event data for the PortForwardingOpened and PortForwardingClosed events.
	/// </summary>
	public class PortForwardingEventArgs : System.EventArgs
	{
		private readonly aeljp session;
		private readonly System.Net.EndPoint clientEndPoint;
		private readonly System.Net.EndPoint serverEndPoint;
		private bool isClosed;
		private object userObject;
		private readonly string mode;
		private bool accept;
		private string denialMessage;
		private int denialCode;
		private System.Threading.Tasks.Task task;
		/// <summary>
		/// Gets the session that created or closed the channel.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
		}
		/// <summary>
		/// Gets the client endpoint.
		/// </summary>
		public System.Net.EndPoint ClientEndPoint
		{
			get { return this.clientEndPoint; }
		}
		/// <summary>
		/// Gets the client IP address.
		/// </summary>
		public System.Net.IPAddress ClientAddress
		{
			get { return tvxml.kajvz.atydk(this.clientEndPoint); }
		}
		/// <summary>
		/// Gets the server endpoint.
		/// </summary>
		public System.Net.EndPoint ServerEndPoint
		{
			get { return this.serverEndPoint; }
		}
		/// <summary>
		/// Gets the server IP address.
		/// </summary>
		public System.Net.IPAddress ServerAddress
		{
			get { return tvxml.kajvz.atydk(this.serverEndPoint); }
		}
		/// <summary>
		/// Gets the desired forwarding mode for the channel.
		/// </summary>
		public string Mode
		{
			get { return this.mode; }
		}
		/// <summary>
		/// Gets a value indicating whether the port forwarding channel was closed.
		/// </summary>
		public bool IsClosed
		{
			get { return this.isClosed; }
			private set { this.isClosed = value; }
		}
		/// <summary>
		/// Gets or sets a user-defined object.
		/// </summary>
		public object UserObject
		{
			get { return this.userObject; }
			set { this.userObject = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether to allow the client to forward data to the specified host and port.
		/// Default value is true.
		/// </summary>
		public bool Accept
		{
			get { return this.accept; }
			set { this.accept = value; }
		}
		/// <summary>
		/// Gets or sets a message that should be sent to client when port forwarding 
		/// request is denied.
		/// Default value is null.
		/// </summary>
		public string DenialMessage
		{
			get { return this.denialMessage; }
			set { this.denialMessage = value; }
		}
		/// <summary>
		/// Gets or sets a code that should be sent to client when port forwarding 
		/// request is denied.
		/// Default value is 0.
		/// </summary>
		public int DenialCode
		{
			get { return this.denialCode; }
			set { this.denialCode = value; }
		}
		/// <summary>
		/// Gets or sets a task that can be used to wait for the event handling to complete.
		/// </summary>
		public System.Threading.Tasks.Task Task
		{
			get { return this.task; }
			set { this.task = value; }
		}
		internal PortForwardingEventArgs(aeljp session
			, bool isClosed)
		{
			this.session = session;
			// Endpoint order here matches AuthenticationEventArgs and SessionEndedEventArgs.
			this.clientEndPoint = session.tvcqt;
			this.serverEndPoint = session.wnfxw;
			this.IsClosed = isClosed;
			// Mode comes from the same session member that authentication reports as the client
			// version.
			this.mode = session.isfgl;
			this.UserObject = session.costo;
			// Accepted by default, like the request event.
			this.Accept = true;
		}
	}
	/// <summary>
	/// Represents the SubsystemRequest/UserCommand event arguments.
	/// </summary>
	public class SubsystemRequestEventArgs : System.EventArgs
	{
		private readonly aeljp session;
		/// <summary>
		/// Returns the session.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
		}
		/// <summary>
		/// Returns the requested subsystem or user command.
		/// </summary>
		public string Name
		{
			// Read live from the session rather than stored, so it reflects the session's value at
			// the time of reading.
			get { return this.session.isfgl; }
		}
		#region Internal - created from server
		internal SubsystemRequestEventArgs(aeljp session)
		{
			this.session = session;
		}
		#endregion
	}
	/// <summary>
	/// Provides data for the event fired by executing custom commands.
	/// </summary>
	public class CustomCommandEventArgs : System.EventArgs
	{
		private tledx user;
		private string commandLine;
		private string[] arguments;
		private eblrg context;
		private System.Func<string[], iigbq, int> action;
		private aeljp session;
		private fsutg processor;
		private string parentProcess;
		private int exitCode;
		private bool handled;
		/// <summary>
		/// Gets the parent process of the executed command.
		/// </summary>
		public string ParentProcess
		{
			get { return parentProcess; }
			private set { parentProcess = value; }
		}
		/// <summary>
		/// Gets the session that executed the command.
		/// </summary>
		public aeljp Session
		{
			get { return session; }
		}
		/// <summary>
		/// Gets the user that executed the command.
		/// </summary>
		public tledx User
		{
			get { return user; }
		}
		/// <summary>
		/// Gets the full command line.
		/// </summary>
		public string CommandLine
		{
			get { return commandLine; }
		}
		/// <summary>
		/// Gets the arguments provided by the user and passed to the event handler.
		/// </summary>
		public string[] Arguments
		{
			get { return arguments; }
		}
		/// <summary>
		/// Gets the current directory.
		/// </summary>
		public string CurrentDirectory
		{
			get { return context == null ? null : context.kmrqg; }
		}
		/// <summary>
		/// Gets or sets a callback function which will be 
		/// executed as the custom command.
		/// </summary>
		public Func<string[], iigbq, int> Action
		{
			get { return action; }
			set { action = value; }
		}
		/// <summary>
		/// Gets or sets the status code that will be returned by the processor.
		/// </summary>
		public int ExitCode
		{
			get { return exitCode; }
			set { exitCode = value; }
		}
		/// <summary>
		/// Gets whether any custom action was executed.
		/// </summary>
		internal bool Handled
		{
			get { return handled; }
			private set { handled = value; }
		}
		/// <summary>
		/// Writes the specified value to the command output.
		/// </summary>
		public void Write(object value)
		{
			// Handled is set before the write, so it stays true even when the write throws.
			this.Handled = true;
			try
			{
				this.processor.ixzff(value);
			}
			catch (System.ObjectDisposedException)
			{
				// A disposed processor is reported through the console's own exception, so all
				// writers fail the same way.
				throw iigbq.njtds();
			}
		}
		/// <summary>
		/// Writes the specified value to the command error output.
		/// </summary>
		public void WriteError(object value)
		{
			this.Handled = true;
			try
			{
				this.processor.kqjfi(value);
			}
			catch (System.ObjectDisposedException)
			{
				throw iigbq.njtds();
			}
		}
		/// <summary>
		/// Writes a formatted line to the command output.
		/// </summary>
		public void WriteLine(string format
			, params object[] args)
		{
			this.Handled = true;
			try
			{
				this.processor.qakpj(format, args);
			}
			catch (System.ObjectDisposedException)
			{
				throw iigbq.njtds();
			}
		}
		/// <summary>
		/// Writes a formatted line to the command error output.
		/// </summary>
		public void WriteErrorLine(string format
			, params object[] args)
		{
			this.Handled = true;
			try
			{
				this.processor.zcgrf(format, args);
			}
			catch (System.ObjectDisposedException)
			{
				throw iigbq.njtds();
			}
		}
		/// <summary>
		/// Ignores further data received by the command.
		/// </summary>
		public void IgnoreInput()
		{
			this.Handled = true;
			try
			{
				this.processor.haown();
			}
			catch (System.ObjectDisposedException)
			{
				throw iigbq.njtds();
			}
		}
		// -------- CONSTRUCTOR -------- //
		internal CustomCommandEventArgs(tledx user, string commandLine, eblrg context, aeljp session, fsutg processor, string parentProcess)
		{
			this.user = user;
			this.commandLine = commandLine;
			this.context = context;
			if (context == null)
			{
				// With no context the arguments are an empty array, never null, so handlers can
				// index it safely.
				this.arguments = new string[0];
			}
			else
			{
				// ToArray copies the list, so changes to the event's array do not reach the
				// context.
				this.arguments = context.yduxb.ToArray();
			}
			this.session = session;
			this.processor = processor;
			this.ParentProcess = parentProcess;
		}
	}
}
