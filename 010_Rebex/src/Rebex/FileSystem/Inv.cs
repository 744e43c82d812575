/*
 * Collects several helpers. ToFileSystemPath rebuilds a path by walking an alias's parent chain.
 * StateCachingDecorator resolves its source, cache and forwarder lazily in one step and forwards
 * node members to that source. TransactionContext keeps the current context in a data provider
 * slot and links each new context to the previous one, so that Dispose restores it. There are also
 * two small decorators: one forwards close reasons, the other creates path proxies.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.FileSystem
{
	internal static class PathAliasExtensions
	{
		public static FileSystemPath ToFileSystemPath(this IPathAlias aliasPath)
		{
			if (aliasPath == null)
			{
				throw new ArgumentNullException("aliasPath");
			}
			// The walk starts at the leaf and climbs to the root, so the root is pushed last and
			// popped first.
			var stack = new Stack<string>();
			IPathAlias? path = aliasPath;
			while (path != null)
			{
				// A non-root node contributes its Name and the root contributes its FullPath.
				// Example: c under b under root "/" pushes "c", "b", "/". Pop gives "/", and
				// ToArray returns the remainder in pop order, ["b","c"].
				stack.Push((path.Parent != null) ? path.Name : path.FullPath);
				path = path.Parent;
			}
			// The stack holds at least one entry, because aliasPath itself is always pushed.
			return FileSystemPath.CreateReadOnly(stack.Pop(), stack.ToArray());
		}
	}
}

namespace Rebex.FileSystem.Helpers
{
	internal partial class StateCachingDecorator : IPathNode, IPathAlias, IEnumerable<IPathAlias>, System.Collections.IEnumerable, IPathForwarder, IStateCache
	{
		private readonly Func<IPathNode> sourceFactory;

		private readonly Func<IPathTableFactory> pathTableFactoryFactory;

		/// <summary>
		/// Holds the source, cache and forwarder as one object. It stays empty until EnsureInner
		/// runs.
		/// </summary>
		private readonly SafeLazy<InnerObject> inner;

		private readonly SafeLazy<StateCachingDecorator> cachedView;

		/// <summary>
		/// Written at most once, through CompareExchange in EnsurePathTableFactory.
		/// </summary>
		private IPathTableFactory pathTableFactory;

		public StateCachingDecorator(Func<IPathNode> source, Func<IPathTableFactory> argPathTableFactory)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (argPathTableFactory == null)
			{
				throw new ArgumentNullException("argPathTableFactory");
			}
			sourceFactory = source;
			pathTableFactoryFactory = argPathTableFactory;
			inner = new SafeLazy<InnerObject>(null);
			cachedView = new SafeLazy<StateCachingDecorator>(null);
		}

		public IPathNode Source
		{
			get
			{
				EnsureInner();
				// Every forwarding member goes through this property, so the first access to any
				// of them invokes sourceFactory.
				return inner.Value.Source;
			}
		}

		public void Invalidate()
		{
			GetCache().Invalidate();
		}

		public void InvalidateChildren()
		{
			GetCache().InvalidateChildren();
		}

		public void Reset(IPathTableFactory factory)
		{
			GetCache().Reset(factory);
		}

		public void Clear()
		{
			GetCache().Clear();
		}

		public IEnumerator<IPathAlias> GetEnumerator()
		{
			return ((IEnumerable<IPathAlias>)Source).GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.IEnumerable)Source).GetEnumerator();
		}

		public IPathTableFactory PathTableFactory
		{
			get
			{
				return EnsurePathTableFactory();
			}
		}

		public string FullPath
		{
			get
			{
				// Each cast throws InvalidCastException if the source node does not implement
				// IPathAlias.
				return ((IPathAlias)Source).FullPath;
			}
		}

		public string Name
		{
			get
			{
				return ((IPathAlias)Source).Name;
			}
		}

		public string BaseName
		{
			get
			{
				return ((IPathAlias)Source).BaseName;
			}
		}

		public FileSystemPath FileSystemPath
		{
			get
			{
				return ((IPathAlias)Source).FileSystemPath;
			}
		}

		public NodeType NodeType
		{
			get
			{
				// Always reports Decorator, whatever the source's own type.
				return NodeType.Decorator;
			}
		}

		public IPathAlias Parent
		{
			get
			{
				return ((IPathAlias)Source).Parent;
			}
		}

		public bool IsStateCaching
		{
			get
			{
				return true;
			}
		}

		public bool Exists
		{
			get
			{
				return ((IPathAlias)Source).Exists;
			}
		}

		public bool SupportsRenameOverwrite
		{
			get
			{
				// Both capability flags are constant false, independent of the source, even though
				// Delete below still forwards.
				return false;
			}
		}

		public bool SupportsDelete
		{
			get
			{
				return false;
			}
		}

		public long Length
		{
			get
			{
				return ((IPathAlias)Source).Length;
			}
		}

		public IStorage RealStorage
		{
			get
			{
				return ((IPathAlias)Source).RealStorage;
			}
		}

		public IDummyStorage DummyStorage
		{
			get
			{
				return ((IPathAlias)Source).DummyStorage;
			}
		}

		public bool IsVirtual
		{
			get
			{
				return ((IPathAlias)Source).IsVirtual;
			}
		}

		public object? UserControlObject
		{
			get
			{
				// The setter writes through to the source, so the value is stored there rather
				// than in this decorator.
				return ((IPathAlias)Source).UserControlObject;
			}
			set
			{
				((IPathAlias)Source).UserControlObject = value;
			}
		}

		public IEnumerable<IPathAlias> GetChildren()
		{
			return ((IPathAlias)Source).GetChildren();
		}

		public IEnumerable<IPathAlias> GetChildren(NodeType nodeType)
		{
			return ((IPathAlias)Source).GetChildren(nodeType);
		}

		public PathState GetState(StateKind stateKind)
		{
			return ((IPathAlias)Source).GetState(stateKind);
		}

		public IPathAlias GetRoot()
		{
			return ((IPathAlias)Source).GetRoot();
		}

		public IPathAlias Reload()
		{
			return ((IPathAlias)Source).Reload();
		}

		public IPathAlias GetChild(string name)
		{
			return ((IPathAlias)Source).GetChild(name);
		}

		public IPathAlias CopyTo(IPathAlias target)
		{
			return ((IPathAlias)Source).CopyTo(target);
		}

		public IPathAlias MoveTo(IPathAlias target)
		{
			return ((IPathAlias)Source).MoveTo(target);
		}

		public IPathAlias WithState(PathState state)
		{
			return ((IPathAlias)Source).WithState(state);
		}

		public IPathAlias WithRealStorage(IStorage realStorage)
		{
			return ((IPathAlias)Source).WithRealStorage(realStorage);
		}

		public IPathAlias WithDummyStorage(IDummyStorage dummyStorage)
		{
			return ((IPathAlias)Source).WithDummyStorage(dummyStorage);
		}

		public bool Delete()
		{
			return ((IPathAlias)Source).Delete();
		}

		public IPathAlias Attach(IPathNode node)
		{
			return ((IPathAlias)Source).Attach(node);
		}

		public bool Matches(Func<IPathAlias, bool> predicate)
		{
			return ((IPathAlias)Source).Matches(predicate);
		}

		public IPathTableFactory GetPathTableFactory()
		{
			return Source.GetPathTableFactory();
		}

		public IEnumerable<IPathNode> GetSources()
		{
			return Source.GetSources();
		}

		public IEnumerable<IPathDecorator> GetDecorators()
		{
			return Source.GetDecorators();
		}

		public IPathAlias Resolve(IPathAlias path)
		{
			return Source.Resolve(path);
		}

		public FileSystemPath GetTargetPath()
		{
			// GetForwarder returns null when the source is not an IPathForwarder. This call and
			// Forwarding then throw NullReferenceException.
			return GetForwarder().GetTargetPath();
		}

		public ForwardingInfo Forwarding
		{
			get
			{
				return GetForwarder().Forwarding;
			}
		}

		public IPathAlias GetCachedView()
		{
			// Two threads may each build a view here. The predicate lets SetValue store a view
			// only while none is stored, and the method returns cachedView.Value, not the local
			// view, so callers get the same one.
			if (cachedView.Value == null)
			{
				var view = new StateCachingDecorator(this);
				cachedView.SetValue(view, (current, _) => current == null);
			}
			return cachedView.Value;
		}

		public IPathAlias AsCached()
		{
			return GetCachedView();
		}

		public void EnsureInner()
		{
			if (inner.Value != null)
			{
				return;
			}
			// The factory may run more than once under a race. Only the first InnerObject is kept
			// by the predicate below.
			IPathNode source = sourceFactory();
			// A source without a cache gets NullStateCache, which makes Invalidate and Clear
			// no-ops. A source without a forwarder leaves Forwarder null.
			IStateCache cache = source as IStateCache ?? NullStateCache.Instance;
			IPathForwarder forwarder = source as IPathForwarder;
			var value = new InnerObject
			{
				Source = source,
				Cache = cache,
				Forwarder = forwarder
			};
			inner.SetValue(value, (current, _) => current == null);
		}

		private IPathTableFactory EnsurePathTableFactory()
		{
			if (pathTableFactory == null)
			{
				IPathTableFactory created = pathTableFactoryFactory();
				// CompareExchange stores the created factory only if the field is still null. A
				// losing thread's factory is discarded, and it reads the winner's.
				Interlocked.CompareExchange(ref pathTableFactory, created, null);
			}
			return pathTableFactory;
		}

		private IStateCache GetCache()
		{
			EnsureInner();
			return inner.Value.Cache;
		}

		private IPathForwarder GetForwarder()
		{
			EnsureInner();
			return inner.Value.Forwarder;
		}

		public PathCapabilities Capabilities
		{
			get
			{
				EnsureInner();
				return ((IPathAlias)inner.Value.Source).Capabilities;
			}
		}

		/// <summary>
		/// Grouping all three fields lets them be published together in a single SetValue.
		/// </summary>
		private class InnerObject
		{
			public IPathNode Source { get; set; }

			public IPathForwarder Forwarder { get; set; }

			public IStateCache Cache { get; set; }
		}
	}
}

namespace Rebex.FileSystem.Helpers
{
	internal sealed class TransactionContext : IDisposable
	{
		/// <summary>
		/// Slot key. GetCurrent, SetCurrent and Dispose spell out the same literal instead of using
		/// this constant, so the key must be changed in all four places.
		/// </summary>
		private const string FspContextAsyncSlot = "FspOperationContext_Key";

		/// <summary>
		/// Starts as an AsyncLocalDataProvider. The setter below ignores null, so it never becomes
		/// null.
		/// </summary>
		private static IDataProvider dataProvider;

		private bool realTransaction;

		private bool userInitiated;

		private TransactionContext outerContext;

		private bool userToUser;

		static TransactionContext()
		{
			dataProvider = new AsyncLocalDataProvider();
		}

		private TransactionContext(bool isUserInitiated, bool isUserToUser, TransactionContext? outerTransactionContext, bool outerIsReal)
		{
			IsUserInitiated = isUserInitiated;
			Outer = outerTransactionContext;
			IsUserToUser = isUserToUser;
			// A user-initiated context is always real; any other context is real only if the outer
			// one was.
			IsRealTransaction = IsUserInitiated || outerIsReal;
		}

		public bool IsRealTransaction
		{
			get
			{
				return realTransaction;
			}
			private set
			{
				realTransaction = value;
			}
		}

		public bool IsUserInitiated
		{
			get
			{
				return userInitiated;
			}
			private set
			{
				userInitiated = value;
			}
		}

		public static bool IsTransaction
		{
			get
			{
				return GetCurrent() is not null;
			}
		}

		public static TransactionContext? Current
		{
			get
			{
				return GetCurrent();
			}
		}

		public TransactionContext? Outer
		{
			get
			{
				return outerContext;
			}
			private set
			{
				outerContext = value;
			}
		}

		public static IDataProvider DataProvider
		{
			get
			{
				return dataProvider;
			}
			set
			{
				// Null assignments are silently ignored, and the previous provider stays.
				if (value is not null)
				{
					dataProvider = value;
				}
			}
		}

		public bool IsUserToUser
		{
			get
			{
				return userToUser;
			}
			private set
			{
				userToUser = value;
			}
		}

		public void Dispose()
		{
			// Restores the outer context as current, popping one level. Contexts must be disposed
			// in the reverse order of their Begin calls, or a newer current context gets
			// overwritten. A second Dispose writes Outer again.
			dataProvider.SetData("FspOperationContext_Key", Outer);
		}

		/// <summary>
		/// Pushes a new context that copies the given context's flags on top of the current one.
		/// With a null argument nothing is pushed and null is returned.
		/// </summary>
		public static TransactionContext Continue(TransactionContext? inner)
		{
			if (inner is null)
			{
				return null;
			}
			var context = new TransactionContext(inner.IsUserInitiated, inner.IsUserToUser, GetCurrent(), inner.IsRealTransaction);
			SetCurrent(context);
			return context;
		}

		public static TransactionContext BeginUserInitiated()
		{
			TransactionContext? current = Current;
			// The user-to-user flag is inherited from the current context, defaulting to true when
			// there is none.
			var context = new TransactionContext(isUserInitiated: true, current?.IsUserToUser ?? true, current, outerIsReal: true);
			SetCurrent(context);
			return context;
		}

		public static TransactionContext BeginInternal()
		{
			TransactionContext? current = Current;
			// Not user-initiated; realness is inherited, so with no current context the new one is
			// not real.
			var result = new TransactionContext(isUserInitiated: false, current?.IsUserToUser ?? true, current, IsInRealTransaction());
			SetCurrent(result);
			return result;
		}

		public static TransactionContext BeginUserToUser()
		{
			TransactionContext? current = Current;
			// The user-initiated flag is inherited from the current context and is false when
			// there is none.
			var context = new TransactionContext(isUserInitiated: IsUserInitiatedContext(current), isUserToUser: true, current, IsInRealTransaction());
			SetCurrent(context);
			return context;
		}

		private static bool IsUserInitiatedContext(TransactionContext? context)
		{
			return context is not null && context.IsUserInitiated;
		}

		public static TransactionContext BeginNonUserToUser()
		{
			TransactionContext? current = Current;
			var context = new TransactionContext(isUserInitiated: IsUserInitiatedContext(current), isUserToUser: false, current, IsInRealTransaction());
			SetCurrent(context);
			return context;
		}

		/// <summary>
		/// Example: the first Begin, made outside any real context, creates a user-initiated real
		/// context. A nested Begin then creates an internal context, which is real because its
		/// outer context is.
		/// </summary>
		public static TransactionContext Begin()
		{
			if (!IsOutsideRealTransaction())
			{
				return BeginInternal();
			}
			return BeginUserInitiated();
		}

		private static bool IsOutsideRealTransaction()
		{
			return !IsInRealTransaction();
		}

		private static TransactionContext? GetCurrent()
		{
			return DataProvider.GetData<TransactionContext>("FspOperationContext_Key");
		}

		/// <summary>
		/// Returns false when no context is current.
		/// </summary>
		private static bool IsInRealTransaction()
		{
			TransactionContext? current = Current;
			if (current is not null)
			{
				return current.IsRealTransaction;
			}
			return false;
		}

		private static void SetCurrent(TransactionContext context)
		{
			dataProvider.SetData("FspOperationContext_Key", context);
		}
	}
}

namespace Rebex.FileSystem.BaseDecorators
{
	internal class FileSystemDecoratorBase : IFileSystemComponent
	{
		private readonly IFileSystemComponent source;

		/// <summary>
		/// Defaults the source to EmptyObject.Instance, so the null check in the other constructor
		/// always passes.
		/// </summary>
		public FileSystemDecoratorBase()
			: this(EmptyObject.Instance)
		{
		}

		public FileSystemDecoratorBase(IFileSystemComponent source)
		{
			if (source is null)
			{
				throw new ArgumentNullException("source");
			}
			this.source = source;
		}

		public string GetCloseReason<TReason>(TReason reason)
		{
			// Forwards directly to the source with the same type argument.
			return source.GetCloseReason<TReason>(reason);
		}
	}
}

namespace Rebex.FileSystem.HybridFileSystem
{
	internal class HybridFsAliasPathProviderDecorator : HybridFsProtectedPropertyDecorator
	{
		private const string ObjectName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(IPathProvider pathProvider, IStringComparer stringComparer)
			: base(pathProvider, stringComparer)
		{
		}

		public override string BaseName
		{
			get
			{
				EnsureInitialized();
				return Inner.Alias.BaseName;
			}
		}

		protected override IPathAlias CreateProxy(IPathAlias source, FileSystemPath path)
		{
			// Each proxy is created with this decorator passed as its third argument.
			return FileSystemObjectProxyFactory.ProxyPath(source, path, this);
		}

		public override string ToString()
		{
			// Returns the same text as ObjectName.
			return "HybridFsAliasPathProviderDecorator";
		}
	}
}
