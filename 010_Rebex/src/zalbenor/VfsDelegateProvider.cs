using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace zalbenor
{
    /// <summary>
    /// Implements provider on top of user-specifid function delegates (<see cref="FunctionMapping"/>).
    /// </summary>
    internal class VfsDelegateProvider : pkzcw
    {
        // ToString() has special meaning, use 'string literal' (no need to localize this, it is not for customer eyes).
        private const string TypeDisplayName = "VfsDelegateProvider";

        /// <summary>
        /// Every tree operation below is forwarded to this mapping; any entry left unset (other
        /// than MapNode and OnDetached) fails with a null delegate call at first use, not at
        /// construction.
        /// </summary>
        private readonly FunctionMapping mapping;

        /// <summary>
        /// Initializes VfsDelegateProvider with given <paramref name="name"/> and function mapping.
        /// </summary>
        /// <param name="name">The provider name.</param>
        /// <param name="root">The root node (may be null).</param>
        /// <param name="functionMapping">The provider functions.</param>
        /// <param name="features">The features.</param>
        /// <exception cref="ArgumentNullException">Null mapping.</exception>
        public VfsDelegateProvider(string name, ydiub root, FunctionMapping functionMapping, params bswza[] features) : base(name, root, features)
        {
            // The field is assigned before the null check, but the constructor throws on null, so
            // no instance is ever left holding a null mapping.
            mapping = functionMapping;
            if (functionMapping == null)
            {
                throw new ArgumentNullException(nameof(functionMapping));
            }
            // A missing OnDetached handler is replaced with a no-op, so the permanent-detach path
            // can invoke it without a null check; this writes into the caller's mapping object,
            // which is shared and not copied.
            functionMapping.OnDetached = functionMapping.OnDetached ?? (() => { });
        }

        /// <summary>
        /// Initializes VfsDelegateProvider with given <paramref name="name"/> and function mapping.
        /// </summary>
        /// <param name="name">The provider name.</param>
        /// <param name="functionMapping">The provider functions.</param>
        /// <param name="features">The features.</param>
        /// <exception cref="ArgumentNullException">Null mapping.</exception>
        public VfsDelegateProvider(string name, FunctionMapping functionMapping, params bswza[] features) : this(name, root: null, functionMapping, features)
        {
        }

        /// <summary>
        /// Initializes VfsDelegateProvider with given <paramref name="name"/> and function mapping.
        /// </summary>
        /// <param name="name">The provider name.</param>
        /// <param name="functionMapping">The provider functions.</param>
        /// <exception cref="ArgumentNullException">Null mapping.</exception>
        public VfsDelegateProvider(string name, FunctionMapping functionMapping) : this(name, root: null, functionMapping)
        {
        }

        /// <summary>
        /// Initializes VfsDelegateProvider with given <paramref name="name"/> and function mapping.
        /// </summary>
        /// <param name="name">The provider name.</param>
        /// <param name="root">The root node (may be null).</param>
        /// <param name="functionMapping">The provider functions.</param>
        /// <exception cref="ArgumentNullException">Null mapping.</exception>
        public VfsDelegateProvider(string name, ydiub root, FunctionMapping functionMapping) : this(name, root, functionMapping, new bswza[0])
        {
        }

        /// <summary>
        /// Returns object name ("VfsDelegateProvider").
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Returns a fixed literal rather than the provider name, because other code may rely
            // on ToString identifying the provider type.
            return TypeDisplayName;
        }

        /// <summary>
        /// Gets user node property.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// The user node property.
        /// </returns>
        protected override mrmha kaaew(bswza node)
        {
            return mapping.GetUserProperty(node);
        }

        /// <summary>
        /// Gets sub-tree modification counter.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// The sub-tree modification counter.
        /// </returns>
        protected override betnd akmcd(bswza node)
        {
            return mapping.GetSubtreeModCounter(node);
        }

        /// <summary>
        /// Adds the node to the specified parent node.
        /// </summary>
        /// <param name="parent">A parent node.</param>
        /// <param name="node">The node to add as subnode.</param>
        /// <returns>The added node.</returns>
        protected override bswza hbzjk(yabdk parent, yabdk node)
        {
            // Whatever the delegate returns is passed back as the added node, so a mapping may
            // return a different instance than the one given.
            return mapping.AddNode(parent, node);
        }


        /// <summary>
        /// Adds a file as a child of the specified parent node.
        /// </summary>
        /// <param name="parent">A parent node.</param>
        /// <param name="file">A file node to add.</param>
        /// <returns>
        /// The file node added as a child of the specified parent node.
        /// </returns>
        protected override bswza fjacs(yabdk parent, jevfl file)
        {
            // AddFile and AddDirectory are routed to their own delegates, so a mapping can treat
            // files and directories differently from plain AddNode.
            return mapping.AddFile(parent, file);
        }

        /// <summary>
        /// Adds the specified directory node as a child of the specified parent node.
        /// </summary>
        /// <param name="directory">A directory node to add as a child of the specified parent node.</param>
        /// <param name="parent">A parent node.</param>
        /// <returns>
        /// The directory node added as a child of the specified parent node.
        /// </returns>
        protected override bswza gobts(yabdk parent, fataz directory)
        {
            return mapping.AddDirectory(parent, directory);
        }

        /// <summary>
        /// Finds a child node with a specified partial key in a specified parent node.
        /// </summary>
        /// <param name="partialKey">Partial key of a node to find in the specified parent node.</param>
        /// <param name="parent">A parent node, to find a child node in.</param>
        /// <returns>
        /// A child node, or null if no node is found for the specified <paramref name="partialKey" />.
        /// </returns>
        protected override bswza tfxqs(string partialKey, yabdk parent)
        {
            // The delegate is expected to return null when no child matches the partial key, as
            // the base contract states.
            return mapping.FindChild(partialKey, parent);
        }

        /// <summary>
        /// Gets the children of a specified parent node for a specified node kind.
        /// </summary>
        /// <param name="parent">The specified parent node.</param>
        /// <param name="relationship">The kind of the children being enumerated.</param>
        /// <returns>
        /// The children enumerable list.
        /// </returns>
        protected override IEnumerable<bswza> vobje(yabdk parent, zwnbw relationship)
        {
            // The enumerable is returned as is; laziness and thread safety depend on the mapping's
            // implementation.
            return mapping.GetChildren(parent, relationship);
        }

        /// <summary>
        /// Gets the next node following a specified node.
        /// </summary>
        /// <param name="node">The specified node.</param>
        /// <returns>
        /// The next node, or null if no node follows the specified <paramref name="node" />.
        /// </returns>
        protected override bswza hrgzg(bswza node)
        {
            // A null result signals that no node follows the given one.
            return mapping.GetNextNode(node);
        }

        /// <summary>
        /// Determines whether a specified node is bound to the underlying node representation.
        /// </summary>
        /// <param name="node">The node to verify the bind state for.</param>
        /// <returns>
        ///   <c>true</c> if the specified node is bound; otherwise, <c>false</c>.
        /// </returns>
        protected override bool wepxt(bswza node)
        {
            return mapping.IsBound(node);
        }

        /// <summary>
        /// Gets the size of a specified node, in bytes.
        /// </summary>
        /// <param name="node">The specified node.</param>
        /// <returns>
        /// The node size.
        /// </returns>
        protected override long ojnkq(bswza node)
        {
            return mapping.GetSize(node);
        }

        /// <summary>
        /// Gets the time of a specified node, in a specified time scope.
        /// </summary>
        /// <param name="node">The specified node.</param>
        /// <param name="scope">The scope of the time being get.</param>
        /// <returns>
        /// The node time value.
        /// </returns>
        protected override udxbu ldqdt(bswza node, fwovq scope)
        {
            return mapping.GetTime(node, scope);
        }

        /// <summary>
        /// Creates the root node.
        /// </summary>
        /// <returns>
        /// A new root node.
        /// </returns>
        protected override yabdk fvfnr()
        {
            // Called when the provider needs a root, such as when constructed with a null root.
            return mapping.CreateRoot();
        }


        /// <summary>
        /// Detaches a node.
        /// </summary>
        /// <param name="node">The node to detach.</param>
        /// <param name="key">The node key.</param>
        /// <returns>Detached node.</returns>
        protected override bswza gcbof(bswza node, string key)
        {
            // The key is passed alongside the node so the mapping can detach by key.
            return mapping.DetachNode(node, key);
        }

        /// <summary>
        /// Sets a time of a specified node.
        /// </summary>
        /// <param name="node">The specified node.</param>
        /// <param name="time">A new time value.</param>
        /// <returns>
        /// The same updated node.
        /// </returns>
        protected override bswza znezn(bswza node, udxbu time)
        {
            // Setters return the updated node, which may be a new instance if the mapping treats
            // nodes as immutable.
            return mapping.SetTime(node, time);
        }

        /// <summary>
        /// Sets user property of a node.
        /// </summary>
        /// <param name="node">The node to set the property to.</param>
        /// <param name="userProperty">The user property to set to a node.</param>
        /// <returns>The same updated node.</returns>
        protected override bswza gouuo(bswza node, mrmha userProperty)
        {
            return mapping.SetUserProperty(node, userProperty);
        }

        /// <summary>
        /// Sets node subtree modification counter.
        /// </summary>
        /// <param name="node">A node to set the property to.</param>
        /// <param name="counter">A new subtree modification counter.</param>
        /// <returns>The same updated node.</returns>
        protected override bswza ghymi(bswza node, betnd counter)
        {
            return mapping.SetSubtreeModCounter(node, counter);
        }

        /// <summary>
        /// Creates the node.
        /// </summary>
        /// <param name="key">The node key.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="options">The creation options.</param>
        /// <returns>Created node.</returns>
        protected override yabdk nvkbw(string key, yabdk parent, faobh options)
        {
            return mapping.CreateNode(key, parent, options);
        }

        /// <summary>
        /// Creates the file.
        /// </summary>
        /// <param name="key">A file key.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="options">The options.</param>
        /// <returns>Created file node.</returns>
        protected override jevfl ynfqr(string key, yabdk parent, faobh options)
        {
            return mapping.CreateFile(key, parent, options);
        }

        /// <summary>
        /// Creates the directory.
        /// </summary>
        /// <param name="key">The directory key.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="options">The creation options.</param>
        /// <returns>Created directory node.</returns>
        protected override fataz brgzo(string key, yabdk parent, faobh options)
        {
            return mapping.CreateDirectory(key, parent, options);
        }

        /// <summary>Uses the mapped function when it is set; otherwise the base implementation.</summary>
        /// <param name="node">The node.</param>
        /// <param name="other">The other node.</param>
        /// <returns>The resulting node.</returns>
        protected override bswza snqnf(bswza node, bswza other)
        {
            // MapNode is the only optional mapping entry with a fallback: when unset, the base
            // behaviour applies instead of failing.
            if (mapping.MapNode != null)
            {
                return mapping.MapNode(node, other);
            }

            return base.snqnf(node, other);
        }

        /// <summary>
        /// When overridden in derived class, is called on provider
        /// detached (<paramref name="isPermanent" /> arg is true) and/or dismantled (<paramref name="isPermanent" /> arg is false).
        /// </summary>
        /// <param name="isPermanent">
        /// true when provider is detached (removed and disposed) permanently,
        /// false on beginning of provider technical (temporary) revert, for example.
        /// </param>
        protected override void meyji(bool isPermanent)
        {
            // OnDetached runs only on permanent detach, not on a temporary revert, so one-time
            // cleanup placed there is not repeated when the provider is reverted and restored.
            if (isPermanent)
            {
                mapping.OnDetached();
            }

            // The base call comes after the mapping callback, so the callback still sees the
            // provider before base teardown.
            base.meyji(isPermanent);
        }
        #region Nested Classes

        /// <summary>
        /// Function mapping to provider methods.
        /// </summary>
        public class FunctionMapping
        {
            #region Getters/setters

            public Func<bswza, mrmha> GetUserProperty { get; set; }

            public Func<bswza, betnd> GetSubtreeModCounter { get; set; }

            public Func<yabdk, bswza, bswza> AddNode { get; set; }

            public Func<yabdk, bswza, bswza> AddFile { get; set; }

            public Func<yabdk, bswza, bswza> AddDirectory { get; set; }

            public Func<string, yabdk, bswza> FindChild { get; set; }

            public Func<yabdk, zwnbw, IEnumerable<bswza>> GetChildren { get; set; }

            public Func<bswza, bswza> GetNextNode { get; set; }

            public Func<bswza, bool> IsBound { get; set; }

            public Func<bswza, long> GetSize { get; set; }

            public Func<bswza, fwovq, udxbu> GetTime { get; set; }

            public Func<yabdk> CreateRoot { get; set; }

            public Func<bswza, string, bswza> DetachNode { get; set; }

            public Func<bswza, udxbu, bswza> SetTime { get; set; }

            public Func<bswza, mrmha, bswza> SetUserProperty { get; set; }

            public Func<bswza, betnd, bswza> SetSubtreeModCounter { get; set; }

            public Func<string, yabdk, faobh, jevfl> CreateFile { get; set; }

            public Func<string, yabdk, faobh, yabdk> CreateNode { get; set; }

            public Func<string, yabdk, faobh, fataz> CreateDirectory { get; set; }

            /// <summary>
            /// Optional; when null the base implementation is used.
            /// </summary>
            public Func<bswza, bswza, bswza> MapNode { get; set; }

            /// <summary>
            /// Optional; the constructor fills a null value with a no-op.
            /// </summary>
            public Action OnDetached { get; set; }

            #endregion
        }

        #endregion
    }
}
