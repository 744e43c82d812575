using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Represents simple filesystem protocol driver and handles functions callbacks.
    /// </summary>
    internal class BGO : OGO
    {
        /// <summary>
        /// Gets the functions mapping.
        /// </summary>
        /// <value>The functions mapping.</value>
        private readonly UGO _functionMapping;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BGO"/> class.
        /// </summary>
        /// <param name="protocol">Protocol of the node used for URL schema.</param>
        /// <param name="context">Non-standard context object for storing contextual
        /// information required for some protocol operations (e.g. network connections,
        /// system paths)</param>
        /// <param name="functionMapping">The function mapping.</param>
        /// <param name="writeableFlags">Node features to declare as supporting write operations.</param>
        /// <exception cref="ArgumentNullException"><paramref name="functionMapping"/> is <c>null</c>.</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BGO(string protocol, MSO context, UGO functionMapping, params NT[] writeableFlags)
            : base(protocol, context, writeableFlags)
        {
            // The field is assigned before the null check, so the check below is what keeps a null
            // mapping from producing a usable instance.
            _functionMapping = functionMapping;

            // Every node operation in this class calls a delegate on the mapping, so a null
            // mapping is rejected here instead of failing later on the first operation.
            if (functionMapping == null)
            {
                throw new ArgumentNullException("functionMapping");
            }

            // A missing dispose callback becomes a no-op, so DisposeResource can always invoke
            // DisposeFunc without a null check. A callback the caller already set is kept as it
            // is.
            functionMapping.DisposeFunc = functionMapping.DisposeFunc ?? (() => { });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BGO"/> class.
        /// </summary>
        /// <param name="protocol">Protocol of the node used for URL schema.</param>
        /// <param name="functionMapping">The function mapping.</param>
        /// <param name="writeableFlags">Nodes to declare as supporting write operations.</param>
        /// <exception cref="ArgumentNullException"><paramref name="functionMapping"/> is <c>null</c>.</exception>
        public BGO(string protocol, UGO functionMapping, params NT[] writeableFlags)
            : this(protocol, null, functionMapping, writeableFlags)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BGO"/> class.
        /// </summary>
        /// <param name="protocol">Protocol of the node used for URL schema.</param>
        /// <param name="functionMapping">The function mapping.</param>
        /// <exception cref="ArgumentNullException"><paramref name="functionMapping"/> is <c>null</c>.</exception>
        public BGO(string protocol, UGO functionMapping)
            : this(protocol, null, functionMapping, new NT[] { })
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BGO"/> class.
        /// </summary>
        /// <param name="protocol">Protocol of the node used for URL schema.</param>
        /// <param name="context">Non-standard context object for storing contextual
        /// information required for some protocol operations (e.g. network connections, system paths)</param>
        /// <param name="functionMapping">The function mapping.</param>
        public BGO(string protocol, MSO context, UGO functionMapping)
            : this(protocol, context, functionMapping, new NT[] { })
        {
        }

        #endregion Construction

        /// <summary>
        /// Returns the attributes of node on actual underlying protocol.
        /// May throw on non-supported attributes.
        /// </summary>
        /// <param name="node">Node to get the information about.</param>
        protected override NodeAttributes GetNodeAttributes(NT node)
        {
            // Every forwarding method below has the same precondition: its delegate must be set on
            // the mapping before the operation is used. Invoking a null delegate throws
            // NullReferenceException rather than a not-supported error.
            return _functionMapping.GetNodeAttributesFunc(node);
        }

        /// <summary>
        /// Retrieves modifications timestamp for given node.
        /// </summary>
        /// <param name="node">Node the timestamp to be retrieved.</param>
        protected override NodeTimeInfo GetNodeTimeInfo(NT node)
        {
            // Forwards to GetNodeDateTimeInfoFunc. The base name says TimeInfo but the mapping
            // property says DateTimeInfo, so search for both when tracing this call.
            return _functionMapping.GetNodeDateTimeInfoFunc(node);
        }

        /// <summary>
        /// Creates the directory node on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="parent">Parent node of directory to create.</param>
        /// <param name="targetNameInfo">Information about target name of directory.</param>
        protected override NT CreateDirectoryNode(TT parent, TT targetNameInfo)
        {
            // The result is whatever the callback returns. This driver does not check it or wrap
            // it.
            return _functionMapping.CreateDirectoryFunc(parent, targetNameInfo);
        }

        /// <summary>
        /// Creates the file node on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="parent">Parent node of file to create.</param>
        /// <param name="targetNameInfo">Information about target name of file.</param>
        protected override NT CreateFileNode(TT parent, XT targetNameInfo)
        {
            // The mapping declares the second argument as NT, so the XT name info passes to the
            // callback typed as a plain node. The callback must cast it back if it needs the
            // file-specific members.
            return _functionMapping.CreateFileFunc(parent, targetNameInfo);
        }

        /// <summary>
        /// Creates the link node on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="parent">Parent node of file to create.</param>
        /// <param name="targetNameInfo">Information about target name of file.</param>
        protected override NT CreateLinkNode(TT parent, OT targetNameInfo)
        {
            // The OT name info is passed the same way, typed as NT in the mapping's delegate
            // signature.
            return _functionMapping.CreateLinkFunc(parent, targetNameInfo);
        }

        /// <summary>
        /// Returns child node reference of parent by item name on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="itemName">Item name of wanted child.</param>
        /// <param name="parent">Parent node of wanted child.</param>
        /// <returns>Node reference to requested child;
        /// or <c>null</c> if child with requested name does not exist.</returns>
        protected override NT GetChildNodeForParent(string itemName, TT parent)
        {
            // A null return from the callback means no child with that name, as the summary
            // describes. The callback should return null for a missing child, not throw.
            return _functionMapping.GetChildNodeForParentFunc(itemName, parent);
        }

        /// <summary>
        /// Retrieves list of descendants of given parent node on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="parent">Parent node to retrieve children for.</param>
        /// <param name="kind">What kind of children to retrieve
        /// (e.g. directories only, files only or everything).</param>
        protected override IEnumerable<NT> GetChildrenForNode(TT parent, NodeType kind)
        {
            // The sequence is returned as the callback gives it. If the callback uses lazy
            // enumeration, its work and any exceptions happen when the caller iterates, not here.
            return _functionMapping.GetChildrenForNodeFunc(parent, kind);
        }

        /// <summary>
        /// Removes the node from actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="node">Node to be deleted.</param>
        protected override NT DeleteNode(NT node)
        {
            // The returned node is passed straight through. Any post-delete state the base expects
            // must come from the callback.
            return _functionMapping.DeleteNodeFunc(node);
        }

        /// <summary>
        /// Check if the node exists in actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="node">Node for existence check.</param>
        protected override bool CheckExistsNode(NT node)
        {
            // Existence is decided entirely by the callback. This driver adds no caching and no
            // fallback.
            return _functionMapping.CheckExistsNodeFunc(node);
        }

        /// <summary>
        /// Retrieves length of given node on actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="node">Node to retrieve the length for.</param>
        protected override long GetNodeLength(NT node)
        {
            // The length is reported unchanged, including negative or sentinel values the callback
            // may use.
            return _functionMapping.GetNodeLengthFunc(node);
        }

        /// <summary>
        /// Retrieves a stream of file's raw content on actual underlying protocol.
        /// NOTE: All derived class have to return a supported access to the returned content or if stream open
        /// operation is not valid, throw a supported exception.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="node">File get the stream for.</param>
        /// <param name="parameters">Parameters used to the internal stream open.</param>
        protected override NodeContent GetRawContent(NT node, NodeContentParameters parameters)
        {
            // The NOTE above applies to the callback. It must return content with supported
            // access, or throw a supported exception when the stream cannot be opened.
            return _functionMapping.GetRawContentFunc(node, parameters);
        }

        /// <summary>
        /// Returns the root's node of actual underlying protocol.
        /// May throw on non-supported operation.
        /// </summary>
        protected override TT GetRootDirectory()
        {
            // The root is requested from the callback each time this method is called. Any caching
            // is up to the callback.
            return _functionMapping.GetRootDirectoryFunc();
        }

        /// <summary>
        /// Rename node on actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="node">Node to be renamed.</param>
        /// <param name="newItemName">New item's name.</param>
        protected override NT RenameNode(NT node, string newItemName)
        {
            // Renaming is delegated in full. Name validation for the underlying protocol belongs
            // in RenameFunc.
            return _functionMapping.RenameFunc(node, newItemName);
        }

        /// <summary>
        /// Sets a stream of file's raw content on actual underlying protocol. using the content source.
        /// May throw on non-supported operation.
        /// </summary>
        /// <param name="node">File to set the stream for.</param>
        /// <param name="content">Content source to use to initialize the stream</param>
        protected override NT SetRawContent(NT node, NodeContent content)
        {
            // The content source goes to the callback as given. Reading or disposing it is the
            // callback's responsibility.
            return _functionMapping.SetRawContentFunc(node, content);
        }

        /// <summary>
        /// Sets the attributes for given node on underlying protocol.
        /// May throw on unsupported attributes.
        /// </summary>
        /// <param name="node">Node to set the attributes of.</param>
        /// <param name="attributes">New node attributes.</param>
        protected override NT SetNodeAttributes(NT node, NodeAttributes attributes)
        {
            // The callback receives the requested attributes and decides which ones it supports.
            // Unsupported ones should make it throw, as the summary states.
            return _functionMapping.SetNodeAttributesFunc(node, attributes);
        }

        /// <summary>
        /// Sets the timestamp for given node on underlying protocol.
        /// May throw on unsupported timestamp type.
        /// </summary>
        /// <param name="node">Node to set the timestamp of.</param>
        /// <param name="timeInfo">The new value of timestamp to set.</param>
        protected override NT SetNodeTimeInfo(NT node, NodeTimeInfo timeInfo)
        {
            // Forwards to SetNodeDateTimeInfoFunc, the setter matching the getter used by
            // GetNodeTimeInfo.
            return _functionMapping.SetNodeDateTimeInfoFunc(node, timeInfo);
        }

        /// <summary>
        /// Returns information about new directory's name on actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="newItemName">Name of the new item to create.</param>
        /// <param name="destinationParent">Destination parent node.</param>
        /// <param name="checker">Access checker method.</param>
        /// <remarks>The checker param can be <c>null</c>.</remarks>
        protected override TT MakeDirectoryName(string newItemName, TT destinationParent, MN checker)
        {
            // The checker may be null, as the remarks state. MakeDirectoryFunc must accept a null
            // checker.
            return _functionMapping.MakeDirectoryFunc(newItemName, destinationParent, checker);
        }

        /// <summary>
        /// Returns information about new file's name on actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="newItemName">Name of the new item to create.</param>
        /// <param name="destinationParent">Destination parent node.</param>
        /// <param name="checker">Access checker method.</param>
        /// <remarks>The checker param can be <c>null</c>.</remarks>
        protected override XT MakeFileName(string newItemName, TT destinationParent, MN checker)
        {
            // The checker may be null here too. MakeFileFunc receives it unchanged.
            return _functionMapping.MakeFileFunc(newItemName, destinationParent, checker);
        }

        /// <summary>
        /// Returns information about new link's name on actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="newItemName">Name of the new item to create.</param>
        /// <param name="destinationParent">Destination parent node.</param>
        /// <param name="checker">Access checker method.</param>
        /// <remarks>The checker param can be <c>null</c>.</remarks>
        protected override OT MakeLinkName(string newItemName, TT destinationParent, MN checker)
        {
            // The checker may be null here too. MakeLinkFunc receives it unchanged.
            return _functionMapping.MakeLinkFunc(newItemName, destinationParent, checker);
        }

        /// <summary>
        /// Moves the node on actual underlying protocol.
        /// May throw on non-supported operation or if a parameter is not valid for the actual protocol.
        /// </summary>
        /// <param name="node">Node to be moved.</param>
        /// <param name="destinationName">New item's name information.</param>
        protected override NT MoveNode(NT node, NT destinationName)
        {
            // Move is the only operation with an optional callback. When MoveNodeFunce is not set,
            // the base implementation performs the move instead of a null delegate being invoked.
            if (_functionMapping.MoveNodeFunce != null)
            {
                return _functionMapping.MoveNodeFunce(node, destinationName);
            }

            // The base move runs inside this driver, so any overridden primitives it relies on
            // still reach the other mapped callbacks.
            return base.MoveNode(node, destinationName);
        }

        /// <summary>
        /// Disposes all the managed resources associated with the current object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> disposal was explicitly called (e.g. by calling Dispose method,
        /// not by CLR automatically).</param>
        protected override void DisposeResource(bool disposing)
        {
            // The caller's dispose callback runs only on explicit disposal. On the finalizer path,
            // other managed objects it might touch may already have been finalized.
            if (disposing)
            {
                _functionMapping.DisposeFunc();
            }

            // The base cleanup runs on both paths, after the callback when disposing. If the
            // callback throws, the exception propagates and this line is not reached.
            base.DisposeResource(disposing);
        }

        /// <summary>
        /// Contains functions mapping to filesystem node operations for <see cref="BGO"/>.
        /// </summary>
        public class UGO
        {
            /// <inheritdoc cref="OGO.GetNodeAttributes"/>
            public Func<NT, NodeAttributes> GetNodeAttributesFunc { get; set; }

            /// <inheritdoc cref="OGO.GetNodeTimeInfo"/>
            public Func<NT, NodeTimeInfo> GetNodeDateTimeInfoFunc { get; set; }

            /// <inheritdoc cref="OGO.CreateDirectoryNode"/>
            public Func<TT, NT, NT> CreateDirectoryFunc { get; set; }

            /// <inheritdoc cref="OGO.CreateFileNode"/>
            public Func<TT, NT, NT> CreateFileFunc { get; set; }

            /// <inheritdoc cref="OGO.CreateLinkNode"/>
            public Func<TT, NT, NT> CreateLinkFunc { get; set; }

            /// <inheritdoc cref="OGO.GetChildNodeForParent"/>
            public Func<string, TT, NT> GetChildNodeForParentFunc { get; set; }

            /// <inheritdoc cref="OGO.GetChildrenForNode"/>
            public Func<TT, NodeType, IEnumerable<NT>> GetChildrenForNodeFunc { get; set; }

            /// <inheritdoc cref="OGO.DeleteNode"/>
            public Func<NT, NT> DeleteNodeFunc { get; set; }

            /// <inheritdoc cref="OGO.CheckExistsNode"/>
            public Func<NT, bool> CheckExistsNodeFunc { get; set; }

            /// <inheritdoc cref="OGO.GetNodeLength"/>
            public Func<NT, long> GetNodeLengthFunc { get; set; }

            /// <inheritdoc cref="OGO.GetRawContent"/>
            public Func<NT, NodeContentParameters, NodeContent> GetRawContentFunc { get; set; }

            /// <inheritdoc cref="OGO.GetRootDirectory"/>
            public Func<TT> GetRootDirectoryFunc { get; set; }

            /// <inheritdoc cref="OGO.RenameNode"/>
            public Func<NT, string, NT> RenameFunc { get; set; }

            /// <inheritdoc cref="OGO.SetRawContent"/>
            public Func<NT, NodeContent, NT> SetRawContentFunc { get; set; }

            /// <inheritdoc cref="OGO.SetNodeAttributes"/>
            public Func<NT, NodeAttributes, NT> SetNodeAttributesFunc { get; set; }

            /// <inheritdoc cref="OGO.SetNodeTimeInfo"/>
            public Func<NT, NodeTimeInfo, NT> SetNodeDateTimeInfoFunc { get; set; }

            /// <inheritdoc cref="OGO.MakeFileName"/>
            public Func<string, TT, MN, XT> MakeFileFunc { get; set; }

            /// <inheritdoc cref="OGO.MakeDirectoryName"/>
            public Func<string, TT, MN, TT> MakeDirectoryFunc { get; set; }

            /// <inheritdoc cref="OGO.MakeLinkName"/>
            public Func<string, TT, MN, OT> MakeLinkFunc { get; set; }

            /// <inheritdoc cref="OGO.MoveNode"/>
            public Func<NT, NT, NT> MoveNodeFunce { get; set; }

            /// <summary>
            /// Gets or sets the resource dispose method.
            /// NOTE: If leave it as <c>null</c> default dispose method will be used (as it was implemented in <see cref="BGO"/>).
            /// </summary>
            public Action DisposeFunc { get; set; }
        }
    }
}
