using System;
using Rebex;
using Rebex.IO.FileSystem;

namespace draralor
{
  /// <summary>
  /// A virtual node that may be used as a link on another FileNode.
  /// </summary>
  internal class gbibr : tluvs, xupth
  {
    /// <summary>
    /// TargetNode of the Link.
    /// </summary>
    private mjaeq linkTarget;

    /// <summary>
    /// Initializes a new instance of the <see cref="gbibr" /> class.
    /// </summary>
    /// <param name="name">Name of the node.</param>
    /// <param name="targetNode">Node that contains actual data.</param>
    /// <param name="parentNode">Parent node.</param>
    /// <param name="fsProvider">File system provider model.</param>
    /// <param name="attributes">Node's attributes.</param>
    /// <param name="nodeTimeInfo">Node's time information.</param>
    /// <param name="context">User-defined context.</param>
    public gbibr(
      string name,
      mjaeq targetNode,
      mjaeq parentNode = null,
      vnyuc fsProvider = null,
      NodeAttributes attributes = null,
      NodeTimeInfo nodeTimeInfo = null,
      object context = null)
      : base(name, NodeType.Link, parentNode, fsProvider, attributes, false, nodeTimeInfo, context)
    {
      // A null target is allowed here; kfcsf then loads it lazily from the node's stored content.
      linkTarget = targetNode;
    }

    /// <summary>
    /// Gets the link's target.
    /// </summary>
    /// <returns>The link's target.</returns>
    /// <exception cref="FileSystemException">Invalid link. TargetNode is unavailable</exception>
    public mjaeq evhri
    {
      get
      {
        // Resolving the whole chain first means a broken or over-long chain throws even though
        // only the direct target is returned.
        var info = sfwop();

        if (!info.fhcqm)
          throw new FileSystemException(info.ojmpa);

        return linkTarget;
      }
    }

    /// <summary>
    /// Unlike evhri, returns the final node at the end of the link chain, not the direct target.
    /// </summary>
    public mjaeq nszct()
    {
      var info = sfwop();

      if (!info.fhcqm)
        throw new FileSystemException(info.ojmpa);

      return info.xjrbd;
    }

    /// <summary>
    /// Tries to update the link's target.
    /// </summary>
    public kdlqo kfcsf()
    {
      var node = linkTarget;

      // Once a target is known the stored content is never read again for this node.
      if (node != null)
        return kdlqo.nrhbm(linkTarget);

      Func<NodeContent> loadContent = GetReadContent;
      // The content loader is wrapped with a cache key shared by all instances of this type.
      loadContent = xijqr.lxhkt<NodeContent>(loadContent, CacheKey);
      var content = loadContent();
      string nodeUri = null;

      if (content != null)
      {
        using (var stream = content.GetStream())
        {
          // The stream is opened a second time for parsing; the stream in the using block only
          // serves as a null check and is disposed.
          nodeUri = stream != null ? upmen.zncpa(content.GetStream()) : null;
        }
      }

      // Missing content or an empty path marks the link as invalid instead of throwing.
      if (string.IsNullOrEmpty(nodeUri))
        return ufutg;

      // The provider is cast to tlcfs, so a provider of another kind makes this line throw.
      linkTarget = ((tlcfs)ceqlv).rqbum((dxtkw)nodeUri);

      return linkTarget != null ? kdlqo.nrhbm(linkTarget) : ufutg;
    }

    /// <summary>
    /// Try to find LinkTarget in the end of the Link-chain.
    /// </summary>
    /// <returns>LinkTarget, or a failed result if there are too many (20) redirects.</returns>
    public kdlqo sfwop()
    {
      var resolveResult = kfcsf();
      while (resolveResult.fhcqm)
      {
        var node = resolveResult.xjrbd;
        // Counting starts at 1 and the loop stops at 20, so at most 19 further hops are followed
        // before failing.
        for (var i = 1; node.lshrr; i++)
        {
          if (i == 20)
            return kdlqo.kxqzc(licmh.cubxy(iorfl, new object[] { fdaag, 20 }));
          node = ((xupth)node).evhri;
        }

        // The loop body runs at most once; it is used as a conditional with early returns.
        return node.nvgon() ? kdlqo.nrhbm(node) : ufutg;
      }

      return resolveResult;
    }

    protected override void tumzz()
    {
      // The content is the target's path, so it is read-only and is rebuilt from evhri on each
      // refresh.
      ztjhg(NodeContent.CreateReadOnlyContent(upmen.jzkgq(evhri.uspbh)));
      base.tumzz();
    }

    protected override bool ihkcm(mjaeq node)
    {
      var res = base.ihkcm(node);
      // The target is re-resolved after the base step; its result is ignored and only the base
      // result is returned.
      kfcsf();
      return res;
    }

    protected override mjaeq cpiiz(arifr parent)
    {
      // The copy keeps the same target node but takes the new parent.
      return new gbibr(fdaag, evhri, parent, ceqlv, jjawc, mupyk, mccqt);
    }

    private NodeContent GetReadContent()
    {
      return aitky(NodeContentParameters.ReadAccess);
    }

    /// <summary>
    /// Shared failure result, returned whenever the target cannot be loaded or found.
    /// </summary>
    public static readonly kdlqo ufutg = kdlqo.kxqzc(owwan);
    private static readonly Guid CacheKey = Guid.NewGuid();

    public const string owwan = "Invalid link. TargetNode is unavailable";
    public const string iorfl = "Link {0} Maximum {1} redirects exceeded.";
  }
}
