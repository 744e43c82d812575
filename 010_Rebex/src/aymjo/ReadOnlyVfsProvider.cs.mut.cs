using System;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace aymjo
{
	/// <summary>
	/// Decorator that makes the underlying provider read-only.
	/// </summary>
	internal class VfsProviderReadOnlyDecorator : pzzoz
	{
		
		public const string ReadOnlyMessage = "Operation is not supported on read-only file system.";

		
		/// <summary>
		/// Name of the provider returned by <see cref="ToString()" /> method.
		/// </summary>
		private const string ProviderName = "VfsProviderReadOnlyDecorator";
		
		
		private readonly VfsProviderReadOnlyDecorator.DecoratorBehavior behavior;
		
		
		/// <summary>
		/// Initializes new instance of the <see cref="VfsProviderReadOnlyDecorator"/> class.
		/// Uses default behavior for all read-only operations.
		/// </summary>
		/// <param name="underlyingVfsProvider"> Underlying provider </param>
		public VfsProviderReadOnlyDecorator(cuxuu underlyingVfsProvider)
			: base(underlyingVfsProvider)
		{
			// The default behavior is shared by every decorator built with it; changing its rules
			// affects all of them.
			behavior = VfsProviderReadOnlyDecorator.DecoratorBehavior.Default;
			// Subscribing to the underlying provider's change events also blocks changes that
			// reach it without going through this decorator.
			SubscribeEvents();
		}
		
		
		/// <summary>
		/// Initializes new instance of the <see cref="VfsProviderReadOnlyDecorator"/> class.
		/// Uses given behavior for all read-only operations, or the default behavior when none is given.
		/// </summary>
		/// <param name="underlyingVfsProvider"> Underlying provider </param>
		/// <param name="decoratorBehavior"> Behavior for read-only operations </param>
		public VfsProviderReadOnlyDecorator(cuxuu underlyingVfsProvider, VfsProviderReadOnlyDecorator.DecoratorBehavior decoratorBehavior)
			: this(underlyingVfsProvider)
		{
			// A null behavior falls back to the shared default, which denies every rule.
			VfsProviderReadOnlyDecorator.DecoratorBehavior selected = decoratorBehavior;
			if (decoratorBehavior == null)
			{
				selected = VfsProviderReadOnlyDecorator.DecoratorBehavior.Default;
			}
			behavior = selected;
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the write rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh ieclj(ghsrh directory, ghsrh node)
		{
			cnhne();
			// The write rule is checked against the parent directory's path and the new node
			// before the call is passed on.
			EnsureWriteAllowed(directory.cwevv, node);
			return ((ejbpv)sxxbk).ieclj(directory, node);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the write rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh sxwix(wqmsy directoryPath, ghsrh node)
		{
			cnhne();
			EnsureWriteAllowed(directoryPath, node);
			return ((ejbpv)sxxbk).sxwix(directoryPath, node);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh jdtbk(ghsrh node, ghsrh target)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh uwutu(ghsrh node, wqmsy targetPath)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh yuzsn(wqmsy path, ghsrh target)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh zrnxd(ghsrh node, ghsrh target)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh idljy(wqmsy path, wqmsy targetPath)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh topma(wqmsy path, ghsrh target)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh pyftp(ghsrh node, wqmsy targetPath)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the remove rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh phbex(ghsrh node)
		{
			cnhne();
			// The remove rule sees the path of the node being removed.
			EnsureRemoveAllowed(node.cwevv);
			return ((ejbpv)sxxbk).phbex(node);
		}
		
		
		/// <summary>
		/// Calls the underlying VFS provider function.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function.</returns>
		public override ghsrh xmmfl(wqmsy path)
		{
			cnhne();
			return ((ejbpv)sxxbk).xmmfl(path);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node name.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh pxpdx(ghsrh node, string newName)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can create directory.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh pvfqg(wqmsy path, string name)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node attributes.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh idpdj(ghsrh node, Rebex.IO.FileSystem.NodeAttributes attributes)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node attributes.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException">File system is read-only</exception>
		public override ghsrh wbnzg(wqmsy path, Rebex.IO.FileSystem.NodeAttributes attributes)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node time (e.g. time of last modification).
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh vthza(ghsrh node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node time (e.g. time of last modification).
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh cwenf(wqmsy path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException for operations that can change node custom state.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override void smoei<T>(object owner, string key, T value)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the content write rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh zfyyp(ghsrh node, Rebex.IO.FileSystem.NodeContent content)
		{
			cnhne();
			EnsureContentWriteAllowed(node.cwevv, content);
			return ((ejbpv)sxxbk).zfyyp(node, content);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the content write rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override ghsrh ziyps(wqmsy path, Rebex.IO.FileSystem.NodeContent content)
		{
			cnhne();
			EnsureContentWriteAllowed(path, content);
			return ((ejbpv)sxxbk).ziyps(path, content);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the stream access rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override onxet jhxbe(string name, onxet state, qgalv parameters)
		{
			cnhne();
			// Stream access and stream creation have their own rules; all other stream operations
			// are refused outright.
			if (behavior.DenyStreamAccess())
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
			return ((tyaqu)sxxbk).jhxbe(name, state, parameters);
		}
		
		
		/// <summary>
		/// Always throws FileSystemIsReadOnlyException.
		/// </summary>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override rsthc ceyij(string name, onxet state, qgalv parameters)
		{
			cnhne();
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if the stream creation rule denies the operation.
		/// </summary>
		/// <returns>Result of the underlying VFS provider function if the operation is allowed.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override dmqrs iqyud(string name, onxet state, qgalv parameters)
		{
			cnhne();
			if (behavior.DenyStreamCreation())
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
			return ((tyaqu)sxxbk).iqyud(name, state, parameters);
		}
		
		
		/// <summary>
		/// Creates a read-only decorator with a copy of this decorator's behavior around the given provider.
		/// </summary>
		/// <returns>New read-only decorator.</returns>
		public override cuxuu fdrnt(cuxuu underlyingVfsProvider)
		{
			cnhne();
			// The new decorator gets a copy of the rule set, so replacing a rule on one decorator
			// later does not change the other; the rule delegates themselves are still shared.
			VfsProviderReadOnlyDecorator.DecoratorBehavior behaviorCopy = new VfsProviderReadOnlyDecorator.DecoratorBehavior(behavior);
			return (new VfsProviderReadOnlyDecorator(underlyingVfsProvider, behaviorCopy));
		}
		
		
		/// <summary>
		/// Throws FileSystemIsReadOnlyException if write access to the content is requested, otherwise returns the content from the base implementation.
		/// </summary>
		/// <returns>Node content provided by the base implementation.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override Rebex.IO.FileSystem.NodeContent wokcz(ghsrh node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
		{
			cnhne();
			EnsureNoWriteAccess(contentParameters);
			// The content from the base implementation is passed through gqbwe before it is handed
			// to the caller.
			return base.wokcz(node, contentParameters).gqbwe();
		}
		
		
		/// <summary>
		/// Returns a <c>String</c> that represents the current <c>Object</c>.
		/// </summary>
		/// <returns>A <c>String</c> that represents the current <c>Object</c>.</returns>
		/// <remarks>
		/// Overrides the <c>Object&#46;ToString()</c> method.
		/// </remarks>
		public override string ToString()
		{
			return ProviderName;
		}
		
		
		private static void EnsureNoWriteAccess(Rebex.IO.FileSystem.NodeContentParameters contentParameters)
		{
			if (IsWriteAccess(contentParameters))
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
		}
		
		
		private static bool IsWriteAccess(Rebex.IO.FileSystem.NodeContentParameters contentParameters)
		{
			// Bit 2 of the access type marks write access, so any mode with that bit set, such as
			// read-write, is refused even when reading is also asked for.
			return (((int)contentParameters.AccessType & 2) == 2);
		}
		

		/// <summary>
		/// Checks that the requested node content is not opened for writing.
		/// </summary>
		/// <returns>Node content provided by the base implementation.</returns>
		/// <exception cref="FileSystemIsReadOnlyException"> File system is read-only </exception>
		public override Rebex.IO.FileSystem.NodeContent enusm(wqmsy path, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
		{
			// Unlike the node overload, this one does not call cnhne before checking.
			EnsureNoWriteAccess(contentParameters);
			return base.enusm(path, contentParameters).gqbwe();
		}


		/// <summary>
		/// Handlers are removed only on explicit dispose, so a decorator disposed of with disposing
		/// false stays subscribed to the underlying provider.
		/// </summary>
		protected override void wltzt(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			UnsubscribeEvents();

			base.wltzt(disposing);
		}
		
		
		private void EnsureContentWriteAllowed(wqmsy path, Rebex.IO.FileSystem.NodeContent content)
		{
			if (behavior.DenyContentWrite(path, content))
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
		}
		
		
		private void EnsureRemoveAllowed(wqmsy path)
		{
			if (behavior.DenyRemove(path))
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
		}
		
		
		private void EnsureWriteAllowed(wqmsy path, ghsrh node)
		{
			if (behavior.DenyWrite(path, node))
			{
				throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
			}
		}
		
		
		private void SubscribeEvents()
		{
			sxxbk.csspi += OnNodeCreating;
			sxxbk.lolkh += RejectChange;
			sxxbk.gdzyh += RejectChange;
			sxxbk.dumra += OnNodeDeleting;
			sxxbk.nbhha += RejectChange;
			sxxbk.tbqvp += RejectChange;
			sxxbk.ttatu += RejectChange;
			sxxbk.iuybd += RejectChange;
			sxxbk.rkimg += OnContentSaving;
		}
		
		
		/// <summary>
		/// Deleting is refused only when the remove rule denies the node's path, matching phbex.
		/// </summary>
		private void OnNodeDeleting(object sender, fwdma<ghsrh> e)
		{
			if (behavior.DenyRemove(e.fomsb.cwevv))
			{
				RejectChange(sender, e);
			}
		}
		
		
		/// <summary>
		/// A node with no parent is always refused; otherwise the write rule is checked against the
		/// parent's path, as ieclj does with its directory.
		/// </summary>
		private void OnNodeCreating(object sender, fwdma<ghsrh> e)
		{
			ghsrh parent = e.fomsb.pgiqu;
			if (parent == null || behavior.DenyWrite(e.fomsb.pgiqu.cwevv, e.fomsb))
			{
				RejectChange(sender, e);
			}
		}
		
		
		/// <summary>
		/// Throwing from the event handler aborts the change in the underlying provider.
		/// </summary>
		private void RejectChange(object sender, System.EventArgs e)
		{
			throw new FileSystemIsReadOnlyException(ReadOnlyMessage);
		}


		private void UnsubscribeEvents()
		{
			sxxbk.csspi -= OnNodeCreating;
			sxxbk.lolkh -= RejectChange;
			sxxbk.gdzyh -= RejectChange;
			sxxbk.dumra -= OnNodeDeleting;
			sxxbk.nbhha -= RejectChange;
			sxxbk.tbqvp -= RejectChange;
			sxxbk.ttatu -= RejectChange;
			sxxbk.iuybd -= RejectChange;
			sxxbk.rkimg -= OnContentSaving;
		}

		
		/// <summary>
		/// Saving is refused only when the content write rule denies the node's path and content,
		/// matching zfyyp and ziyps.
		/// </summary>
		private void OnContentSaving(object sender, fwdma<System.Tuple<ghsrh, NodeContent>> e)
		{
			if (behavior.DenyContentWrite(e.fomsb.Item1.cwevv, e.fomsb.Item2))
			{
				RejectChange(sender, e);
			}
		}
		
		
		/// <summary>
		/// A set of deny rules, one delegate per operation kind; a rule that returns true makes the
		/// decorator throw FileSystemIsReadOnlyException.
		/// </summary>
		public class DecoratorBehavior
		{
			
			private Func<wqmsy, ghsrh, bool> denyWrite;
			
			
			private Func<wqmsy, bool> denyRemove;
			
			
			private Func<bool> denyStreamCreation;
			
			
			private Func<bool> denyStreamAccess;
			
			
			private Func<wqmsy, Rebex.IO.FileSystem.NodeContent, bool> denyContentWrite;
			
			
			/// <summary>
			/// Every rule starts out denying, so a new behavior is fully read-only until a rule is
			/// replaced.
			/// </summary>
			public DecoratorBehavior()
			{
				DenyWrite = (path, node) => true;
				DenyRemove = path => true;
				DenyContentWrite = (path, content) => true;
				DenyStreamCreation = () => true;
				DenyStreamAccess = () => true;
			}
			
			
			/// <summary>
			/// Copies the delegate references, so replacing a rule on the copy leaves the original
			/// unchanged.
			/// </summary>
			public DecoratorBehavior(VfsProviderReadOnlyDecorator.DecoratorBehavior originalDecoratorBehavior)
			{
				if (originalDecoratorBehavior == null)
				{
					throw new ArgumentNullException("originalDecoratorBehavior");
				}
				DenyWrite = originalDecoratorBehavior.DenyWrite;
				DenyRemove = originalDecoratorBehavior.DenyRemove;
				DenyContentWrite = originalDecoratorBehavior.DenyContentWrite;
				DenyStreamCreation = originalDecoratorBehavior.DenyStreamCreation;
				DenyStreamAccess = originalDecoratorBehavior.DenyStreamAccess;
			}
			
			
			public Func<wqmsy, ghsrh, bool> DenyWrite
			{
				get
				{
					return denyWrite;
				}
				set
				{
					denyWrite = value;
				}
			}
			
			
			public Func<wqmsy, bool> DenyRemove
			{
				get
				{
					return denyRemove;
				}
				set
				{
					denyRemove = value;
				}
			}
			
			
			public Func<bool> DenyStreamCreation
			{
				get
				{
					return denyStreamCreation;
				}
				set
				{
					denyStreamCreation = value;
				}
			}
			
			
			public Func<bool> DenyStreamAccess
			{
				get
				{
					return denyStreamAccess;
				}
				set
				{
					denyStreamAccess = value;
				}
			}
			
			
			public Func<wqmsy, Rebex.IO.FileSystem.NodeContent, bool> DenyContentWrite
			{
				get
				{
					return denyContentWrite;
				}
				set
				{
					denyContentWrite = value;
				}
			}
			
			
			public static VfsProviderReadOnlyDecorator.DecoratorBehavior Default
			{
				get
				{
					return defaultBehavior;
				}
			}
			
			
			
			/// <summary>
			/// One shared instance; its rules are settable, so changing them changes the default
			/// for every decorator that uses it.
			/// </summary>
			private static readonly VfsProviderReadOnlyDecorator.DecoratorBehavior defaultBehavior = new VfsProviderReadOnlyDecorator.DecoratorBehavior();
		}
	}
	
	
	/// <summary>
	/// Application level VFS providers manager.
	/// </summary>
	internal static class VfsProviderManager
	{
		/// <summary>
		/// VFS providers registered by protocol name.
		/// </summary>
		private static readonly exoel<string, ejbpv> providers = new exoel<string, ejbpv>(System.StringComparer.OrdinalIgnoreCase, 8);

		/// <summary>
		/// Lazy custom VFS providers.
		/// </summary>
		private static readonly exoel<System.Guid, System.Lazy<pyixh>> customProviders = new exoel<System.Guid, System.Lazy<pyixh>>(null, 8);

		/// <summary>
		/// Message mask for exception thrown on duplicated vfs provider registration.
		/// </summary>
		private const string AlreadyRegisteredMessage = "VFS provider already registered for protocol {0}.";

		/// <summary>
		/// Message mask for exception thrown when no vfs provider is registered for a protocol.
		/// </summary>
		private const string NotRegisteredMessage = "VFS provider is not registered for protocol {0}.";

		private static readonly axwzy cacheManager = new ysxgg();

		/// <summary>
		/// Executes operation to get details about given node.
		/// </summary>
		/// <param name="nodePath">Path to node.</param>
		/// <returns>Details about specified node.</returns>
		/// <exception cref="ArgumentException"><paramref name="nodePath"/> is a relative path.</exception>
		/// <exception cref="FileSystemException">No provider registered for the protocol of <paramref name="nodePath"/>.</exception>
		public static ghsrh GetNodeInfo(wqmsy nodePath)
		{
			// Only absolute paths carry a protocol that can pick a provider.
			if (nodePath.ivors)
			{
				throw new ArgumentException("nodePath");
			}
			return ((cukxo)GetRegisteredProvider(nodePath.wchhm)).tccpn(nodePath);
		}
		
		
		/// <summary>
		/// Returns VFS provider associated with given protocol.
		/// </summary>
		/// <param name="protocolName">Protocol name.</param>
		/// <returns>VFS instance.</returns>
		/// <exception cref="FileSystemException">No provider registered for <paramref name="protocolName"/> protocol.</exception>
		public static ejbpv GetRegisteredProvider(string protocolName)
		{
			ejbpv provider = GetProvider(protocolName);
			if (provider == null)
			{
				throw new FileSystemException(yvbhm.qjjot(NotRegisteredMessage, (object)protocolName));
			}
			return provider;
		}
		
		
		/// <summary>
		/// Returns VFS provider for given protocol or returns given default provider.
		/// </summary>
		/// <param name="protocolName">Protocol name. Must not be <c>null</c>.</param>
		/// <param name="defaultVfsProvider">Vfs provider to return when no vfs provider is registered for <c>protocolName</c>.</param>
		/// <returns>Vfs provider for <c>protocolName</c> if any registered, otherwise returns <c>defaultVfsProvider</c>.</returns>
		public static ejbpv GetProviderOrDefault(string protocolName, ejbpv defaultVfsProvider)
		{
			ejbpv provider = GetProvider(protocolName);
			if (provider == null)
			{
				provider = defaultVfsProvider;
			}
			return provider;
		}
		
		
		/// <summary>
		/// Gets VFS provider for given protocol if any is registered.
		/// </summary>
		/// <param name="protocolName">Protocol name. Must not be <c>null</c>.</param>
		/// <returns>Returns VFS provider for <paramref name="protocolName"/> or <c>null</c> if no provider is registered for protocol.</returns>
		public static ejbpv GetProvider(string protocolName)
		{
			// A miss may only mean custom providers are still pending, so they are initialized and
			// the lookup is tried once more before null is returned.
			ejbpv provider;
			providers.tzgma(protocolName, out provider);
			if (provider == null)
			{
				InitializeCustomProviders();
				providers.tzgma(protocolName, out provider);
			}
			return provider;
		}
		
		
		/// <summary>
		/// Registers new VFS provider for given protocol.
		/// </summary>
		/// <param name="protocolName">Protocol name. Must not be <c>null</c>.</param>
		/// <param name="vfsProviderBase">VFS provider to be registered for given protocol.</param>
		/// <exception cref="ArgumentNullException"><paramref name="protocolName"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="vfsProviderBase"/> is null.</exception>
		/// <exception cref="ArgumentException">Another VFS provider is already registered for <paramref name="protocolName"/> protocol.</exception>
		public static void RegisterProvider(string protocolName, ejbpv vfsProviderBase)
		{
			if (protocolName == null)
			{
				throw new ArgumentNullException("protocolName");
			}
			if (vfsProviderBase == null)
			{
				throw new ArgumentNullException("vfsProviderBase");
			}
			// A duplicate is rejected whether the key check finds it or the add itself fails;
			// protocol names are compared ordinal and case-insensitively, so "FTP" and "ftp"
			// clash.
			if (providers.fudyq(protocolName) || !providers.dbdvk(protocolName, vfsProviderBase))
			{
				throw new ArgumentException(yvbhm.qjjot(AlreadyRegisteredMessage, (object)protocolName), "protocolName");
			}
		}
		
		
		/// <summary>
		/// Removes VFS provider registered for given protocol.
		/// </summary>
		/// <param name="protocolName">Protocol name. Must not be <c>null</c>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="protocolName"/> is null.</exception>
		public static void UnregisterProvider(string protocolName)
		{
			if (protocolName == null)
			{
				throw new ArgumentNullException("protocolName");
			}
			// Pending custom providers are initialized first so one of them cannot register this
			// protocol again right after it has been removed.
			InitializeCustomProviders();
			ejbpv removed;
			providers.relln(protocolName, out removed);
		}
		
		
		/// <summary>
		/// Returns value indicating whether the provider of the node's protocol reports the node as supported.
		/// </summary>
		/// <param name="nodePath">Path to node.</param>
		/// <returns>Value returned by the provider registered for the protocol of <paramref name="nodePath"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="nodePath"/> is a relative path.</exception>
		/// <exception cref="FileSystemException">No provider registered for the protocol of <paramref name="nodePath"/>.</exception>
		public static bool IsNodeSupported(wqmsy nodePath)
		{
			if (nodePath.ivors)
			{
				throw new ArgumentException("nodePath");
			}
			return ((cukxo)GetRegisteredProvider(nodePath.wchhm)).kkjze(nodePath);
		}
		
		
		/// <summary>
		/// Releases the registered providers and the custom providers.
		/// </summary>
		public static void ReleaseAll()
		{
			providers.dkmcg();
			customProviders.dkmcg();
		}
		
		
		/// <summary>
		/// Returns collection of all registered protocols.
		/// </summary>
		/// <returns>Collection of all registered protocols.</returns>
		public static System.Collections.Generic.IEnumerable<string> GetProtocols()
		{
			// Custom providers are initialized first so their protocols are included in the
			// result.
			InitializeCustomProviders();
			return providers.hlmcr;
		}

		/// <summary>
		/// Returns all registered vfs providers.
		/// </summary>
		internal static System.Collections.Generic.IEnumerable<ejbpv> GetProviders()
		{
			InitializeCustomProviders();
			return providers.lmyce;
		}
		
		
		/// <summary>
		/// Returns the shared cache manager.
		/// </summary>
		public static axwzy CacheManager
		{
			get
			{
				return cacheManager;
			}
		}

		/// <summary>
		/// Registers custom vfs provider that is lazily initialized when first needed.
		/// </summary>
		/// <param name="lazyCustomFsProvider"> Lazy container of the custom vfs provider. </param>
		internal static void RegisterCustomProvider(System.Lazy<pyixh> lazyCustomFsProvider)
		{
			if (lazyCustomFsProvider == null)
			{
				throw new System.ArgumentNullException("lazyCustomFsProvider");
			}
			customProviders.dbdvk(System.Guid.NewGuid(), lazyCustomFsProvider);
		}


		/// <summary>
		/// Custom providers are registered lazily; this forces each pending Lazy so it can add its
		/// own protocols before a lookup, and it does nothing when none are pending.
		/// </summary>
		private static void InitializeCustomProviders()
		{
			if (customProviders.pnfna == 0)
			{
				return;
			}
			if (!customProviders.lvutu)
			{
				// Work on a snapshot of the entries because each one is removed from the
				// collection inside the loop.
				System.Collections.Generic.KeyValuePair<System.Guid, System.Lazy<pyixh>>[] pending = customProviders.vjnyd();
				for (int i = 0; i < pending.Length; i++)
				{
					System.Collections.Generic.KeyValuePair<System.Guid, System.Lazy<pyixh>> entry = pending[i];
					System.Lazy<pyixh> removed;
					customProviders.relln(entry.Key, out removed);
					// Reading Value runs the factory once; a provider created earlier is not
					// created again, only dropped from the pending list.
					if (!entry.Value.IsValueCreated)
					{
						pyixh provider = entry.Value.Value;
					}
				}
			}
			customProviders.mcskf();
		}
	}
	
	internal class QuickStatisticsOptions
	{
		private bool createErrorReport;
		private bool selectStartPage;
		private bool saveLogOnExit;
		private bool trackPageViews;
		private bool trackExceptions;
		private bool trackEvents;
		private hhnbh autoRefreshInterval;
		private bdgvi statusUpdateFrequency;
		private bool noteShown;
		
		public QuickStatisticsOptions()
		{
			TrackPageViews = false;
			SelectStartPage = false;
			TrackExceptions = false;
			TrackEvents = false;
			AutoRefreshInterval = new strtx();
			StatusUpdateFrequency = bdgvi.drrwh;
			SaveLogOnExit = false;
			CreateErrorReport = false;
			NoteShown = false;
		}

		public bool CreateErrorReport
		{
			get
			{
				return createErrorReport;
			}
			set
			{
				createErrorReport = value;
			}
		}
		
		public bool SelectStartPage
		{
			get
			{
				return selectStartPage;
			}
			set
			{
				selectStartPage = value;
			}
		}
		
		public bool SaveLogOnExit
		{
			get
			{
				return saveLogOnExit;
			}
			set
			{
				saveLogOnExit = value;
			}
		}
		
		public bool TrackPageViews
		{
			get
			{
				return trackPageViews;
			}
			// The setter is private, so this stays at its constructor value of false.
			private set
			{
				trackPageViews = value;
			}
		}
		
		public bool TrackExceptions
		{
			get
			{
				return trackExceptions;
			}
			set
			{
				trackExceptions = value;
			}
		}
		
		public bool TrackEvents
		{
			get
			{
				return trackEvents;
			}
			set
			{
				trackEvents = value;
			}
		}
		
		public hhnbh AutoRefreshInterval
		{
			get
			{
				return autoRefreshInterval;
			}
			set
			{
				autoRefreshInterval = value;
			}
		}
		
		public bdgvi StatusUpdateFrequency
		{
			get
			{
				return statusUpdateFrequency;
			}
			set
			{
				statusUpdateFrequency = value;
			}
		}
		
		public bool NoteShown
		{
			get
			{
				return noteShown;
			}
			set
			{
				noteShown = value;
			}
		}
	}
}
