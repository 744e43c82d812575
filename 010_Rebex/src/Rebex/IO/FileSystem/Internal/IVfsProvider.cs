/*
 * Combines the simple provider, extended property accessor, node factory, node resolver and
 * disposal contracts, and adds twenty groups of three events, one group per operation. In each
 * group the Preview event carries VetoableEventArgs over the operation's inputs, while the
 * Surrogate and Completed events carry InterceptingEventArgs. For queries, those later payloads
 * usually pair the inputs with the result, such as a node with its length. Payload shapes differ
 * between the three events of some groups, so a handler must match the exact generic type of the
 * event it subscribes to.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem.Utils.SP;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Contract for the VFS provider
    /// </summary>
    interface IVfsProvider : ISimpleVfsProvider, IExtendedPropertyAccessor, IVfsNodeFactory, IDisposable, IVfsNodeResolver
    {
        /// <summary>
        /// Preview has no operation input, so its payload is typed as plain object; Surrogate and
        /// Completed carry the root IVfsDirectory.
        /// </summary>
        event EventHandler<VetoableEventArgs<object>> GetRootDirectoryPreview;
        event EventHandler<InterceptingEventArgs<IVfsDirectory>> GetRootDirectorySurrogate;
        event EventHandler<InterceptingEventArgs<IVfsDirectory>> GetRootDirectoryCompleted;

        /// <summary>
        /// Batch lookup: Preview gets the requested paths, and the later events pair those same
        /// paths with the resolved node sequence.
        /// </summary>
        event EventHandler<VetoableEventArgs<IEnumerable<FspFullPath>>> GetNodesPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IEnumerable<FspFullPath>, IEnumerable<IVfsNode>>>> GetNodesSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IEnumerable<FspFullPath>, IEnumerable<IVfsNode>>>> GetNodesCompleted;

        event EventHandler<VetoableEventArgs<FspFullPath>> GetNodePreview;
        event EventHandler<InterceptingEventArgs<Tuple<FspFullPath, IVfsNode>>> GetNodeSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<FspFullPath, IVfsNode>>> GetNodeCompleted;

        /// <summary>
        /// The existence answer travels as a Tuple of the node and its bool result, read through
        /// Item2.
        /// </summary>
        event EventHandler<VetoableEventArgs<IVfsNode>> ExistsNodePreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, bool>>> ExistsNodeSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, bool>>> ExistsNodeCompleted;

        event EventHandler<VetoableEventArgs<IVfsNode>> CreatePreview;
        event EventHandler<InterceptingEventArgs<IVfsNode>> CreateSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> CreateCompleted;

        /// <summary>
        /// Preview and Surrogate carry a string together with the node, while Completed carries
        /// only the node.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<string, IVfsNode>>> RenamePreview;
        event EventHandler<InterceptingEventArgs<Tuple<string, IVfsNode>>> RenameSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> RenameCompleted;

        /// <summary>
        /// The path appears only in the Surrogate and Completed payloads, as Item2 after the node.
        /// </summary>
        event EventHandler<VetoableEventArgs<IVfsNode>> NodeToPathPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, FspFullPath>>> NodeToPathSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, FspFullPath>>> NodeToPathCompleted;

        /// <summary>
        /// Surrogate puts a FspFullPath as Item1 ahead of the two nodes, so its payload differs
        /// from Preview and Completed.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, IVfsNode>>> MovePreview;
        event EventHandler<InterceptingEventArgs<Tuple<FspFullPath, IVfsNode, IVfsNode>>> MoveSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, IVfsNode>>> MoveCompleted;

        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, IVfsNode>>> CopyPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, IVfsNode>>> CopySurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, IVfsNode>>> CopyCompleted;

        event EventHandler<VetoableEventArgs<IVfsNode>> DeletePreview;
        event EventHandler<InterceptingEventArgs<IVfsNode>> DeleteSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> DeleteCompleted;

        /// <summary>
        /// SetContent, SetNodeAttributes and SetNodeTimeInfo share one shape: the value with the
        /// node before completion, only the node in Completed.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, NodeContent>>> SetContentPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeContent>>> SetContentSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> SetContentCompleted;

        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, NodeAttributes>>> SetNodeAttributesPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeAttributes>>> SetNodeAttributesSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> SetNodeAttributesCompleted;

        /// <summary>
        /// Preview passes the node and property name; the later events append the value, typed as
        /// object, as Item3.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, string>>> GetExtendedPropertyPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, string, object>>> GetExtendedPropertySurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, string, object>>> GetExtendedPropertyCompleted;

        /// <summary>
        /// This reverses the get shape: the value is present before completion but dropped from the
        /// Completed payload, leaving node and name.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, string, object>>> SetExtendedPropertyPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, string, object>>> SetExtendedPropertySurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, string>>> SetExtendedPropertyCompleted;

        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> SetNodeTimeInfoPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> SetNodeTimeInfoSurrogate;
        event EventHandler<InterceptingEventArgs<IVfsNode>> SetNodeTimeInfoCompleted;

        /// <summary>
        /// Length is reported as a long paired with the node.
        /// </summary>
        event EventHandler<VetoableEventArgs<IVfsNode>> GetNodeLengthPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, long>>> GetNodeLengthSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, long>>> GetNodeLengthCompleted;

        event EventHandler<VetoableEventArgs<IVfsNode>> GetNodeAttributesPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeAttributes>>> GetNodeAttributesSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeAttributes>>> GetNodeAttributesCompleted;

        event EventHandler<VetoableEventArgs<IVfsNode>> GetNodeTimeInfoPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> GetNodeTimeInfoSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeTimeInfo>>> GetNodeTimeInfoCompleted;

        /// <summary>
        /// The child listing payload places a NodeType between the node and its children sequence.
        /// </summary>
        event EventHandler<VetoableEventArgs<IVfsNode>> GetChildrenForNodePreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeType, IEnumerable<IVfsNode>>>> GetChildrenForNodeSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeType, IEnumerable<IVfsNode>>>> GetChildrenForNodeCompleted;

        /// <summary>
        /// NodeContentParameters pass through all three events, and the resulting NodeContent is
        /// added later as Item3.
        /// </summary>
        event EventHandler<VetoableEventArgs<Tuple<IVfsNode, NodeContentParameters>>> GetContentPreview;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeContentParameters, NodeContent>>> GetContentSurrogate;
        event EventHandler<InterceptingEventArgs<Tuple<IVfsNode, NodeContentParameters, NodeContent>>> GetContentCompleted;
    }
}
