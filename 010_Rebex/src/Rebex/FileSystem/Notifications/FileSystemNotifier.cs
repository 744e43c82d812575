/*
 * Wraps a FileSystemCore and re-exposes its file system events as public events with richer
 * argument types, and passes cancellation and replaced results back to the core. Each public event
 * keeps its subscribers in an EventHandlerStore under a NotifierEventKeys key. Each event also
 * hands the store a matching Attach/Detach method that hooks or unhooks one private On handler on
 * the core's IFileSystemEvents. When the core raises an event, that On handler builds a filter
 * over the nodes involved. RaisePreview or RaiseResult then skips the call if the filter fails;
 * otherwise it wraps the core's value in event args and invokes the stored handler with the
 * notifier as sender. Afterwards a preview can cancel the core's operation, and a surrogate or
 * completed event can replace the value the core continues with.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.FileSystem.Notifications
{
    /// <summary>
    /// Operations are exposed as Preview, Surrogate and Completed triples. Previews carry a Cancel
    /// flag that flows back to the core. Surrogate and Completed args can carry a changed value
    /// that is written back into the core's ResultEventData. All public event accessors follow one
    /// shape: key, subscriber, attach or detach callback. The core-facing On handlers then route
    /// through RaisePreview or RaiseResult. Disposing the notifier disposes only the handler store.
    /// </summary>
    public sealed class FileSystemNotifier : IDisposable
    {
        /// <summary>
        /// Holds every subscriber of every event, indexed by NotifierEventKeys values. It is
        /// created in the constructor and disposed in Dispose. RaisePreview and RaiseResult read it
        /// on each raise, so it is the single shared state between the public accessors and the
        /// core-facing handlers.
        /// </summary>
        private readonly EventHandlerStore eventHandlers;
        /// <summary>
        /// The wrapped core. It is set once, in the constructor, and never reassigned. GetEvents
        /// exposes it through IFileSystemEvents for subscribing, and FileSystem reaches its
        /// Provider.
        /// </summary>
        private readonly FileSystemCore innerFileSystem;

        /// <summary>
        /// Only code in the same assembly can create a notifier, and each instance gets its own
        /// handler store. A null core is rejected before any field is set, so a constructed
        /// notifier always has a non-null innerFileSystem.
        /// </summary>
        internal FileSystemNotifier(FileSystemCore rFileSystem)
        {
            if (rFileSystem is null)
            {
                // The parameter name is passed as a literal string; renaming the parameter would
                // not update it.
                throw new ArgumentNullException("rFileSystem");
            }

            eventHandlers = new EventHandlerStore();
            innerFileSystem = rFileSystem;
        }

        /// <summary>
        /// Internal access to the wrapped core, for code in the same assembly that needs the core
        /// rather than its provider.
        /// </summary>
        internal FileSystemCore InnerFileSystem => innerFileSystem;

        /// <summary>
        /// Public callers see the core's Provider, not the core itself. The value is read on each
        /// access.
        /// </summary>
        public FileSystemProvider FileSystem => innerFileSystem.Provider;

        /// <summary>
        /// Only the handler store is disposed. The notifier has no other disposable field, and the
        /// core reference is left untouched.
        /// </summary>
        public void Dispose()
        {
            eventHandlers.Dispose();
        }

        /// <summary>
        /// Every event accessor below follows this pattern. Add and remove go to the store under
        /// the event's key, together with the Attach or Detach method for that event. Only those
        /// methods touch the core's matching event, each with its own On handler.
        /// </summary>
        public event EventHandler<GetNodesPreviewEventArgs> GetNodesPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodesPreview, value, AttachGetNodesPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodesPreview, value, DetachGetNodesPreview); }
        }

        /// <summary>
        /// The surrogate step for multi-node lookups. Its args are built from a tuple of the
        /// requested paths and the found nodes. A subscriber that changes the value replaces that
        /// tuple for the core.
        /// </summary>
        public event EventHandler<GetNodesEventArgs> GetNodesSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodesSurrogate, value, AttachGetNodesSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodesSurrogate, value, DetachGetNodesSurrogate); }
        }

        /// <summary>
        /// Shares GetNodesEventArgs with the surrogate event. OnGetNodesCompleted raises it without
        /// a node filter, so it fires for virtual and placeholder nodes too.
        /// </summary>
        public event EventHandler<GetNodesEventArgs> GetNodesCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodesCompleted, value, AttachGetNodesCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodesCompleted, value, DetachGetNodesCompleted); }
        }

        /// <summary>
        /// Its args wrap the requested NodePath rather than a node, since no node exists yet at
        /// this stage; OnGetNodePreview therefore applies no filter.
        /// </summary>
        public event EventHandler<GetNodePreviewEventArgs> GetNodePreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodePreview, value, AttachGetNodePreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodePreview, value, DetachGetNodePreview); }
        }

        /// <summary>
        /// Its value is a tuple of the requested path and the node. A replaced value from a
        /// subscriber flows back to the core through RaiseResult.
        /// </summary>
        public event EventHandler<GetNodeEventArgs> GetNodeSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodeSurrogate, value, AttachGetNodeSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodeSurrogate, value, DetachGetNodeSurrogate); }
        }

        public event EventHandler<GetNodeEventArgs> GetNodeCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetNodeCompleted, value, AttachGetNodeCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetNodeCompleted, value, DetachGetNodeCompleted); }
        }

        /// <summary>
        /// The CreateDirectory triple uses CreateNonVirtualFilter rather than CreateNodeFilter. Any
        /// virtual node suppresses these events, whatever its owner says.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> CreateDirectoryPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateDirectoryPreview, value, AttachCreateDirectoryPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateDirectoryPreview, value, DetachCreateDirectoryPreview); }
        }

        /// <summary>
        /// Its args are plain NodeEventArgs over the new directory node. A subscriber that changes
        /// the value hands the core a different node.
        /// </summary>
        public event EventHandler<NodeEventArgs> CreateDirectorySurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateDirectorySurrogate, value, AttachCreateDirectorySurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateDirectorySurrogate, value, DetachCreateDirectorySurrogate); }
        }

        public event EventHandler<NodeEventArgs> CreateDirectoryCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateDirectoryCompleted, value, AttachCreateDirectoryCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateDirectoryCompleted, value, DetachCreateDirectoryCompleted); }
        }

        /// <summary>
        /// Its args wrap only the node to delete. OnDeletePreview filters it through ShouldNotify,
        /// so placeholder nodes raise no delete preview.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> DeletePreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.DeletePreview, value, AttachDeletePreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.DeletePreview, value, DetachDeletePreview); }
        }

        /// <summary>
        /// The value is a tuple of the node and a bool that travels with it. A subscriber can
        /// replace both through DeleteEventArgs.
        /// </summary>
        public event EventHandler<DeleteEventArgs> DeleteSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.DeleteSurrogate, value, AttachDeleteSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.DeleteSurrogate, value, DetachDeleteSurrogate); }
        }

        public event EventHandler<DeleteEventArgs> DeleteCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.DeleteCompleted, value, AttachDeleteCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.DeleteCompleted, value, DetachDeleteCompleted); }
        }

        /// <summary>
        /// The GetPath events are internal, so only the same assembly can subscribe. Their handlers
        /// pass a null filter, so they fire for every node.
        /// </summary>
        internal event EventHandler<NodePreviewEventArgs> GetPathPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetPathPreview, value, AttachGetPathPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetPathPreview, value, DetachGetPathPreview); }
        }

        internal event EventHandler<GetPathEventArgs> GetPathSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetPathSurrogate, value, AttachGetPathSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetPathSurrogate, value, DetachGetPathSurrogate); }
        }

        internal event EventHandler<GetPathEventArgs> GetPathCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetPathCompleted, value, AttachGetPathCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetPathCompleted, value, DetachGetPathCompleted); }
        }

        /// <summary>
        /// The Rename triple passes a null filter at every step. The preview and surrogate carry
        /// the new name with the node, and the completed event carries a pair of nodes.
        /// </summary>
        public event EventHandler<RenamePreviewEventArgs> RenamePreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.RenamePreview, value, AttachRenamePreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.RenamePreview, value, DetachRenamePreview); }
        }

        public event EventHandler<RenameSurrogateEventArgs> RenameSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.RenameSurrogate, value, AttachRenameSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.RenameSurrogate, value, DetachRenameSurrogate); }
        }

        public event EventHandler<RenameCompletedEventArgs> RenameCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.RenameCompleted, value, AttachRenameCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.RenameCompleted, value, DetachRenameCompleted); }
        }

        /// <summary>
        /// Copy and Move share the same three args types. They differ in keys, in core events, and
        /// in how the surrogate value is shaped (see OnMoveSurrogate).
        /// </summary>
        public event EventHandler<CopyMovePreviewEventArgs> CopyPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CopyPreview, value, AttachCopyPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CopyPreview, value, DetachCopyPreview); }
        }

        public event EventHandler<CopyMoveSurrogateEventArgs> CopySurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CopySurrogate, value, AttachCopySurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CopySurrogate, value, DetachCopySurrogate); }
        }

        /// <summary>
        /// Its handler filters on the first node of the pair only, while MoveCompleted filters on
        /// both.
        /// </summary>
        public event EventHandler<CopyMoveCompletedEventArgs> CopyCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CopyCompleted, value, AttachCopyCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CopyCompleted, value, DetachCopyCompleted); }
        }

        public event EventHandler<CopyMovePreviewEventArgs> MovePreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.MovePreview, value, AttachMovePreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.MovePreview, value, DetachMovePreview); }
        }

        public event EventHandler<CopyMoveSurrogateEventArgs> MoveSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.MoveSurrogate, value, AttachMoveSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.MoveSurrogate, value, DetachMoveSurrogate); }
        }

        public event EventHandler<CopyMoveCompletedEventArgs> MoveCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.MoveCompleted, value, AttachMoveCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.MoveCompleted, value, DetachMoveCompleted); }
        }

        /// <summary>
        /// Like CreateDirectory, the CreateFile triple is gated by CreateNonVirtualFilter.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> CreateFilePreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateFilePreview, value, AttachCreateFilePreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateFilePreview, value, DetachCreateFilePreview); }
        }

        public event EventHandler<NodeEventArgs> CreateFileSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateFileSurrogate, value, AttachCreateFileSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateFileSurrogate, value, DetachCreateFileSurrogate); }
        }

        public event EventHandler<NodeEventArgs> CreateFileCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.CreateFileCompleted, value, AttachCreateFileCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.CreateFileCompleted, value, DetachCreateFileCompleted); }
        }

        /// <summary>
        /// Obsolete with error set to false, so subscribing compiles with a warning. Its attach
        /// method hooks the core's SaveContentPreview, the same core event as SaveContentPreview
        /// below, under its own key and args type.
        /// </summary>
        [Obsolete("SetContentPreview event is obsolete. Use SaveContentPreview event instead.", false)]
        public event EventHandler<SetContentPreviewEventArgs> SetContentPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetContentPreview, value, AttachSetContentPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetContentPreview, value, DetachSetContentPreview); }
        }

        /// <summary>
        /// Obsolete with a warning only. Its handler is fed by the core's SaveContentSurrogate
        /// event but stores subscribers under its own SetContentSurrogate key.
        /// </summary>
        [Obsolete("SetContentSurrogate event is obsolete. Use SaveContentSurrogate event instead.", false)]
        public event EventHandler<SetContentSurrogateEventArgs> SetContentSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetContentSurrogate, value, AttachSetContentSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetContentSurrogate, value, DetachSetContentSurrogate); }
        }

        /// <summary>
        /// Obsolete with a warning only. Unlike its two siblings, this event has no key of its own.
        /// </summary>
        [Obsolete("SetContentCompleted event is obsolete. Use SaveContentCompleted event instead.", false)]
        public event EventHandler<NodeEventArgs> SetContentCompleted
        {
            // Uses the SaveContentCompleted key, so subscribers of this event and of
            // SaveContentCompleted go into the same store slot. Both are raised by
            // OnSaveContentCompleted.
            add { eventHandlers.AddHandler(NotifierEventKeys.SaveContentCompleted, value, AttachSetContentCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SaveContentCompleted, value, DetachSetContentCompleted); }
        }

        /// <summary>
        /// The current content-save preview. Its args wrap the node and the NodeContent about to be
        /// saved, and a subscriber can cancel the save through them.
        /// </summary>
        public event EventHandler<SaveContentPreviewEventArgs> SaveContentPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SaveContentPreview, value, AttachSaveContentPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SaveContentPreview, value, DetachSaveContentPreview); }
        }

        /// <summary>
        /// Its args wrap the node and the content. A changed value replaces the pair that the core
        /// continues with.
        /// </summary>
        public event EventHandler<SaveContentSurrogateEventArgs> SaveContentSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SaveContentSurrogate, value, AttachSaveContentSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SaveContentSurrogate, value, DetachSaveContentSurrogate); }
        }

        /// <summary>
        /// Its args carry only the node, because OnSaveContentCompleted receives just the node from
        /// the core.
        /// </summary>
        public event EventHandler<NodeEventArgs> SaveContentCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SaveContentCompleted, value, AttachSaveContentCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SaveContentCompleted, value, DetachSaveContentCompleted); }
        }

        /// <summary>
        /// The SetAttributes triple narrows from a node-and-attributes pair in the preview and
        /// surrogate to the node alone in the completed event.
        /// </summary>
        public event EventHandler<SetAttributesPreviewEventArgs> SetAttributesPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetAttributesPreview, value, AttachSetAttributesPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetAttributesPreview, value, DetachSetAttributesPreview); }
        }

        public event EventHandler<SetAttributesSurrogateEventArgs> SetAttributesSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetAttributesSurrogate, value, AttachSetAttributesSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetAttributesSurrogate, value, DetachSetAttributesSurrogate); }
        }

        public event EventHandler<NodeEventArgs> SetAttributesCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetAttributesCompleted, value, AttachSetAttributesCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetAttributesCompleted, value, DetachSetAttributesCompleted); }
        }

        /// <summary>
        /// The SetTimeInfo triple has the same shape as SetAttributes, with NodeTimeInfo in place
        /// of NodeAttributes.
        /// </summary>
        public event EventHandler<SetTimeInfoPreviewEventArgs> SetTimeInfoPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetTimeInfoPreview, value, AttachSetTimeInfoPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetTimeInfoPreview, value, DetachSetTimeInfoPreview); }
        }

        public event EventHandler<SetTimeInfoSurrogateEventArgs> SetTimeInfoSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetTimeInfoSurrogate, value, AttachSetTimeInfoSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetTimeInfoSurrogate, value, DetachSetTimeInfoSurrogate); }
        }

        public event EventHandler<NodeEventArgs> SetTimeInfoCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.SetTimeInfoCompleted, value, AttachSetTimeInfoCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.SetTimeInfoCompleted, value, DetachSetTimeInfoCompleted); }
        }

        /// <summary>
        /// The GetLength triple. The preview wraps the node only, and the surrogate and completed
        /// events share GetLengthEventArgs over the node and a long length.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> GetLengthPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetLengthPreview, value, AttachGetLengthPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetLengthPreview, value, DetachGetLengthPreview); }
        }

        public event EventHandler<GetLengthEventArgs> GetLengthSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetLengthSurrogate, value, AttachGetLengthSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetLengthSurrogate, value, DetachGetLengthSurrogate); }
        }

        public event EventHandler<GetLengthEventArgs> GetLengthCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetLengthCompleted, value, AttachGetLengthCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetLengthCompleted, value, DetachGetLengthCompleted); }
        }

        /// <summary>
        /// The GetAttributes triple. Surrogate and completed share GetAttributesEventArgs over the
        /// node and its NodeAttributes.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> GetAttributesPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetAttributesPreview, value, AttachGetAttributesPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetAttributesPreview, value, DetachGetAttributesPreview); }
        }

        public event EventHandler<GetAttributesEventArgs> GetAttributesSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetAttributesSurrogate, value, AttachGetAttributesSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetAttributesSurrogate, value, DetachGetAttributesSurrogate); }
        }

        public event EventHandler<GetAttributesEventArgs> GetAttributesCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetAttributesCompleted, value, AttachGetAttributesCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetAttributesCompleted, value, DetachGetAttributesCompleted); }
        }

        /// <summary>
        /// The GetTimeInfo triple. Surrogate and completed share GetTimeInfoEventArgs over the node
        /// and its NodeTimeInfo.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> GetTimeInfoPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetTimeInfoPreview, value, AttachGetTimeInfoPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetTimeInfoPreview, value, DetachGetTimeInfoPreview); }
        }

        public event EventHandler<GetTimeInfoEventArgs> GetTimeInfoSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetTimeInfoSurrogate, value, AttachGetTimeInfoSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetTimeInfoSurrogate, value, DetachGetTimeInfoSurrogate); }
        }

        public event EventHandler<GetTimeInfoEventArgs> GetTimeInfoCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetTimeInfoCompleted, value, AttachGetTimeInfoCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetTimeInfoCompleted, value, DetachGetTimeInfoCompleted); }
        }

        /// <summary>
        /// The GetChildren triple. The result value is the parent node, the ChildrenQuery and the
        /// enumerable of child nodes.
        /// </summary>
        public event EventHandler<NodePreviewEventArgs> GetChildrenPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetChildrenPreview, value, AttachGetChildrenPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetChildrenPreview, value, DetachGetChildrenPreview); }
        }

        public event EventHandler<GetChildrenEventArgs> GetChildrenSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetChildrenSurrogate, value, AttachGetChildrenSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetChildrenSurrogate, value, DetachGetChildrenSurrogate); }
        }

        public event EventHandler<GetChildrenEventArgs> GetChildrenCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetChildrenCompleted, value, AttachGetChildrenCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetChildrenCompleted, value, DetachGetChildrenCompleted); }
        }

        /// <summary>
        /// The GetContent triple. Its preview has a dedicated args type built from the node and its
        /// ContentParameters.
        /// </summary>
        public event EventHandler<GetContentPreviewEventArgs> GetContentPreview
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetContentPreview, value, AttachGetContentPreview); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetContentPreview, value, DetachGetContentPreview); }
        }

        public event EventHandler<GetContentEventArgs> GetContentSurrogate
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetContentSurrogate, value, AttachGetContentSurrogate); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetContentSurrogate, value, DetachGetContentSurrogate); }
        }

        public event EventHandler<GetContentEventArgs> GetContentCompleted
        {
            add { eventHandlers.AddHandler(NotifierEventKeys.GetContentCompleted, value, AttachGetContentCompleted); }
            remove { eventHandlers.RemoveHandler(NotifierEventKeys.GetContentCompleted, value, DetachGetContentCompleted); }
        }

        /// <summary>
        /// Builds a deferred check over the given nodes, which RaisePreview and RaiseResult run
        /// before building args. All short-circuits on the first node that fails. For example, a
        /// copy from a real node to a placeholder node checks the source (true), then the target
        /// (false), and the event is dropped.
        /// </summary>
        private Func<bool> CreateNodeFilter(params FileSystemNode[] nodes)
        {
            if (nodes == null)
            {
                // A null array yields a filter that always passes, the same effect as passing no
                // filter at all.
                return () => true;
            }

            // The lambda captures the array, not the results, so ShouldNotify runs when the filter
            // is invoked and sees node state at that moment.
            return () => nodes.All(ShouldNotify);
        }

        /// <summary>
        /// Decides per node whether events about it reach subscribers. It expects a non-null node,
        /// since the first step reads IsVirtual.
        /// </summary>
        private static bool ShouldNotify(FileSystemNode node)
        {
            // Non-virtual nodes always raise events.
            if (!node.IsVirtual)
            {
                return true;
            }

            var virtualNode = node as VirtualNode;
            // A node that reports IsVirtual but is not a VirtualNode has no owner to ask, so it is
            // let through.
            if (virtualNode == null)
            {
                return true;
            }

            // Only a stored true under this attribute key suppresses the event; a missing key or a
            // stored false falls through to the owner check. The cast unboxes, so a value that is
            // not a boxed bool throws here.
            if (node.Attributes.TryGetValue("___Rebex.Vfs___IsPlaceholderNode", out object isPlaceholder) && (bool)isPlaceholder)
            {
                return false;
            }

            // For other virtual nodes the decision rests with the object returned by GetOwner,
            // through its RaisesNotifications flag.
            return virtualNode.GetOwner().RaisesNotifications;
        }

        /// <summary>
        /// Filters on the node in the first tuple item. The args get the whole node and
        /// ContentParameters tuple.
        /// </summary>
        private void OnGetContentPreview(object sender, PreviewEventData<Tuple<FileSystemNode, ContentParameters>> e)
        {
            // The lambda ignores its parameter and reads e.Value. RaisePreview passes the same
            // e.Value, so the result is the same.
            RaisePreview(NotifierEventKeys.GetContentPreview, _ => new GetContentPreviewEventArgs(e.Value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// The result tuple adds the NodeContent to the node and its parameters. A subscriber may
        /// replace the tuple; RaiseResult then writes it back into e.
        /// </summary>
        private void OnGetContentSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, ContentParameters, NodeContent>> e)
        {
            RaiseResult(NotifierEventKeys.GetContentSurrogate, value => new GetContentEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetContentCompleted(object sender, ResultEventData<Tuple<FileSystemNode, ContentParameters, NodeContent>> e)
        {
            RaiseResult(NotifierEventKeys.GetContentCompleted, value => new GetContentEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// Node-only previews go through RaiseNodePreview, which wraps the node in
        /// NodePreviewEventArgs.
        /// </summary>
        private void OnGetChildrenPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.GetChildrenPreview, e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// The filter checks only the parent node in Item1. Children in the enumerable are not
        /// passed through ShouldNotify.
        /// </summary>
        private void OnGetChildrenSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, ChildrenQuery, IEnumerable<FileSystemNode>>> e)
        {
            RaiseResult(NotifierEventKeys.GetChildrenSurrogate, value => new GetChildrenEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetChildrenCompleted(object sender, ResultEventData<Tuple<FileSystemNode, ChildrenQuery, IEnumerable<FileSystemNode>>> e)
        {
            RaiseResult(NotifierEventKeys.GetChildrenCompleted, value => new GetChildrenEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetTimeInfoPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.GetTimeInfoPreview, e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// The filter is built from the node in the tuple; the NodeTimeInfo is carried along but is
        /// not part of the check.
        /// </summary>
        private void OnGetTimeInfoSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeTimeInfo>> e)
        {
            RaiseResult(NotifierEventKeys.GetTimeInfoSurrogate, value => new GetTimeInfoEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetTimeInfoCompleted(object sender, ResultEventData<Tuple<FileSystemNode, NodeTimeInfo>> e)
        {
            RaiseResult(NotifierEventKeys.GetTimeInfoCompleted, value => new GetTimeInfoEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetAttributesPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.GetAttributesPreview, e, CreateNodeFilter(e.Value));
        }

        private void OnGetAttributesSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeAttributes>> e)
        {
            RaiseResult(NotifierEventKeys.GetAttributesSurrogate, value => new GetAttributesEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetAttributesCompleted(object sender, ResultEventData<Tuple<FileSystemNode, NodeAttributes>> e)
        {
            RaiseResult(NotifierEventKeys.GetAttributesCompleted, value => new GetAttributesEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetLengthPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.GetLengthPreview, e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// The long in the tuple is the length value; only the node in Item1 is filtered.
        /// </summary>
        private void OnGetLengthSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, long>> e)
        {
            RaiseResult(NotifierEventKeys.GetLengthSurrogate, value => new GetLengthEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnGetLengthCompleted(object sender, ResultEventData<Tuple<FileSystemNode, long>> e)
        {
            RaiseResult(NotifierEventKeys.GetLengthCompleted, value => new GetLengthEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// Setting time info gets its own args type, separate from the get-side events that use
        /// GetTimeInfoEventArgs.
        /// </summary>
        private void OnSetTimeInfoPreview(object sender, PreviewEventData<Tuple<FileSystemNode, NodeTimeInfo>> e)
        {
            RaisePreview(NotifierEventKeys.SetTimeInfoPreview, value => new SetTimeInfoPreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnSetTimeInfoSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeTimeInfo>> e)
        {
            RaiseResult(NotifierEventKeys.SetTimeInfoSurrogate, value => new SetTimeInfoSurrogateEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// The core's completed data holds only the node, so the args are plain NodeEventArgs and
        /// any write-back must be a FileSystemNode.
        /// </summary>
        private void OnSetTimeInfoCompleted(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.SetTimeInfoCompleted, value => new NodeEventArgs(value), e, CreateNodeFilter(e.Value));
        }

        private void OnSetAttributesPreview(object sender, PreviewEventData<Tuple<FileSystemNode, NodeAttributes>> e)
        {
            RaisePreview(NotifierEventKeys.SetAttributesPreview, value => new SetAttributesPreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnSetAttributesSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeAttributes>> e)
        {
            RaiseResult(NotifierEventKeys.SetAttributesSurrogate, value => new SetAttributesSurrogateEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnSetAttributesCompleted(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.SetAttributesCompleted, value => new NodeEventArgs(value), e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// Driven by the core's SaveContentPreview (see AttachSetContentPreview) but raised under
        /// the obsolete SetContentPreview key with SetContentPreviewEventArgs.
        /// </summary>
        private void OnSetContentPreview(object sender, PreviewEventData<Tuple<FileSystemNode, NodeContent>> e)
        {
            RaisePreview(NotifierEventKeys.SetContentPreview, value => new SetContentPreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// Fed by the core's SaveContentSurrogate event. Any replaced value must still convert to
        /// the node-and-content tuple, or the cast in RaiseResult throws.
        /// </summary>
        private void OnSetContentSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeContent>> e)
        {
            RaiseResult(NotifierEventKeys.SetContentSurrogate, value => new SetContentSurrogateEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// Serves both SaveContentCompleted and the obsolete SetContentCompleted, since both store
        /// their subscribers under the SaveContentCompleted key.
        /// </summary>
        private void OnSaveContentCompleted(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.SaveContentCompleted, value => new NodeEventArgs(value), e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// When both SaveContentPreview and SetContentPreview have subscribers, the core's save
        /// preview reaches this handler and OnSetContentPreview, each raising its own key.
        /// </summary>
        private void OnSaveContentPreview(object sender, PreviewEventData<Tuple<FileSystemNode, NodeContent>> e)
        {
            RaisePreview(NotifierEventKeys.SaveContentPreview, value => new SaveContentPreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnSaveContentSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodeContent>> e)
        {
            RaiseResult(NotifierEventKeys.SaveContentSurrogate, value => new SaveContentSurrogateEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// File creation uses the non-virtual filter, so any virtual node is skipped, unlike
        /// ShouldNotify's per-owner rule.
        /// </summary>
        private void OnCreateFilePreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.CreateFilePreview, e, CreateNonVirtualFilter(e.Value));
        }

        private void OnCreateFileSurrogate(object sender, ResultEventData<FileSystemNode> e)
        {
            // As in OnGetContentPreview, the args read e.Value directly, which equals the value
            // RaiseResult would pass.
            RaiseResult(NotifierEventKeys.CreateFileSurrogate, _ => new NodeEventArgs(e.Value), e, CreateNonVirtualFilter(e.Value));
        }

        private void OnCreateFileCompleted(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.CreateFileCompleted, _ => new NodeEventArgs(e.Value), e, CreateNonVirtualFilter(e.Value));
        }

        /// <summary>
        /// Both nodes of the pair must pass ShouldNotify; if either is a placeholder or its owner
        /// does not raise notifications, the preview is skipped.
        /// </summary>
        private void OnCopyPreview(object sender, PreviewEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            RaisePreview(NotifierEventKeys.CopyPreview, value => new CopyMovePreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1, e.Value.Item2));
        }

        /// <summary>
        /// Item1 is a NodePath and is not filtered. The check covers the two nodes in Item2 and
        /// Item3.
        /// </summary>
        private void OnCopySurrogate(object sender, ResultEventData<Tuple<NodePath, FileSystemNode, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.CopySurrogate, value => new CopyMoveSurrogateEventArgs(value), e, CreateNodeFilter(e.Value.Item2, e.Value.Item3));
        }

        private void OnMovePreview(object sender, PreviewEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            RaisePreview(NotifierEventKeys.MovePreview, value => new CopyMovePreviewEventArgs(value), e, CreateNodeFilter(e.Value.Item1, e.Value.Item2));
        }

        /// <summary>
        /// The core supplies only a node pair for a move surrogate. To share
        /// CopyMoveSurrogateEventArgs with copy, a three-item tuple is built in front of the pair.
        /// </summary>
        private void OnMoveSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            var nodes = e.Value;
            // A separate ResultEventData wraps the built tuple. RaiseResult writes any replacement
            // into data, not into e, which is why IsChanged is checked afterwards.
            var data = new ResultEventData<Tuple<NodePath, FileSystemNode, FileSystemNode>>(
                Tuple.Create(nodes.Item2.Path.Combine(e.Value.Item1.Name), nodes.Item1, nodes.Item2));
            // The filter uses the original pair from e, so a subscriber's replacement is not
            // itself re-filtered.
            RaiseResult(NotifierEventKeys.MoveSurrogate, value => new CopyMoveSurrogateEventArgs(value), data, CreateNodeFilter(nodes.Item1, nodes.Item2));
            // The value is written back only when a subscriber replaced it, so an untouched move
            // keeps the core's original tuple. The write-back builds the pair from the new tuple's
            // second and third items, in that order.
            if (data.IsChanged)
            {
                e.Value = Tuple.Create(data.Value.Item2, data.Value.Item3);
            }
        }

        /// <summary>
        /// Both nodes of the moved pair go through ShouldNotify.
        /// </summary>
        private void OnMoveCompleted(object sender, ResultEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.MoveCompleted, value => new CopyMoveCompletedEventArgs(value), e, CreateNodeFilter(e.Value.Item1, e.Value.Item2));
        }

        /// <summary>
        /// Only the first node of the pair is passed to CreateNodeFilter here.
        /// </summary>
        private void OnCopyCompleted(object sender, ResultEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.CopyCompleted, value => new CopyMoveCompletedEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// A null filter makes GetPath events fire for every node, including placeholders.
        /// </summary>
        private void OnGetPathPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.GetPathPreview, e, null);
        }

        /// <summary>
        /// The node and its resolved NodePath travel together. A subscriber can substitute a
        /// different pair through GetPathEventArgs.
        /// </summary>
        private void OnGetPathSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, NodePath>> e)
        {
            RaiseResult(NotifierEventKeys.GetPathSurrogate, value => new GetPathEventArgs(value), e, null);
        }

        private void OnGetPathCompleted(object sender, ResultEventData<Tuple<FileSystemNode, NodePath>> e)
        {
            RaiseResult(NotifierEventKeys.GetPathCompleted, value => new GetPathEventArgs(value), e, null);
        }

        /// <summary>
        /// Rename raises at every stage without a filter. The preview tuple carries the new name as
        /// a string alongside the node.
        /// </summary>
        private void OnRenamePreview(object sender, PreviewEventData<Tuple<string, FileSystemNode>> e)
        {
            RaisePreview(NotifierEventKeys.RenamePreview, value => new RenamePreviewEventArgs(value), e, null);
        }

        private void OnRenameSurrogate(object sender, ResultEventData<Tuple<string, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.RenameSurrogate, value => new RenameSurrogateEventArgs(value), e, null);
        }

        /// <summary>
        /// The completed tuple carries two nodes, and the args expose them through
        /// RenameCompletedEventArgs.
        /// </summary>
        private void OnRenameCompleted(object sender, ResultEventData<Tuple<FileSystemNode, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.RenameCompleted, value => new RenameCompletedEventArgs(value), e, null);
        }

        /// <summary>
        /// Directory creation, like file creation, skips any virtual node through
        /// CreateNonVirtualFilter.
        /// </summary>
        private void OnCreateDirectoryPreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.CreateDirectoryPreview, e, CreateNonVirtualFilter(e.Value));
        }

        /// <summary>
        /// The check is deferred like CreateNodeFilter's, but it ignores owners and placeholder
        /// attributes: any node reporting IsVirtual yields false. The node must be non-null when
        /// the filter runs.
        /// </summary>
        private Func<bool> CreateNonVirtualFilter(FileSystemNode node)
        {
            return () => !node.IsVirtual;
        }

        private void OnCreateDirectorySurrogate(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.CreateDirectorySurrogate, value => new NodeEventArgs(value), e, CreateNonVirtualFilter(e.Value));
        }

        private void OnCreateDirectoryCompleted(object sender, ResultEventData<FileSystemNode> e)
        {
            RaiseResult(NotifierEventKeys.CreateDirectoryCompleted, value => new NodeEventArgs(value), e, CreateNonVirtualFilter(e.Value));
        }

        /// <summary>
        /// Delete uses ShouldNotify, so a real node and a virtual node whose owner raises
        /// notifications both fire. Only placeholders and virtual nodes of non-notifying owners are
        /// skipped.
        /// </summary>
        private void OnDeletePreview(object sender, PreviewEventData<FileSystemNode> e)
        {
            RaiseNodePreview(NotifierEventKeys.DeletePreview, e, CreateNodeFilter(e.Value));
        }

        /// <summary>
        /// Shared by all previews whose core value is a single FileSystemNode. The filter defaults
        /// to null, meaning no check.
        /// </summary>
        private void RaiseNodePreview(object key, PreviewEventData<FileSystemNode> data, Func<bool> filter = null)
        {
            RaisePreview(key, value => new NodePreviewEventArgs(value), data, filter);
        }

        /// <summary>
        /// The bool in the tuple rides along and can be replaced together with the node through
        /// DeleteEventArgs.
        /// </summary>
        private void OnDeleteSurrogate(object sender, ResultEventData<Tuple<FileSystemNode, bool>> e)
        {
            RaiseResult(NotifierEventKeys.DeleteSurrogate, value => new DeleteEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        private void OnDeleteCompleted(object sender, ResultEventData<Tuple<FileSystemNode, bool>> e)
        {
            RaiseResult(NotifierEventKeys.DeleteCompleted, value => new DeleteEventArgs(value), e, CreateNodeFilter(e.Value.Item1));
        }

        /// <summary>
        /// Node lookups by path have no node to filter yet, so the whole GetNode and GetNodes
        /// families pass null.
        /// </summary>
        private void OnGetNodePreview(object sender, PreviewEventData<NodePath> e)
        {
            RaisePreview(NotifierEventKeys.GetNodePreview, value => new GetNodePreviewEventArgs(value), e, null);
        }

        private void OnGetNodeSurrogate(object sender, ResultEventData<Tuple<NodePath, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.GetNodeSurrogate, value => new GetNodeEventArgs(value), e, null);
        }

        private void OnGetNodeCompleted(object sender, ResultEventData<Tuple<NodePath, FileSystemNode>> e)
        {
            RaiseResult(NotifierEventKeys.GetNodeCompleted, value => new GetNodeEventArgs(value), e, null);
        }

        /// <summary>
        /// Without a filter, this event fires even when the result contains virtual or placeholder
        /// nodes.
        /// </summary>
        private void OnGetNodesCompleted(object sender, ResultEventData<Tuple<IEnumerable<NodePath>, IEnumerable<FileSystemNode>>> e)
        {
            RaiseResult(NotifierEventKeys.GetNodesCompleted, value => new GetNodesEventArgs(value), e, null);
        }

        private void OnGetNodesSurrogate(object sender, ResultEventData<Tuple<IEnumerable<NodePath>, IEnumerable<FileSystemNode>>> e)
        {
            RaiseResult(NotifierEventKeys.GetNodesSurrogate, value => new GetNodesEventArgs(value), e, null);
        }

        /// <summary>
        /// The shared path for surrogate and completed events. It checks the filter, builds args
        /// from the current value, invokes the stored handler, and copies any changed value back
        /// into data. The type parameters are inferred at every call here; their order differs from
        /// RaisePreview's.
        /// </summary>
        private void RaiseResult<TEventArgs, TOriginalValue>(object key, Func<TOriginalValue, TEventArgs> createArgs, ResultEventData<TOriginalValue> data, Func<bool> filter = null)
            where TEventArgs : ResultEventArgsBase
        {
            // The filter runs first, so a filtered-out event builds no args, invokes nothing, and
            // leaves data.Value as the core set it.
            if (filter != null && !filter())
            {
                return;
            }

            // The handler is fetched from the store on every raise, so each raise sees the store's
            // current state for the key.
            var handler = eventHandlers.GetHandler<EventHandler<TEventArgs>>(key);
            // createArgs gets the core's current value, which is the same object the later
            // write-back replaces if the subscriber changes it.
            var args = createArgs(data.Value);
            // Subscribers receive this notifier as sender, not the core.
            handler(this, args);
            // The value is copied back only when a subscriber changed it, so unchanged results
            // keep the core's original instance. The replacement is cast to the core's value
            // type. A value that does not convert to that type throws here.
            if (args.IsValueChanged)
            {
                data.Value = (TOriginalValue)args.GetValue();
            }
        }

        /// <summary>
        /// Every Attach and Detach method subscribes through this IFileSystemEvents view of the
        /// core.
        /// </summary>
        private IFileSystemEvents GetEvents()
        {
            return innerFileSystem;
        }

        /// <summary>
        /// The requested path list is the only value; with no nodes yet, no filter applies.
        /// </summary>
        private void OnGetNodesPreview(object sender, PreviewEventData<IEnumerable<NodePath>> e)
        {
            RaisePreview(NotifierEventKeys.GetNodesPreview, value => new GetNodesPreviewEventArgs(value), e, null);
        }

        /// <summary>
        /// The shared path for previews. It filters, builds args from the current value, invokes
        /// the stored handler, and forwards cancellation. Unlike RaiseResult, it never writes a
        /// value back, so a preview can only cancel and cannot change what the core does next.
        /// </summary>
        private void RaisePreview<TOriginalValue, TEventArgs>(object key, Func<TOriginalValue, TEventArgs> createArgs, PreviewEventData<TOriginalValue> data, Func<bool> filter = null)
            where TEventArgs : PreviewEventArgsBase
        {
            // A failed filter returns before any args are built, so the preview cannot be
            // cancelled for skipped nodes.
            if (filter != null && !filter())
            {
                return;
            }

            // The handler is read from the store under the event's key, in the same way
            // RaiseResult reads it.
            var handler = eventHandlers.GetHandler<EventHandler<TEventArgs>>(key);
            var args = createArgs(data.Value);
            handler(this, args);
            // data.Cancel is called only when a subscriber set Cancel. A false flag leaves the
            // core's data as it was.
            if (args.Cancel)
            {
                data.Cancel();
            }
        }

        /// <summary>
        /// Hooks OnGetNodesPreview on the core. The GetNodesPreview accessor passes this method to
        /// the store, and this method alone touches the core's event. Every Attach method below has
        /// the same one-line shape.
        /// </summary>
        private void AttachGetNodesPreview()
        {
            GetEvents().GetNodesPreview += OnGetNodesPreview;
        }

        /// <summary>
        /// Removes the same method group that the attach added. Delegate removal matches on target
        /// and method, so a different handler would leave the core subscription in place.
        /// </summary>
        private void DetachGetNodesPreview()
        {
            GetEvents().GetNodesPreview -= OnGetNodesPreview;
        }

        private void AttachGetNodesSurrogate()
        {
            GetEvents().GetNodesSurrogate += OnGetNodesSurrogate;
        }

        private void DetachGetNodesSurrogate()
        {
            GetEvents().GetNodesSurrogate -= OnGetNodesSurrogate;
        }

        private void AttachGetNodesCompleted()
        {
            GetEvents().GetNodesCompleted += OnGetNodesCompleted;
        }

        private void DetachGetNodesCompleted()
        {
            GetEvents().GetNodesCompleted -= OnGetNodesCompleted;
        }

        private void AttachGetNodePreview()
        {
            GetEvents().GetNodePreview += OnGetNodePreview;
        }

        private void DetachGetNodePreview()
        {
            GetEvents().GetNodePreview -= OnGetNodePreview;
        }

        private void AttachGetNodeSurrogate()
        {
            GetEvents().GetNodeSurrogate += OnGetNodeSurrogate;
        }

        private void DetachGetNodeSurrogate()
        {
            GetEvents().GetNodeSurrogate -= OnGetNodeSurrogate;
        }

        private void AttachGetNodeCompleted()
        {
            GetEvents().GetNodeCompleted += OnGetNodeCompleted;
        }

        private void DetachGetNodeCompleted()
        {
            GetEvents().GetNodeCompleted -= OnGetNodeCompleted;
        }

        /// <summary>
        /// Directory creation attaches its own handler, which applies CreateNonVirtualFilter before
        /// raising.
        /// </summary>
        private void AttachCreateDirectoryPreview()
        {
            GetEvents().CreateDirectoryPreview += OnCreateDirectoryPreview;
        }

        private void DetachCreateDirectoryPreview()
        {
            GetEvents().CreateDirectoryPreview -= OnCreateDirectoryPreview;
        }

        private void AttachCreateDirectorySurrogate()
        {
            GetEvents().CreateDirectorySurrogate += OnCreateDirectorySurrogate;
        }

        private void DetachCreateDirectorySurrogate()
        {
            GetEvents().CreateDirectorySurrogate -= OnCreateDirectorySurrogate;
        }

        private void AttachCreateDirectoryCompleted()
        {
            GetEvents().CreateDirectoryCompleted += OnCreateDirectoryCompleted;
        }

        private void DetachCreateDirectoryCompleted()
        {
            GetEvents().CreateDirectoryCompleted -= OnCreateDirectoryCompleted;
        }

        /// <summary>
        /// The three Delete attach methods each hook a separate core event with a separate handler,
        /// so each stage can be subscribed independently.
        /// </summary>
        private void AttachDeletePreview()
        {
            GetEvents().DeletePreview += OnDeletePreview;
        }

        private void DetachDeletePreview()
        {
            GetEvents().DeletePreview -= OnDeletePreview;
        }

        private void AttachDeleteSurrogate()
        {
            GetEvents().DeleteSurrogate += OnDeleteSurrogate;
        }

        private void DetachDeleteSurrogate()
        {
            GetEvents().DeleteSurrogate -= OnDeleteSurrogate;
        }

        private void AttachDeleteCompleted()
        {
            GetEvents().DeleteCompleted += OnDeleteCompleted;
        }

        private void DetachDeleteCompleted()
        {
            GetEvents().DeleteCompleted -= OnDeleteCompleted;
        }

        /// <summary>
        /// Internal events still attach to the core in the same way; only the public visibility
        /// differs.
        /// </summary>
        private void AttachGetPathPreview()
        {
            GetEvents().GetPathPreview += OnGetPathPreview;
        }

        private void DetachGetPathPreview()
        {
            GetEvents().GetPathPreview -= OnGetPathPreview;
        }

        private void AttachGetPathSurrogate()
        {
            GetEvents().GetPathSurrogate += OnGetPathSurrogate;
        }

        private void DetachGetPathSurrogate()
        {
            GetEvents().GetPathSurrogate -= OnGetPathSurrogate;
        }

        private void AttachGetPathCompleted()
        {
            GetEvents().GetPathCompleted += OnGetPathCompleted;
        }

        private void DetachGetPathCompleted()
        {
            GetEvents().GetPathCompleted -= OnGetPathCompleted;
        }

        private void AttachRenamePreview()
        {
            GetEvents().RenamePreview += OnRenamePreview;
        }

        private void DetachRenamePreview()
        {
            GetEvents().RenamePreview -= OnRenamePreview;
        }

        private void AttachRenameSurrogate()
        {
            GetEvents().RenameSurrogate += OnRenameSurrogate;
        }

        private void DetachRenameSurrogate()
        {
            GetEvents().RenameSurrogate -= OnRenameSurrogate;
        }

        private void AttachRenameCompleted()
        {
            GetEvents().RenameCompleted += OnRenameCompleted;
        }

        private void DetachRenameCompleted()
        {
            GetEvents().RenameCompleted -= OnRenameCompleted;
        }

        private void AttachCopyPreview()
        {
            GetEvents().CopyPreview += OnCopyPreview;
        }

        private void DetachCopyPreview()
        {
            GetEvents().CopyPreview -= OnCopyPreview;
        }

        private void AttachCopySurrogate()
        {
            GetEvents().CopySurrogate += OnCopySurrogate;
        }

        private void DetachCopySurrogate()
        {
            GetEvents().CopySurrogate -= OnCopySurrogate;
        }

        private void AttachCopyCompleted()
        {
            GetEvents().CopyCompleted += OnCopyCompleted;
        }

        private void DetachCopyCompleted()
        {
            GetEvents().CopyCompleted -= OnCopyCompleted;
        }

        private void AttachMovePreview()
        {
            GetEvents().MovePreview += OnMovePreview;
        }

        private void DetachMovePreview()
        {
            GetEvents().MovePreview -= OnMovePreview;
        }

        /// <summary>
        /// Hooks OnMoveSurrogate, which reshapes the core's node pair into a path-and-pair tuple
        /// before raising.
        /// </summary>
        private void AttachMoveSurrogate()
        {
            GetEvents().MoveSurrogate += OnMoveSurrogate;
        }

        private void DetachMoveSurrogate()
        {
            GetEvents().MoveSurrogate -= OnMoveSurrogate;
        }

        private void AttachMoveCompleted()
        {
            GetEvents().MoveCompleted += OnMoveCompleted;
        }

        private void DetachMoveCompleted()
        {
            GetEvents().MoveCompleted -= OnMoveCompleted;
        }

        private void AttachCreateFilePreview()
        {
            GetEvents().CreateFilePreview += OnCreateFilePreview;
        }

        private void DetachCreateFilePreview()
        {
            GetEvents().CreateFilePreview -= OnCreateFilePreview;
        }

        private void AttachCreateFileSurrogate()
        {
            GetEvents().CreateFileSurrogate += OnCreateFileSurrogate;
        }

        private void DetachCreateFileSurrogate()
        {
            GetEvents().CreateFileSurrogate -= OnCreateFileSurrogate;
        }

        private void AttachCreateFileCompleted()
        {
            GetEvents().CreateFileCompleted += OnCreateFileCompleted;
        }

        private void DetachCreateFileCompleted()
        {
            GetEvents().CreateFileCompleted -= OnCreateFileCompleted;
        }

        /// <summary>
        /// The obsolete SetContentPreview event attaches to the core's SaveContentPreview, not to a
        /// SetContent event, through its own handler and key.
        /// </summary>
        private void AttachSetContentPreview()
        {
            GetEvents().SaveContentPreview += OnSetContentPreview;
        }

        private void DetachSetContentPreview()
        {
            GetEvents().SaveContentPreview -= OnSetContentPreview;
        }

        /// <summary>
        /// As with the preview, the obsolete surrogate listens on the core's SaveContentSurrogate
        /// through OnSetContentSurrogate.
        /// </summary>
        private void AttachSetContentSurrogate()
        {
            GetEvents().SaveContentSurrogate += OnSetContentSurrogate;
        }

        private void DetachSetContentSurrogate()
        {
            GetEvents().SaveContentSurrogate -= OnSetContentSurrogate;
        }

        /// <summary>
        /// Hooks the same OnSaveContentCompleted handler that AttachSaveContentCompleted hooks, on
        /// the same core event.
        /// </summary>
        private void AttachSetContentCompleted()
        {
            GetEvents().SaveContentCompleted += OnSaveContentCompleted;
        }

        /// <summary>
        /// Removes OnSaveContentCompleted from the core, the same delegate that
        /// DetachSaveContentCompleted removes.
        /// </summary>
        private void DetachSetContentCompleted()
        {
            GetEvents().SaveContentCompleted -= OnSaveContentCompleted;
        }

        /// <summary>
        /// The current save preview attaches OnSaveContentPreview on the same core event that the
        /// obsolete preview uses.
        /// </summary>
        private void AttachSaveContentPreview()
        {
            GetEvents().SaveContentPreview += OnSaveContentPreview;
        }

        private void DetachSaveContentPreview()
        {
            GetEvents().SaveContentPreview -= OnSaveContentPreview;
        }

        private void AttachSaveContentSurrogate()
        {
            GetEvents().SaveContentSurrogate += OnSaveContentSurrogate;
        }

        private void DetachSaveContentSurrogate()
        {
            GetEvents().SaveContentSurrogate -= OnSaveContentSurrogate;
        }

        /// <summary>
        /// Shares both core event and handler with AttachSetContentCompleted; the store key is also
        /// shared.
        /// </summary>
        private void AttachSaveContentCompleted()
        {
            GetEvents().SaveContentCompleted += OnSaveContentCompleted;
        }

        private void DetachSaveContentCompleted()
        {
            GetEvents().SaveContentCompleted -= OnSaveContentCompleted;
        }

        /// <summary>
        /// SetAttributes attach methods each hook one core event; the handlers filter with
        /// ShouldNotify on the node.
        /// </summary>
        private void AttachSetAttributesPreview()
        {
            GetEvents().SetAttributesPreview += OnSetAttributesPreview;
        }

        private void DetachSetAttributesPreview()
        {
            GetEvents().SetAttributesPreview -= OnSetAttributesPreview;
        }

        private void AttachSetAttributesSurrogate()
        {
            GetEvents().SetAttributesSurrogate += OnSetAttributesSurrogate;
        }

        private void DetachSetAttributesSurrogate()
        {
            GetEvents().SetAttributesSurrogate -= OnSetAttributesSurrogate;
        }

        private void AttachSetAttributesCompleted()
        {
            GetEvents().SetAttributesCompleted += OnSetAttributesCompleted;
        }

        private void DetachSetAttributesCompleted()
        {
            GetEvents().SetAttributesCompleted -= OnSetAttributesCompleted;
        }

        private void AttachSetTimeInfoPreview()
        {
            GetEvents().SetTimeInfoPreview += OnSetTimeInfoPreview;
        }

        private void DetachSetTimeInfoPreview()
        {
            GetEvents().SetTimeInfoPreview -= OnSetTimeInfoPreview;
        }

        private void AttachSetTimeInfoSurrogate()
        {
            GetEvents().SetTimeInfoSurrogate += OnSetTimeInfoSurrogate;
        }

        private void DetachSetTimeInfoSurrogate()
        {
            GetEvents().SetTimeInfoSurrogate -= OnSetTimeInfoSurrogate;
        }

        private void AttachSetTimeInfoCompleted()
        {
            GetEvents().SetTimeInfoCompleted += OnSetTimeInfoCompleted;
        }

        private void DetachSetTimeInfoCompleted()
        {
            GetEvents().SetTimeInfoCompleted -= OnSetTimeInfoCompleted;
        }

        /// <summary>
        /// GetLength handlers filter on the node in the tuple; the length itself is never checked.
        /// </summary>
        private void AttachGetLengthPreview()
        {
            GetEvents().GetLengthPreview += OnGetLengthPreview;
        }

        private void DetachGetLengthPreview()
        {
            GetEvents().GetLengthPreview -= OnGetLengthPreview;
        }

        private void AttachGetLengthSurrogate()
        {
            GetEvents().GetLengthSurrogate += OnGetLengthSurrogate;
        }

        private void DetachGetLengthSurrogate()
        {
            GetEvents().GetLengthSurrogate -= OnGetLengthSurrogate;
        }

        private void AttachGetLengthCompleted()
        {
            GetEvents().GetLengthCompleted += OnGetLengthCompleted;
        }

        private void DetachGetLengthCompleted()
        {
            GetEvents().GetLengthCompleted -= OnGetLengthCompleted;
        }

        private void AttachGetAttributesPreview()
        {
            GetEvents().GetAttributesPreview += OnGetAttributesPreview;
        }

        private void DetachGetAttributesPreview()
        {
            GetEvents().GetAttributesPreview -= OnGetAttributesPreview;
        }

        private void AttachGetAttributesSurrogate()
        {
            GetEvents().GetAttributesSurrogate += OnGetAttributesSurrogate;
        }

        private void DetachGetAttributesSurrogate()
        {
            GetEvents().GetAttributesSurrogate -= OnGetAttributesSurrogate;
        }

        private void AttachGetAttributesCompleted()
        {
            GetEvents().GetAttributesCompleted += OnGetAttributesCompleted;
        }

        private void DetachGetAttributesCompleted()
        {
            GetEvents().GetAttributesCompleted -= OnGetAttributesCompleted;
        }

        private void AttachGetTimeInfoPreview()
        {
            GetEvents().GetTimeInfoPreview += OnGetTimeInfoPreview;
        }

        private void DetachGetTimeInfoPreview()
        {
            GetEvents().GetTimeInfoPreview -= OnGetTimeInfoPreview;
        }

        private void AttachGetTimeInfoSurrogate()
        {
            GetEvents().GetTimeInfoSurrogate += OnGetTimeInfoSurrogate;
        }

        private void DetachGetTimeInfoSurrogate()
        {
            GetEvents().GetTimeInfoSurrogate -= OnGetTimeInfoSurrogate;
        }

        private void AttachGetTimeInfoCompleted()
        {
            GetEvents().GetTimeInfoCompleted += OnGetTimeInfoCompleted;
        }

        private void DetachGetTimeInfoCompleted()
        {
            GetEvents().GetTimeInfoCompleted -= OnGetTimeInfoCompleted;
        }

        /// <summary>
        /// GetChildren handlers filter only the parent node.
        /// </summary>
        private void AttachGetChildrenPreview()
        {
            GetEvents().GetChildrenPreview += OnGetChildrenPreview;
        }

        private void DetachGetChildrenPreview()
        {
            GetEvents().GetChildrenPreview -= OnGetChildrenPreview;
        }

        private void AttachGetChildrenSurrogate()
        {
            GetEvents().GetChildrenSurrogate += OnGetChildrenSurrogate;
        }

        private void DetachGetChildrenSurrogate()
        {
            GetEvents().GetChildrenSurrogate -= OnGetChildrenSurrogate;
        }

        private void AttachGetChildrenCompleted()
        {
            GetEvents().GetChildrenCompleted += OnGetChildrenCompleted;
        }

        private void DetachGetChildrenCompleted()
        {
            GetEvents().GetChildrenCompleted -= OnGetChildrenCompleted;
        }

        private void AttachGetContentPreview()
        {
            GetEvents().GetContentPreview += OnGetContentPreview;
        }

        private void DetachGetContentPreview()
        {
            GetEvents().GetContentPreview -= OnGetContentPreview;
        }

        private void AttachGetContentSurrogate()
        {
            GetEvents().GetContentSurrogate += OnGetContentSurrogate;
        }

        private void DetachGetContentSurrogate()
        {
            GetEvents().GetContentSurrogate -= OnGetContentSurrogate;
        }

        /// <summary>
        /// The last attach method in the file, for GetContentCompleted, follows the same
        /// one-subscription shape as all the others.
        /// </summary>
        private void AttachGetContentCompleted()
        {
            GetEvents().GetContentCompleted += OnGetContentCompleted;
        }

        /// <summary>
        /// Unhooks OnGetContentCompleted, the same method group attached above.
        /// </summary>
        private void DetachGetContentCompleted()
        {
            GetEvents().GetContentCompleted -= OnGetContentCompleted;
        }
    }
}
