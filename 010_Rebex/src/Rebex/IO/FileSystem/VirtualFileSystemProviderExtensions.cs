/*
 * Extension helpers for virtual file system providers. They wrap a provider in decorator layers
 * (wrapper, checker, logger, name consistency, thread safety, directory listing), replace the
 * innermost target of a decorator chain, dispose the owned layers of a layered provider, build
 * directory, file and link nodes, and create the missing directories of an absolute path. Event
 * subscriptions are replayed through two static tables keyed by ProviderEventKeys values:
 * AttachEventHandlers looks each key up in addHandlers and DetachEventHandlers in removeHandlers.
 * Both tables must therefore list the same keys with the same handler types. The tables are built
 * once at type initialization and are only read afterwards.
 */
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.VirtualFileSystemProvider;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Contains extension methods for <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/>. These methods are called on <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance (e.g. <c>provider.ToWrapperProvider()</c>).
	/// </summary>
	internal static class VirtualFileSystemProviderExtensions
	{
		/// <summary>
		/// Key that CreateNode looks up in customProperties to find the target of a link node. Code
		/// that builds link properties must use this exact string, or the link is created with a
		/// null target.
		/// </summary>
		private const string LinkTargetPropertyName = "Extended property - link node target";

		/// <summary>
		/// Maps each event key to a lambda that casts the untyped Delegate to that event's exact
		/// handler type and subscribes it with +=. All 20 operations have Starting, Executing and
		/// Completed entries, 60 in all. Starting entries use OperationStartingEventArgs and the
		/// other two use OperationEventArgs. The payload can differ within one operation: for
		/// example, RenameStarting carries Tuple&lt;string, VirtualNode&gt; while RenameCompleted
		/// carries Tuple&lt;VirtualNode, VirtualNode&gt;. A delegate registered under a key must
		/// have exactly the type listed here, or the cast throws InvalidCastException.
		/// </summary>
		private static readonly Dictionary<object, Action<VirtualFileSystemProvider.IVirtualFileSystemProvider, Delegate>> addHandlers =
			new Dictionary<object, Action<VirtualFileSystemProvider.IVirtualFileSystemProvider, Delegate>>
			{
				{ ProviderEventKeys.GetRootNodeStarting, (provider, handler) => provider.GetRootNodeStarting += (EventHandler<OperationStartingEventArgs<object>>)handler },
				{ ProviderEventKeys.GetRootNodeExecuting, (provider, handler) => provider.GetRootNodeExecuting += (EventHandler<OperationEventArgs<IVirtualNode>>)handler },
				{ ProviderEventKeys.GetRootNodeCompleted, (provider, handler) => provider.GetRootNodeCompleted += (EventHandler<OperationEventArgs<IVirtualNode>>)handler },
				{ ProviderEventKeys.GetNodesStarting, (provider, handler) => provider.GetNodesStarting += (EventHandler<OperationStartingEventArgs<IEnumerable<RemotePathString>>>)handler },
				{ ProviderEventKeys.GetNodesExecuting, (provider, handler) => provider.GetNodesExecuting += (EventHandler<OperationEventArgs<Tuple<IEnumerable<RemotePathString>, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetNodesCompleted, (provider, handler) => provider.GetNodesCompleted += (EventHandler<OperationEventArgs<Tuple<IEnumerable<RemotePathString>, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetNodeStarting, (provider, handler) => provider.GetNodeStarting += (EventHandler<OperationStartingEventArgs<RemotePathString>>)handler },
				{ ProviderEventKeys.GetNodeExecuting, (provider, handler) => provider.GetNodeExecuting += (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode>>>)handler },
				{ ProviderEventKeys.GetNodeCompleted, (provider, handler) => provider.GetNodeCompleted += (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode>>>)handler },
				{ ProviderEventKeys.ExistsStarting, (provider, handler) => provider.ExistsStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.ExistsExecuting, (provider, handler) => provider.ExistsExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, bool>>>)handler },
				{ ProviderEventKeys.ExistsCompleted, (provider, handler) => provider.ExistsCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, bool>>>)handler },
				{ ProviderEventKeys.CreateDirectoryStarting, (provider, handler) => provider.CreateDirectoryStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateDirectoryExecuting, (provider, handler) => provider.CreateDirectoryExecuting += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateDirectoryCompleted, (provider, handler) => provider.CreateDirectoryCompleted += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.RenameStarting, (provider, handler) => provider.RenameStarting += (EventHandler<OperationStartingEventArgs<Tuple<string, VirtualNode>>>)handler },
				{ ProviderEventKeys.RenameExecuting, (provider, handler) => provider.RenameExecuting += (EventHandler<OperationEventArgs<Tuple<string, VirtualNode>>>)handler },
				{ ProviderEventKeys.RenameCompleted, (provider, handler) => provider.RenameCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.DeleteStarting, (provider, handler) => provider.DeleteStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.DeleteExecuting, (provider, handler) => provider.DeleteExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, RemotePathString>>>)handler },
				{ ProviderEventKeys.DeleteCompleted, (provider, handler) => provider.DeleteCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, RemotePathString>>>)handler },
				{ ProviderEventKeys.MoveStarting, (provider, handler) => provider.MoveStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.MoveExecuting, (provider, handler) => provider.MoveExecuting += (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.MoveCompleted, (provider, handler) => provider.MoveCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyStarting, (provider, handler) => provider.CopyStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyExecuting, (provider, handler) => provider.CopyExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyCompleted, (provider, handler) => provider.CopyCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CreateFileStarting, (provider, handler) => provider.CreateFileStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateFileExecuting, (provider, handler) => provider.CreateFileExecuting += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateFileCompleted, (provider, handler) => provider.CreateFileCompleted += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SaveContentStarting, (provider, handler) => provider.SaveContentStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeContent>>>)handler },
				{ ProviderEventKeys.SaveContentExecuting, (provider, handler) => provider.SaveContentExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContent>>>)handler },
				{ ProviderEventKeys.SaveContentCompleted, (provider, handler) => provider.SaveContentCompleted += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SetAttributesStarting, (provider, handler) => provider.SetAttributesStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.SetAttributesExecuting, (provider, handler) => provider.SetAttributesExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.SetAttributesCompleted, (provider, handler) => provider.SetAttributesCompleted += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SetTimeInfoStarting, (provider, handler) => provider.SetTimeInfoStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.SetTimeInfoExecuting, (provider, handler) => provider.SetTimeInfoExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.SetTimeInfoCompleted, (provider, handler) => provider.SetTimeInfoCompleted += (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetLengthStarting, (provider, handler) => provider.GetLengthStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetLengthExecuting, (provider, handler) => provider.GetLengthExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, long>>>)handler },
				{ ProviderEventKeys.GetLengthCompleted, (provider, handler) => provider.GetLengthCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, long>>>)handler },
				{ ProviderEventKeys.GetAttributesStarting, (provider, handler) => provider.GetAttributesStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetAttributesExecuting, (provider, handler) => provider.GetAttributesExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.GetAttributesCompleted, (provider, handler) => provider.GetAttributesCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.GetTimeInfoStarting, (provider, handler) => provider.GetTimeInfoStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetTimeInfoExecuting, (provider, handler) => provider.GetTimeInfoExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.GetTimeInfoCompleted, (provider, handler) => provider.GetTimeInfoCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.GetChildrenStarting, (provider, handler) => provider.GetChildrenStarting += (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetChildrenExecuting, (provider, handler) => provider.GetChildrenExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetChildrenCompleted, (provider, handler) => provider.GetChildrenCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetContentStarting, (provider, handler) => provider.GetContentStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeContentParameters>>>)handler },
				{ ProviderEventKeys.GetContentExecuting, (provider, handler) => provider.GetContentExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContentParameters, NodeContent>>>)handler },
				{ ProviderEventKeys.GetContentCompleted, (provider, handler) => provider.GetContentCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContentParameters, NodeContent>>>)handler },
				{ ProviderEventKeys.GetPropertyStarting, (provider, handler) => provider.GetPropertyStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, string>>>)handler },
				{ ProviderEventKeys.GetPropertyExecuting, (provider, handler) => provider.GetPropertyExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.GetPropertyCompleted, (provider, handler) => provider.GetPropertyCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyStarting, (provider, handler) => provider.SetPropertyStarting += (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyExecuting, (provider, handler) => provider.SetPropertyExecuting += (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyCompleted, (provider, handler) => provider.SetPropertyCompleted += (EventHandler<OperationEventArgs<Tuple<VirtualNode, string>>>)handler },
			};

		/// <summary>
		/// Mirror of addHandlers that unsubscribes with -= instead of subscribing. Each entry's key
		/// and handler type must match its addHandlers counterpart. A mismatch would make the cast
		/// fail, or would remove a handler of a different type than the one attached. Adding a key
		/// to one table without the other makes attach or detach throw KeyNotFoundException for
		/// that key.
		/// </summary>
		private static readonly Dictionary<object, Action<VirtualFileSystemProvider.IVirtualFileSystemProvider, Delegate>> removeHandlers =
			new Dictionary<object, Action<VirtualFileSystemProvider.IVirtualFileSystemProvider, Delegate>>
			{
				{ ProviderEventKeys.GetRootNodeStarting, (provider, handler) => provider.GetRootNodeStarting -= (EventHandler<OperationStartingEventArgs<object>>)handler },
				{ ProviderEventKeys.GetRootNodeExecuting, (provider, handler) => provider.GetRootNodeExecuting -= (EventHandler<OperationEventArgs<IVirtualNode>>)handler },
				{ ProviderEventKeys.GetRootNodeCompleted, (provider, handler) => provider.GetRootNodeCompleted -= (EventHandler<OperationEventArgs<IVirtualNode>>)handler },
				{ ProviderEventKeys.GetNodesStarting, (provider, handler) => provider.GetNodesStarting -= (EventHandler<OperationStartingEventArgs<IEnumerable<RemotePathString>>>)handler },
				{ ProviderEventKeys.GetNodesExecuting, (provider, handler) => provider.GetNodesExecuting -= (EventHandler<OperationEventArgs<Tuple<IEnumerable<RemotePathString>, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetNodesCompleted, (provider, handler) => provider.GetNodesCompleted -= (EventHandler<OperationEventArgs<Tuple<IEnumerable<RemotePathString>, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetNodeStarting, (provider, handler) => provider.GetNodeStarting -= (EventHandler<OperationStartingEventArgs<RemotePathString>>)handler },
				{ ProviderEventKeys.GetNodeExecuting, (provider, handler) => provider.GetNodeExecuting -= (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode>>>)handler },
				{ ProviderEventKeys.GetNodeCompleted, (provider, handler) => provider.GetNodeCompleted -= (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode>>>)handler },
				{ ProviderEventKeys.ExistsStarting, (provider, handler) => provider.ExistsStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.ExistsExecuting, (provider, handler) => provider.ExistsExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, bool>>>)handler },
				{ ProviderEventKeys.ExistsCompleted, (provider, handler) => provider.ExistsCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, bool>>>)handler },
				{ ProviderEventKeys.CreateDirectoryStarting, (provider, handler) => provider.CreateDirectoryStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateDirectoryExecuting, (provider, handler) => provider.CreateDirectoryExecuting -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateDirectoryCompleted, (provider, handler) => provider.CreateDirectoryCompleted -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.RenameStarting, (provider, handler) => provider.RenameStarting -= (EventHandler<OperationStartingEventArgs<Tuple<string, VirtualNode>>>)handler },
				{ ProviderEventKeys.RenameExecuting, (provider, handler) => provider.RenameExecuting -= (EventHandler<OperationEventArgs<Tuple<string, VirtualNode>>>)handler },
				{ ProviderEventKeys.RenameCompleted, (provider, handler) => provider.RenameCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.DeleteStarting, (provider, handler) => provider.DeleteStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.DeleteExecuting, (provider, handler) => provider.DeleteExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, RemotePathString>>>)handler },
				{ ProviderEventKeys.DeleteCompleted, (provider, handler) => provider.DeleteCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, RemotePathString>>>)handler },
				{ ProviderEventKeys.MoveStarting, (provider, handler) => provider.MoveStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.MoveExecuting, (provider, handler) => provider.MoveExecuting -= (EventHandler<OperationEventArgs<Tuple<RemotePathString, VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.MoveCompleted, (provider, handler) => provider.MoveCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyStarting, (provider, handler) => provider.CopyStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyExecuting, (provider, handler) => provider.CopyExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CopyCompleted, (provider, handler) => provider.CopyCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, VirtualNode>>>)handler },
				{ ProviderEventKeys.CreateFileStarting, (provider, handler) => provider.CreateFileStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateFileExecuting, (provider, handler) => provider.CreateFileExecuting -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.CreateFileCompleted, (provider, handler) => provider.CreateFileCompleted -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SaveContentStarting, (provider, handler) => provider.SaveContentStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeContent>>>)handler },
				{ ProviderEventKeys.SaveContentExecuting, (provider, handler) => provider.SaveContentExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContent>>>)handler },
				{ ProviderEventKeys.SaveContentCompleted, (provider, handler) => provider.SaveContentCompleted -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SetAttributesStarting, (provider, handler) => provider.SetAttributesStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.SetAttributesExecuting, (provider, handler) => provider.SetAttributesExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.SetAttributesCompleted, (provider, handler) => provider.SetAttributesCompleted -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.SetTimeInfoStarting, (provider, handler) => provider.SetTimeInfoStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.SetTimeInfoExecuting, (provider, handler) => provider.SetTimeInfoExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.SetTimeInfoCompleted, (provider, handler) => provider.SetTimeInfoCompleted -= (EventHandler<OperationEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetLengthStarting, (provider, handler) => provider.GetLengthStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetLengthExecuting, (provider, handler) => provider.GetLengthExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, long>>>)handler },
				{ ProviderEventKeys.GetLengthCompleted, (provider, handler) => provider.GetLengthCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, long>>>)handler },
				{ ProviderEventKeys.GetAttributesStarting, (provider, handler) => provider.GetAttributesStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetAttributesExecuting, (provider, handler) => provider.GetAttributesExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.GetAttributesCompleted, (provider, handler) => provider.GetAttributesCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeAttributes>>>)handler },
				{ ProviderEventKeys.GetTimeInfoStarting, (provider, handler) => provider.GetTimeInfoStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetTimeInfoExecuting, (provider, handler) => provider.GetTimeInfoExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.GetTimeInfoCompleted, (provider, handler) => provider.GetTimeInfoCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeTimeInfo>>>)handler },
				{ ProviderEventKeys.GetChildrenStarting, (provider, handler) => provider.GetChildrenStarting -= (EventHandler<OperationStartingEventArgs<VirtualNode>>)handler },
				{ ProviderEventKeys.GetChildrenExecuting, (provider, handler) => provider.GetChildrenExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetChildrenCompleted, (provider, handler) => provider.GetChildrenCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeType, IEnumerable<VirtualNode>>>>)handler },
				{ ProviderEventKeys.GetContentStarting, (provider, handler) => provider.GetContentStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, NodeContentParameters>>>)handler },
				{ ProviderEventKeys.GetContentExecuting, (provider, handler) => provider.GetContentExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContentParameters, NodeContent>>>)handler },
				{ ProviderEventKeys.GetContentCompleted, (provider, handler) => provider.GetContentCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, NodeContentParameters, NodeContent>>>)handler },
				{ ProviderEventKeys.GetPropertyStarting, (provider, handler) => provider.GetPropertyStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, string>>>)handler },
				{ ProviderEventKeys.GetPropertyExecuting, (provider, handler) => provider.GetPropertyExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.GetPropertyCompleted, (provider, handler) => provider.GetPropertyCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyStarting, (provider, handler) => provider.SetPropertyStarting -= (EventHandler<OperationStartingEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyExecuting, (provider, handler) => provider.SetPropertyExecuting -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, string, object>>>)handler },
				{ ProviderEventKeys.SetPropertyCompleted, (provider, handler) => provider.SetPropertyCompleted -= (EventHandler<OperationEventArgs<Tuple<VirtualNode, string>>>)handler },
			};

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemWrapperProvider"/>.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <returns>The wrapper provider.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider ToWrapperProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider)
		{
			// The null check happens here, before any wrapper is built.
			if (provider == null)
				throw new ArgumentNullException("provider");

			// Each call builds a new wrapper, so calling this twice on the same provider stacks
			// two wrappers.
			return new VirtualFileSystemWrapperProvider(provider);
		}

		/// <summary>
		/// Disposes the provider layers of the chain up to and including the last owning layer.
		/// </summary>
		/// <param name="vfsProvider">Provider whose layers are disposed.</param>
		public static void DisposeProviderLayers(this VirtualFileSystemProviderBase vfsProvider)
		{
			// Null is rejected with ArgumentNullException. Any non-null provider that is not a
			// layer owner is silently left alone by the next check.
			if (vfsProvider == null)
				throw new ArgumentNullException(nameof(vfsProvider));

			// Only a ProviderLayerOwner has layers to walk. Any other provider returns without
			// disposing anything.
			var owner = vfsProvider as ProviderLayerOwner;
			if (owner == null)
				return;

			// The whole chain is copied into an array before any Dispose runs. This way the walk
			// reads each InnerLayer as it was before disposal, and FindLastIndex can search it.
			var layers = GetLayers(owner).ToArray();
			// The owner passed in is element 0 and is itself a ProviderLayerOwner, so this index
			// is at least 0 and at least the outer owner is always disposed. For a chain [owner A,
			// layer B, owner C, layer D] the last owner is C at index 2.
			var lastOwnerIndex = Array.FindLastIndex(layers, layer => layer is ProviderLayerOwner);

			// Disposes from the outermost layer inward, up to and including the last owner. In the
			// example chain, A, B and C are disposed in that order, and D, which lies below every
			// owner, is left undisposed.
			EnumerableExtensions.ForEach(layers.Take(lastOwnerIndex + 1), layer => layer.Dispose());
		}

		/// <summary>
		/// Lazily yields the given layer, then each InnerLayer below it, stopping at the first
		/// null. The walk ends only when some InnerLayer is null.
		/// </summary>
		private static IEnumerable<ProviderLayer> GetLayers(ProviderLayer first)
		{
			var layer = first;
			while (layer != null)
			{
				// The starting layer itself is yielded first, which is why the caller sees the
				// owner at index 0.
				yield return layer;

				layer = layer.InnerLayer;
			}
		}

		/// <summary>
		/// Adds a provider to the end of the decorator chain.
		/// </summary>
		/// <param name="vfsProviderDecorator">Top provider.</param>
		/// <param name="newTarget">Provider to add to the end of the chain.</param>
		/// <returns>The provider returned when the target was set on the top provider.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider SetTargetProvider
			(this VirtualFileSystemProvider.IVirtualFileSystemProvider vfsProviderDecorator, VirtualFileSystemProvider.IVirtualFileSystemProvider newTarget)
		{
			// Holds the decorator currently being visited while walking down the chain.
			VirtualFileSystemDelegatingProvider nextDecorator;
			// A provider that is not a VirtualFileSystemDelegatingProvider has no target to
			// replace. A null argument also fails this as-cast, so it throws ArgumentException
			// rather than ArgumentNullException.
			if ((nextDecorator = vfsProviderDecorator as VirtualFileSystemDelegatingProvider) == null)
				throw new ArgumentException(nameof(vfsProviderDecorator));

			// The target check comes after the decorator check, so an invalid decorator is
			// reported first even when newTarget is also null.
			if (newTarget == null)
				throw new ArgumentNullException(nameof(newTarget));

			// Collects every delegating decorator from the top one down to the last whose
			// TargetProvider is not itself a delegating decorator.
			var decoratorStack = new Stack<VirtualFileSystemDelegatingProvider>();
			decoratorStack.Push(nextDecorator);
			// Descends while the current target is still a delegating decorator. The first
			// non-delegating target ends the walk and is the provider that newTarget replaces.
			while (nextDecorator.TargetProvider is VirtualFileSystemDelegatingProvider)
			{
				nextDecorator = (VirtualFileSystemDelegatingProvider)nextDecorator.TargetProvider;
				decoratorStack.Push(nextDecorator);
			}

			// A Stack enumerates from the last pushed item, so Aggregate starts at the innermost
			// decorator and hands it newTarget. Each decorator's SetTargetProvider result is then
			// passed as the target of the next outer one, and the outermost result is returned.
			// For a chain A -> B -> C -> X, this calls C.SetTargetProvider(newTarget), then B with
			// C's result, then A with B's result. X is dropped from the chain and is not disposed
			// here. If a call returns null, the next outer decorator receives newTarget instead.
			return decoratorStack.Aggregate(newTarget, (iprov, decorator) => decorator.SetTargetProvider(iprov ?? newTarget));
		}

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemProviderChecker"/>.
		/// </summary>
		/// <param name="provider">Provider which methods are checked.</param>
		/// <returns>The checker provider wrapper.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider ToCheckerProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider)
		{
			// Null is rejected here, before a checker is built around it.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			// Each call creates a new checker layer around the given provider.
			return new VirtualFileSystemProviderChecker(provider);
		}

		/// <summary>
		/// Creates a directory, file or link node of the file system.
		/// </summary>
		/// <param name="fileSystem">File system the node is created for, unless the parent belongs to another one.</param>
		/// <param name="nodeType">Type of the node.</param>
		/// <param name="name">Name of the node.</param>
		/// <param name="parent">Parent node or null for a root directory.</param>
		/// <param name="attributes">Node attributes.</param>
		/// <param name="timeInfo">Node times.</param>
		/// <param name="customProperties">Custom properties; for a link they can hold the link target.</param>
		/// <param name="fileOwner">Owner of the node.</param>
		/// <returns>The created node.</returns>
		public static VirtualNodeBase CreateNode(this VirtualFileSystemProviderBase fileSystem, NodeType nodeType, string name, IVirtualNode parent, NodeAttributes attributes, NodeTimeInfo timeInfo, NodeProperties customProperties = null, object fileOwner = null)
		{
			// Starts from the given file system and switches to the parent's owner when that owner
			// is set.
			var owner = fileSystem;
			// The parent is hard-cast to VirtualNode, so a parent that implements IVirtualNode
			// some other way throws InvalidCastException. A parent whose OwnerProvider is null
			// falls back to fileSystem.
			if (parent != null && ((VirtualNode)parent).OwnerProvider != null)
				owner = ((VirtualNode)parent).OwnerProvider;

			// Every NodeType value not handled below throws. customProperties is read only for
			// links and is ignored for directories and files.
			switch (nodeType)
			{
				case NodeType.Directory:
					// The parent == null argument marks a directory built without a parent, as
					// described for the parent parameter.
					return new VirtualDirectoryNode(name, parent, owner, attributes, parent == null, timeInfo, fileOwner);
				case NodeType.File:
					// Files receive the same owner as directories: the parent's OwnerProvider when
					// set, otherwise fileSystem.
					return new VirtualFileNode(name, parent, owner, attributes, timeInfo, fileOwner);
				case NodeType.Link:
					// The link target stays null unless the properties supply one.
					VirtualNode linkTarget = null;
					// The target is taken only when the properties exist and contain the key. The
					// as-cast also yields null when the stored value is not a VirtualNode.
					if (customProperties != null && customProperties.ContainsKey(LinkTargetPropertyName))
						linkTarget = customProperties[LinkTargetPropertyName] as VirtualNode;

					// This constructor receives fileSystem, not the owner computed from the
					// parent, and gets no root flag.
					return new VirtualLinkNode(name, linkTarget, parent, fileSystem, attributes, timeInfo, fileOwner);
				default:
					// Reached for any NodeType value other than Directory, File or Link.
					throw new ArgumentException("Invalid node type");
			}
		}

		/// <summary>
		/// Registers the event handlers of the snapshot on the provider.
		/// </summary>
		/// <param name="provider">Provider to register the handlers on.</param>
		/// <param name="eventRegistrationSnapshot">Pairs of event keys and handlers.</param>
		public static void AttachEventHandlers(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider, IEnumerable<KeyValuePair<object, Delegate>> eventRegistrationSnapshot)
		{
			// Both arguments are checked before any handler is attached, so a null argument leaves
			// the provider unchanged.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			if (eventRegistrationSnapshot == null)
				throw new ArgumentNullException(nameof(eventRegistrationSnapshot));

			// Pairs are applied in enumeration order. A key missing from addHandlers throws
			// KeyNotFoundException, and a delegate of the wrong type throws InvalidCastException.
			// In either case the handlers attached by earlier pairs stay attached.
			EnumerableExtensions.ForEach(eventRegistrationSnapshot, registration => addHandlers[registration.Key](provider, registration.Value));
		}

		/// <summary>
		/// Unregisters the event handlers of the snapshot from the provider.
		/// </summary>
		/// <param name="provider">Provider to unregister the handlers from.</param>
		/// <param name="eventRegistrationSnapshot">Pairs of event keys and handlers.</param>
		public static void DetachEventHandlers(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider, IEnumerable<KeyValuePair<object, Delegate>> eventRegistrationSnapshot)
		{
			// Same argument rules as AttachEventHandlers, checked before any handler is removed.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			if (eventRegistrationSnapshot == null)
				throw new ArgumentNullException(nameof(eventRegistrationSnapshot));

			// Each pair is removed through the removeHandlers table. A key missing from it throws
			// KeyNotFoundException, and handlers removed by earlier pairs remain removed.
			EnumerableExtensions.ForEach(eventRegistrationSnapshot, registration => removeHandlers[registration.Key](provider, registration.Value));
		}

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemLoggerProvider"/>.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <param name="logWriter">Existing log writer.</param>
		/// <returns>The logger provider.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider ToLoggerProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider, Rebex.ILogWriter logWriter)
		{
			// Both the provider and the log writer are required; either being null throws before a
			// logger is built.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			if (logWriter == null)
				throw new ArgumentNullException(nameof(logWriter));

			// The log writer is handed to the new logger layer, which wraps the given provider.
			return new VirtualFileSystemLoggerProvider(provider, logWriter);
		}

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemNameConsistencyProvider"/>.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <returns>The name consistency provider.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider ToConsistentNamesProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider)
		{
			// Null is rejected before the name consistency layer is created.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			// Returns a new layer; the original provider is the target it wraps.
			return new VirtualFileSystemNameConsistencyProvider(provider);
		}

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemThreadSafetyProvider"/>.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <returns>The thread safety provider wrapper.</returns>
		public static VirtualFileSystemProvider.IVirtualFileSystemProvider ToLockerProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider)
		{
			// Null is rejected before the thread safety layer is created.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			// Each call creates a new thread safety layer around the given provider.
			return new VirtualFileSystemThreadSafetyProvider(provider);
		}

		/// <summary>
		/// Wraps <see cref="VirtualFileSystemProvider.IVirtualFileSystemProvider"/> instance in <see cref="VirtualFileSystemProvider.VirtualFileSystemWrapperProvider"/> using the given method parameters.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <param name="parameters">Methods passed to the wrapper provider.</param>
		/// <returns>The wrapper provider.</returns>
		internal static VirtualFileSystemProvider.IVirtualFileSystemProvider ToWrapperProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider, VirtualFileSystemWrapperProvider.PassedMethodParams parameters)
		{
			// Only the provider is checked here; parameters is passed to the wrapper as given,
			// without a null check.
			if (provider == null)
				throw new ArgumentNullException("provider");

			// The wrapper receives the caller's method parameters; the public overload above uses
			// the constructor without them.
			return new VirtualFileSystemWrapperProvider(provider, parameters);
		}

		/// <summary>
		/// Wraps the provider in a wrapper provider whose passed methods all return false.
		/// </summary>
		/// <param name="provider">Provider to wrap.</param>
		/// <returns>The provider wrapper.</returns>
		internal static VirtualFileSystemProvider.IVirtualFileSystemProvider ToDirectoryListingProvider(this VirtualFileSystemProvider.IVirtualFileSystemProvider provider)
		{
			// This check runs before the parameters are built, even though the overload called
			// below checks again.
			if (provider == null)
				throw new ArgumentNullException(nameof(provider));

			// Each of the five callbacks ignores its arguments and returns false, so every
			// decision the wrapper makes through them is constant.
			var param = new VirtualFileSystemWrapperProvider.PassedMethodParams() {
				IsValidMethod = (p, m) => false,
				ShouldDisposeMethod = p => false,
				RootsMethod = () => false,
				ClearCacheMethod = () => false,
				GetContent = (path, content) => false
			};

			// Goes through the internal overload, so the result is an ordinary wrapper differing
			// only in these callbacks.
			return provider.ToWrapperProvider(param);
		}

		/// <summary>
		/// Makes sure every directory of the path exists, creating the missing ones.
		/// </summary>
		/// <param name="vfsProvider">Provider in which the directories are looked up and created.</param>
		/// <param name="newDirectoryPath">Absolute path of the directory.</param>
		/// <returns>The last directory of the path.</returns>
		internal static IVirtualNode EnsureDirectoryPath(
			this VirtualFileSystemProviderBase vfsProvider, RemotePathString newDirectoryPath)
		{
			// A null provider is rejected before the path is examined.
			if (vfsProvider == null)
				throw new ArgumentNullException(nameof(vfsProvider));

			// Only a non-empty absolute path is accepted; empty and relative paths throw
			// ArgumentException.
			if (RemotePathString.IsNullOrEmpty(newDirectoryPath) || !newDirectoryPath.IsAbsolute)
				throw new ArgumentException("newDirectoryPath");

			// Lookups and created names come from the normalized form of the path, not the raw
			// input.
			var currentDirPath = newDirectoryPath.NormalizedPath;
			// Holds the directory found or created in the previous iteration, which becomes the
			// parent of the next created directory. It is null on the first iteration.
			IVirtualNode directory = null;

			// Both tracing scopes span the whole loop and are disposed when it ends, including
			// when an exception leaves it.
			using (var log = TracingContext.TraceMethod())
			using (var logger = TracingContext.Current())
				for (var i = 0; i <= currentDirPath.GetLevel(); i++)
				{
					// The loop runs GetLevel() + 1 times, i = 0 through GetLevel(); for a path
					// whose GetLevel() is 2 that is three iterations. Because each created
					// directory is placed under the previous iteration's result, the loop relies
					// on GetAncestor(i) going one level deeper per step.
					var fullPath = currentDirPath.GetAncestor(i);
					// The provider must implement INodeResolver; the hard cast throws
					// InvalidCastException otherwise.
					var node = ((INodeResolver)vfsProvider).GetNode(fullPath);
					// A node with cached metadata is assumed to be a FakeDirectoryNode and is
					// replaced by a clone carrying that metadata. Any other node type with cached
					// metadata makes this cast throw.
					if (node != null && node.IsMetadataCached)
						node = ((FakeDirectoryNode)node).CloneNodeWithMetadata();

					var existingDir = (IVirtualNode)node;
					// Only a missing directory is created. The provider must implement
					// IDirectoryFactory, and each new directory gets an empty NodeProperties and
					// the previous iteration's node as its parent.
					if (existingDir == null)
						existingDir = ((IDirectoryFactory)vfsProvider).CreateDirectory(fullPath.Name, directory, new NodeProperties());

					// Existing and newly created directories are treated alike, so the walk
					// continues from whichever one this level produced.
					directory = existingDir;
				}

			// Returns the node from the final iteration, found or created for the deepest level of
			// the path.
			return directory;
		}

	}
}
