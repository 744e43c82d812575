using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// File system whose every operation is forwarded to a caller supplied delegate in
    /// FunctionMapping.
    /// </summary>
    class FunctionalNode
        : ITN
    {
        readonly FunctionMapping _functionMapping;
        /// <summary>
        /// Apart from MoveNodeFunce and DisposeFunc, every delegate is called without a null check,
        /// so any one left unset throws NullReferenceException when its operation is first used,
        /// not at construction.
        /// </summary>
        public class FunctionMapping
        {
            public Func<HN, NodeAttributes> GetNodeAttributesFunc { get; set; }
            public Func<HN, NodeTimeInfo> GetNodeDateTimeInfoFunc { get; set; }
            public Func<XN, HN, HN> CreateDirectoryFunc { get; set; }
            public Func<XN, HN, HN> CreateFileFunc { get; set; }
            public Func<XN, HN, HN> CreateLinkFunc { get; set; }
            public Func<string, XN, HN> GetChildNodeForParentFunc { get; set; }
            public Func<XN, NodeType, IEnumerable<HN>> GetChildrenForNodeFunc { get; set; }
            public Func<HN, HN> DeleteNodeFunc { get; set; }
            public Func<HN, bool> CheckExistsNodeFunc { get; set; }
            public Func<HN, long> GetNodeLengthFunc { get; set; }
            public Func<HN, NodeContentParameters, NodeContent> GetRawContentFunc { get; set; }
            public Func<XN> GetRootDirectoryFunc { get; set; }
            public Func<HN, string, HN> RenameFunc { get; set; }
            public Func<HN, NodeContent, HN> SetRawContentFunc { get; set; }
            public Func<HN, NodeAttributes, HN> SetNodeAttributesFunc { get; set; }
            public Func<HN, NodeTimeInfo, HN> SetNodeDateTimeInfoFunc { get; set; }
            public Func<string, XN, EN, FN> MakeFileFunc { get; set; }
            public Func<string, XN, EN, XN> MakeDirectoryFunc { get; set; }
            public Func<string, XN, EN, KN> MakeLinkFunc { get; set; }
            /// <summary>
            /// Optional; when null, moves fall back to the base class implementation.
            /// </summary>
            public Func<HN, HN, HN> MoveNodeFunce { get; set; }
            /// <summary>
            /// Optional; the constructor replaces null with an empty delegate.
            /// </summary>
            public Action DisposeFunc { get; set; }
        }
        public FunctionalNode(string name, VMM owner, FunctionMapping functionMapping, params HN[] nodes)
            : base(name, owner, nodes)
        {
            // The field is assigned before the null check, but the throw leaves the object
            // unusable, so this order does not matter.
            _functionMapping = functionMapping;
            if (functionMapping == null)
                throw new ArgumentNullException("functionMapping");
            // This writes into the caller's mapping object, so a shared mapping is changed for
            // every node that uses it.
            functionMapping.DisposeFunc = functionMapping.DisposeFunc ?? delegate { };
        }
        /// <summary>
        /// Without an owner, passing null on to the base constructor.
        /// </summary>
        public FunctionalNode(string name, FunctionMapping functionMapping, params HN[] nodes)
            : this(name, null, functionMapping, nodes)
        {
        }
        /// <summary>
        /// An empty node array stands for no initial nodes, so the base never sees null.
        /// </summary>
        public FunctionalNode(string name, FunctionMapping functionMapping)
            : this(name, null, functionMapping, new HN[] { })
        {
        }
        public FunctionalNode(string name, VMM owner, FunctionMapping functionMapping)
            : this(name, owner, functionMapping, new HN[] { })
        {
        }
        protected override NodeAttributes MA(HN node)
        {
            return _functionMapping.GetNodeAttributesFunc(node);
        }
        protected override NodeTimeInfo YA(HN node)
        {
            return _functionMapping.GetNodeDateTimeInfoFunc(node);
        }
        /// <summary>
        /// Creates directory and returns it's instance
        /// </summary>
        /// <param name="parent">The parent directory instance</param>
        /// <param name="directory">The directory to create</param>
        protected override HN UA(XN parent, XN directory)
        {
            // Whatever the delegate returns becomes the created node; no result check is made.
            return _functionMapping.CreateDirectoryFunc(parent, directory);
        }
        /// <summary>
        /// Creates the file and returns it's node
        /// </summary>
        /// <param name="parent">Parent directory</param>
        /// <param name="file">The file to create</param>
        protected override HN IA(XN parent, FN file)
        {
            return _functionMapping.CreateFileFunc(parent, file);
        }
        /// <summary>
        /// Creates the link and returns it's instance
        /// </summary>
        /// <param name="parent">Parent directory</param>
        /// <param name="link">The link to create</param>
        protected override HN HA(XN parent, KN link)
        {
            return _functionMapping.CreateLinkFunc(parent, link);
        }
        /// <summary>
        /// Abstract method called for retrieving child node with given name in parent directory
        /// </summary>
        /// <param name="name">Name of the child</param>
        /// <param name="parent">Directory with given child</param>
        protected override HN XA(string name, XN parent)
        {
            return _functionMapping.GetChildNodeForParentFunc(name, parent);
        }
        /// <summary>
        /// Gets the child nodes of parent directory
        /// </summary>
        /// <param name="parent">Parent directory</param>
        /// <param name="type">Wanted nodes type</param>
        /// <returns>Array of childs</returns>
        protected override IEnumerable<HN> FA(XN parent, NodeType type)
        {
            // The sequence is returned as is, so any lazy evaluation in the delegate runs only
            // when the caller enumerates.
            return _functionMapping.GetChildrenForNodeFunc(parent, type);
        }
        /// <summary>
        /// Deletes the node
        /// </summary>
        /// <param name="node">The node to delete</param>
        protected override HN KA(HN node)
        {
            return _functionMapping.DeleteNodeFunc(node);
        }
        /// <summary>
        /// Test, whether the node exists
        /// </summary>
        /// <param name="node">Node to test</param>
        protected override bool SA(HN node)
        {
            return _functionMapping.CheckExistsNodeFunc(node);
        }
        /// <summary>
        /// Gets the node size
        /// </summary>
        /// <param name="node">The node instance</param>
        protected override long QA(HN node)
        {
            return _functionMapping.GetNodeLengthFunc(node);
        }
        /// <summary>
        /// Gets the content of the file
        /// </summary>
        /// <param name="node">File instance</param>
        /// <param name="parameters">Content parameters</param>
        protected override NodeContent WA(HN node, NodeContentParameters parameters)
        {
            return _functionMapping.GetRawContentFunc(node, parameters);
        }
        /// <summary>
        /// Gets the root of the storage
        /// </summary>
        protected override XN AA()
        {
            // Called each time the root is requested; no caching is done here.
            return _functionMapping.GetRootDirectoryFunc();
        }
        /// <summary>
        /// Renames the node to new name
        /// </summary>
        /// <param name="node">Node to rename</param>
        /// <param name="newName">New node name</param>
        protected override HN LA(HN node, string newName)
        {
            return _functionMapping.RenameFunc(node, newName);
        }
        /// <summary>
        /// Modifies node's raw content
        /// </summary>
        /// <param name="node">Node to be modified</param>
        /// <param name="content">New content</param>
        protected override HN OA(HN node, NodeContent content)
        {
            return _functionMapping.SetRawContentFunc(node, content);
        }
        /// <summary>
        /// Sets the new attributes for node
        /// </summary>
        /// <param name="node">The node to modify</param>
        /// <param name="attributes">New node attributes</param>
        protected override HN DA(HN node, NodeAttributes attributes)
        {
            return _functionMapping.SetNodeAttributesFunc(node, attributes);
        }
        /// <summary>
        /// Sets the new date-time attributes
        /// </summary>
        /// <param name="node">The node to modify</param>
        /// <param name="timeInfo">New date-time attributes of the node</param>
        protected override HN TA(HN node, NodeTimeInfo timeInfo)
        {
            return _functionMapping.SetNodeDateTimeInfoFunc(node, timeInfo);
        }
        /// <summary>
        /// Creates the file from path and parent rool, using collision strategy, when the file exists
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="parent">Parent directory</param>
        /// <param name="collision">Collision handling strategy</param>
        protected override FN BA(string path, XN parent, EN collision)
        {
            // Handling of an existing file under the collision strategy is left entirely to the
            // delegate.
            return _functionMapping.MakeFileFunc(path, parent, collision);
        }
        /// <summary>
        /// Creates the directory from path and parent root, using collision strategy
        /// </summary>
        /// <param name="path">Path to directory</param>
        /// <param name="parent">Parent directory</param>
        /// <param name="collision">Collision handling strategy</param>
        protected override XN PL(string path, XN parent, EN collision)
        {
            return _functionMapping.MakeDirectoryFunc(path, parent, collision);
        }
        /// <summary>
        /// Creates the link from path and parent rool, using collision strategy, when the file exists
        /// </summary>
        /// <param name="path">Path to link</param>
        /// <param name="parent">Parent directory</param>
        /// <param name="collision">Collision handling strategy</param>
        protected override KN JA(string path, XN parent, EN collision)
        {
            return _functionMapping.MakeLinkFunc(path, parent, collision);
        }
        /// <summary>
        ///  Moves the node from old location into new
        /// </summary>
        /// <param name="node">Source node</param>
        /// <param name="destination">Destination node</param>
        protected override HN KL(HN node, HN destination)
        {
            // A supplied move delegate takes over completely; the base implementation is then not
            // called.
            if (_functionMapping.MoveNodeFunce != null)
                return _functionMapping.MoveNodeFunce(node, destination);
            return base.KL(node, destination);
        }
        /// <summary>
        /// Releases the resources
        /// </summary>
        /// <param name="disposing">Whether the managed resources has to be disposed</param>
        protected override void NW(bool disposing)
        {
            // The delegate runs only on explicit disposal, not from a finalizer, since it may
            // touch managed objects.
            if (disposing)
                _functionMapping.DisposeFunc();
            // Base cleanup runs after the delegate, so the delegate can still use this node's
            // state.
            base.NW(disposing);
        }
    }
}
