/*
 * Extension helpers over xtecu nodes. twxlu creates a view on first use through a factory picked
 * by node kind and caches it on the node's etcel. For a link, the factory of the link target's
 * kind is used. anryi, chomy and hssgt wrap nodes at a given path and parent through ufqop.wynfk,
 * and jxndy builds such a wrapper chain one path segment at a time. ahrse walks parent links, and
 * vdezs and kwzxz list children rewrapped under the node's own path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace grcdc
{
  /// <summary>
  /// Extension methods for virtual file system nodes: cached view creation,
  /// building links along a path, following parent chains and
  /// decorator chaining.
  /// </summary>
  internal static class jrrff
  {
    #region  Readonly Values 
    /// <summary>
    /// Maps each node kind to a view factory. A kind missing from the map makes CreateView throw
    /// KeyNotFoundException. The link entry looks up the map again by its target's kind, so a link
    /// to a link repeats that lookup.
    /// </summary>
    private static readonly Dictionary<zxeln, Func<xtecu, pzunc, string, gtlxb>> viewFactories;
    #endregion

    #region  Constructors 

    static jrrff()
    {
      viewFactories = new Dictionary<zxeln, Func<xtecu, pzunc, string, gtlxb>>()
                    {
                          {zxeln.jhiaqc, (node, owner, name) =>  new wqafs(node, owner, name)},
                    {zxeln.zizkcc, (node, owner, name) => new vvjnr(node, owner, name)},
                    {zxeln.kccutc, (node, owner, name) => viewFactories[((jzawt)node).klvei().jeanm](node, owner, name)}
                  };
    }

    #endregion

    #region  Methods 

    public static T twxlu<T>(this xtecu node, pzunc owner) where T : gtlxb
    {
      if(node == null) throw new ArgumentNullException(k.z(5220));

      // Because of ??, an existing cached view is never replaced. If the new view is not a T, null
      // is cached and creation runs again on the next call. A cached view of another type makes
      // the method return null.
      node.etcel = node.etcel ?? (CreateView(node, owner) as T);
      return(node.etcel as T);
    }

    public static T rnxzs<T>(this xtecu node) where T : gtlxb
    {if(node != null) return(node.twxlu<T>(node.mltkx.mikfn as pzunc)); return(null);}

    public static xtecu chomy(this xtecu node, figwy path, jwudm parent)
    {
      return(node.anryi(path, parent, null, false));
    }

    public static xtecu anryi(this xtecu node, figwy path, jwudm parent, ecrjh owner, bool flag)
    {
      if (node == null)
      {
        throw new ArgumentNullException(k.z(6602));
      }

      return ufqop.wynfk(node, path, parent, owner, flag);
    }

    public static xtecu hssgt(this xtecu node, xtecu other)
    {
        if (node == null) return null;

      var oDecorator = other as ufqop;
      // If other is not already a ufqop but is a link, it is first wrapped at its own path, parent
      // and owner.
      if (oDecorator == null && other != null && other.kccut)
        oDecorator = ufqop.wynfk(other, other.tsopm, other.ejvae, other.mltkx, true) as ufqop;

      // Without a decorator the node is returned unchanged.
      if (oDecorator == null) return node;

      // The new path joins the decorator's tsopm with the node's ppwcu, so the node appears
      // beneath the decorator.
      figwy oJoined = oDecorator.tsopm.vuctg(node.ppwcu);

      return ufqop.wynfk(node, oJoined, oDecorator, null, true);
    }

    public static xtecu nhoaz(this xtecu node)
    {
      if (node == null) return null;
        // Nodes that are not jtqgw are returned as they are.
        var oDecorator = node as jtqgw;
        if (oDecorator == null) return node;

        return oDecorator.bjglx();
    }

    public static xtecu sipoa(this xtecu node)
    {
      if (node == null) return null;
        // As in nhoaz, a node that is not a jtqgw is returned unchanged.
        var oDecorator = node as jtqgw;
        if (oDecorator == null) return node;

        return oDecorator.kqenp();
    }

    private static gtlxb CreateView(xtecu node, pzunc owner)
    {return(viewFactories[node.jeanm](node, owner, node.ppwcu));}

    public static xtecu jxndy(this xtecu node, figwy path, ecrjh owner)
    {
      // owner is checked before node, so a null owner throws even when node is null.
      if (owner == null)
        throw new ArgumentNullException(k.z(5119));

      if (node == null) return null;

      jwudm oCurrent = null;
      
      figwy oTarget = path.hgsnh;

      int iInd = 0;

      // Each pass wraps segment iInd of path.hgsnh with the previous wrapper as its parent. After
      // the loop, oCurrent is the wrapper of the last segment, or null if there are no segments.
      while (iInd < oTarget.qntoa())
      {
        figwy oSegment = oTarget.scmzi(iInd);
        // unwrap the node if it is a link
        Func<jwudm> oResolve = () =>
        {
          xtecu oNode = ((rsesy)owner).xtlog(oSegment);
          if (oNode.kccut) oNode = ((jzawt)oNode).klvei();
          return oNode as jwudm;
        };

        oCurrent = (jwudm)new qlzzv(oResolve, () => owner).anryi(oSegment, oCurrent, owner, true);

        iInd++;
      }

     // The node itself is wrapped at the full path, with the segment chain as its parent.
     return node.anryi(path, oCurrent, owner, true); 
    }

    public static IEnumerable<xtecu> ahrse(this xtecu node, figwy stop = null)
    {
      // When no stop is given, the walk stops at figwy.jhiaq.
      figwy oStop = stop ?? figwy.jhiaq;
      xtecu oCursor = node;
      
      // The walk is lazy and starts the first time the sequence is enumerated. The start node is
      // always yielded, even when its path equals the stop. The walk ends before the first
      // ancestor whose path equals the stop, or when a parent is null.
      do
      {
        yield return oCursor;
        oCursor = oCursor.ejvae;
      }
      while(oCursor != null && ! oCursor.tsopm.Equals(oStop));
    }

    public static bool xceuz(this xtecu node)
    {
      // Nodes that are not a jtqgw, and null results from uvutq, count as false.
      return (node as jtqgw)?.jguae.uvutq<bool>(node, k.z(3569)) ?? false;
    }

    public static figwy bawdz(this xtecu node)
    {
      // Nodes that are not a jtqgw, or give a null yipgp, fall back to hxnan.kakhp.
      return (node as jtqgw)?.yipgp() ?? hxnan.kakhp(node);
    }

    #endregion

    public static IEnumerable<jwudm> vdezs(this xtecu node)
    {
        // Children of kind jhiaqc are combined with link children resolved to their targets. Each
        // target is rewrapped at the link's path under the link's parent, and links whose target
        // is not a jwudm are dropped.
        return node.cojaj(zxeln.jhiaqc).Cast<jwudm>().Concat(node.cojaj(zxeln.kccutc).Select(o =>
        {
            jwudm oTarget = ((jzawt)o).klvei() as jwudm;
            if (oTarget == null) return oTarget;

            return chomy(oTarget, o.tsopm, (jwudm)o.ejvae) as jwudm;
        }).Where(o => o != null)).Select(o =>
        {
            // Children already under the node's path pass through unchanged. Others are rewrapped
            // at the node's path joined with their ppwcu, with node.ejvae as parent.
            if (o.tsopm.tlxcz(node.tsopm)) return o;

            return chomy(o, node.tsopm.vuctg(o.ppwcu), (jwudm)node.ejvae) as jwudm;
        });
        // iterate over every child of the source and create a link to the destination

    }

    public static IEnumerable<rojik> kwzxz(this xtecu node)
    {
        // Children of kind zizkcc are rebased under the node's path the same way as in vdezs.
        return node.cojaj(zxeln.zizkcc).Cast<rojik>().Select(o =>
        {
            if (o.tsopm.tlxcz(node.tsopm)) return o;

            return chomy(o, node.tsopm.vuctg(o.ppwcu), (jwudm)node.ejvae) as rojik;
        });
        // iterate over every child of the source and create a link to the destination

    }
  } // internal static class jrrff
}
