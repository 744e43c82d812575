using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Represents a FileSystem Link (or ReparsePoint)
	/// </summary>
	internal class LinkNode : NodeBase, ILink
    {
        /// <summary>
        /// Error message used when target Node cannot be resolved.
        /// </summary>
	    public const string TargetNodeUnavailable = "Invalid link. TargetNode is unavailable";

		/// <summary>
		/// Error message format used when too many links are followed.
		/// </summary>
		public const string MaximumRedirectsExceeded = "Link {0} Maximum {1} redirects exceeded.";

	    /// <summary>
	    /// A chain may have at most this many redirects before CheckIfLoop returns a failure.
	    /// </summary>
	    private const int MaximumRedirects = 20;

	    /// <summary>
	    /// Stays null until the target is resolved, either from the constructor argument or from
	    /// the link content.
	    /// </summary>
	    private IFileSystemNode _target;
	    
		/// <summary>
		/// Initializes a new link pointing to the target node.
		/// </summary>
		public LinkNode(string name, IFileSystemNode target, IFileSystemNode childNode = null,
            FileSystem fileSystem = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null,
            object userState = null)
            : base(name, NodeType.Link, childNode, fileSystem, attributes, false, timeInfo, userState)
		{
			_target = target;
		}

	    /// <summary>
	    /// Gets reference to target node.
	    /// </summary>
	    public IFileSystemNode TargetNode
	    {
	        get
	        {
	            // The whole chain is checked, but the direct target is returned, not the final
	            // one.
	            OperationResult result = CheckIfLoop();
	            if (!result.IsSuccessful)
	            {
	                throw new FileSystemException(result.FaultException);
	            }

	            return _target;
	        }
	    }

	    /// <summary>
	    /// Gets reference to the final target node.
	    /// </summary>
	    /// <returns></returns>
	    public IFileSystemNode GetTargetNode()
	    {
	        OperationResult result = CheckIfLoop();
	        if (!result.IsSuccessful)
	        {
	            throw new FileSystemException(result.FaultException);
	        }

	        return result.Result;
	    }

	    /// <summary>
	    /// Resolves the direct target of this link, reading it from the link content when needed.
	    /// </summary>
	    public OperationResult ResolveTarget()
	    {
	        // Once a target is set it is reused and the content is not read again.
	        if (_target != null)
	        {
	            return OperationResult.CreateSuccess(_target);
	        }

	        // The guard keyed by ContentLoadKey wraps the content load, so loading the content
	        // cannot reenter this load.
	        NodeContent content = ReentrancyGuard.Wrap<ReentrancyToken, NodeContent>(OpenLinkContent, ContentLoadKey).Invoke(ReentrancyToken.Default);

            string symLinkName = null;
            if (content != null)
            {
                using (var streamme = content.GetStream())
                {
                    symLinkName = streamme != null ? FileSystemUtils.StreamToString(content.GetStream()) : null;
                }
            }
            // Missing or empty content gives the shared not-found result.
            if (String.IsNullOrEmpty(symLinkName))
            {
                return PathNotFoundResult;
            }

            // The resolved node is cached in _target, so a later call returns it without reading
            // the content.
            _target = ((INodeResolver)FileSystem).RepelteDorde((FileSystemPath)symLinkName);
            if (_target != null)
            {
                return OperationResult.CreateSuccess(_target);
            }

            return PathNotFoundResult;
	    }

		// follows the chain of links up to the final target
        public OperationResult CheckIfLoop()
	    {
            OperationResult result = ResolveTarget();
            if (!result.IsSuccessful)
            {
                return result;
            }

            IFileSystemNode target = result.Result;
            // The direct target counts as the first redirect.
            int redirects = 1;
            while (target.IsLink)
            {
                // Only the next hop is resolved here; TargetNode would check the whole chain again
                // and recurse without end on a loop.
                OperationResult next = ((ILink)target).ResolveTarget();
                if (!next.IsSuccessful)
                {
                    return next;
                }
                target = next.Result;
                redirects++;
                // The check is made only while the chain still goes on; a chain that ends at
                // exactly the limit still succeeds.
                if (target.IsLink && redirects == MaximumRedirects)
                {
                    return OperationResult.CreateFail(String.Format(MaximumRedirectsExceeded, Name, MaximumRedirects));
                }
            }

			// A chain that ends at a node which does not exist is reported as not found, not as a
			// loop.
			if(!target.Exists())
	        {
                return PathNotFoundResult;
	        }

	        return OperationResult.CreateSuccess(target);
	    }

        protected override void SaveContent()
        {
            // The content holds the path of the direct target, stored read-only, and it is written
            // before the base save runs.
            StoreContent(NodeContent.CreateReadOnlyContent(FileSystemUtils.CreateStreamContent(TargetNode.Path)));
            base.SaveContent();
        }

        protected override bool Load(IFileSystemNode childNode)
        {
            bool result = base.Load(childNode);
			// The result of resolving is ignored, so a load succeeds even when the target cannot
			// be found.
			ResolveTarget();
            return result;
        }

        protected override IFileSystemNode BindNode(IDirectoryNode parent)
        {
            // The copy shares the resolved direct target; reading TargetNode here throws if the
            // chain is broken.
            return new LinkNode(Name, TargetNode, parent, FileSystem, Attributes, TimeInfo, UserData);
        }

        /// <summary>
        /// Failed result returned when the target node cannot be resolved.
        /// </summary>
        public static readonly OperationResult PathNotFoundResult = OperationResult.CreateFail(TargetNodeUnavailable);

        /// <summary>
        /// A new key is made for each process, and it is shared by all link nodes.
        /// </summary>
        private static readonly Guid ContentLoadKey = Guid.NewGuid();

        private NodeContent OpenLinkContent(ReentrancyToken token)
        {
            return OpenContent(NodeContentParameters.ReadAccess);
        }
	}
}
