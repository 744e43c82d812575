/*
 * Thirty-three reader classes are defined here; each derives from qlcwe closed over a different
 * type argument and differs from the others only in that argument and the name of its static
 * factory. Each static factory first looks up an instance by the string key p0 through
 * lzzej.slvsf, and builds and passes a new one to lzzej.hjebd only when that lookup returns null.
 * Reading goes through the fnamg override. It may first call dmgfu when welmg approves the reader,
 * then runs a do-while loop that hands each Element or Attribute node to the instance's own sgjbj,
 * checks thxow after every node, and repeats while ibdqe(p0) returns true. No switch has a named
 * case, so no local name is handled by the classes themselves, and the target object p1 always
 * goes unchanged to the inner fnamg.
 */
namespace axqwa
{
  using System;
  using System.Xml;

  /// <summary>
  /// rthnp closes qlcwe over dfgyq, so its fnamg fills a dfgyq target; every class below repeats
  /// this layout with a different type argument.
  /// </summary>
  internal class rthnp : qlcwe<dfgyq>
 {
   /// <summary>
   /// Assigned once in the constructor and never reassigned in this class; fnamg forwards each
   /// Element or Attribute node to it, so a null result from vcwax would surface as a
   /// NullReferenceException on the first such node.
   /// </summary>
   private sgjbj innerSerializer;


   /// <summary>
   /// Lookup comes first: slvsf&lt;rthnp&gt;(p0) is tried, and only a null result leads to
   /// constructing with the same p0 and registering through hjebd. The caller gets whichever object
   /// that path produced; calling the constructor directly skips the registration step.
   /// </summary>
   public static rthnp lzyfy ( string p0 ) {
    rthnp instance = lzzej . slvsf < global::axqwa.rthnp > ( p0 ) ;
    if ( instance == null ) {
     instance = new rthnp ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   /// <summary>
   /// p0 goes straight to the qlcwe base constructor, while the inner serializer is obtained with a
   /// null argument and so does not depend on p0.
   /// </summary>
   public rthnp ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  /// <summary>
  /// p0 is the reader and p1 the dfgyq object being filled; p1 is never read or replaced here, only
  /// handed to the inner serializer for each forwarded node.
  /// </summary>
  public override void fnamg ( global::System.Xml.XmlReader p0 , dfgyq p1 ) {
   string localName;
   // welmg is consulted once, on the reader's starting position, before the loop; when it returns
   // true, dmgfu runs before the first NodeType check, so any reader movement it makes happens
   // before anything is forwarded.
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   // A do-while is used, so the current node is examined at least once even if ibdqe would return
   // false immediately. Example: a reader on a Text node with ibdqe returning false makes one
   // pass, forwards nothing, checks thxow and returns.
   do {
    // Only Element and Attribute nodes are forwarded; Text, Whitespace, EndElement and every other
    // node type skip straight to the thxow check without touching p1.
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      // The switch holds only a default branch, so every local name, such as "a" or "b", takes the
      // same path; a case label added above default would take that name away from the inner
      // serializer.
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    // thxow is read once per pass, including passes where the node was filtered out; when true,
    // dmgfu runs before ibdqe decides whether another pass follows.
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// Same structure as rthnp, but closed over rsqoa, so fnamg fills an rsqoa target.
  /// </summary>
  internal class nblfa : qlcwe<rsqoa>
 {
   private sgjbj innerSerializer;


   /// <summary>
   /// jjnyc constructs and registers a new nblfa via hjebd only when slvsf&lt;nblfa&gt;(p0) returns
   /// null; a non-null result is returned as is, without constructing.
   /// </summary>
   public static nblfa jjnyc ( string p0 ) {
    nblfa instance = lzzej . slvsf < global::axqwa.nblfa > ( p0 ) ;
    if ( instance == null ) {
     instance = new nblfa ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public nblfa ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , rsqoa p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// efnlg repeats the rthnp layout for amoah targets.
  /// </summary>
  internal class efnlg : qlcwe<amoah>
 {
   private sgjbj innerSerializer;


   public static efnlg mbcuy ( string p0 ) {
    efnlg instance = lzzej . slvsf < global::axqwa.efnlg > ( p0 ) ;
    if ( instance == null ) {
     instance = new efnlg ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public efnlg ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  /// <summary>
  /// The amoah argument p1 is only passed on; all work on it happens inside innerSerializer.fnamg,
  /// and only for Element or Attribute nodes.
  /// </summary>
  public override void fnamg ( global::System.Xml.XmlReader p0 , amoah p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// xufvk repeats the rthnp layout for lvdsi targets.
  /// </summary>
  internal class xufvk : qlcwe<lvdsi>
 {
   private sgjbj innerSerializer;


   public static xufvk dkjlj ( string p0 ) {
    xufvk instance = lzzej . slvsf < global::axqwa.xufvk > ( p0 ) ;
    if ( instance == null ) {
     instance = new xufvk ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public xufvk ( string p0 )
        : base ( p0 )
    {
      // vcwax is called with null, so every xufvk obtains its inner serializer in the same way,
      // whatever key p0 it was built with.
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , lvdsi p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// xuztj repeats the rthnp layout for iigdk targets.
  /// </summary>
  internal class xuztj : qlcwe<iigdk>
 {
   private sgjbj innerSerializer;


   public static xuztj hbolu ( string p0 ) {
    xuztj instance = lzzej . slvsf < global::axqwa.xuztj > ( p0 ) ;
    if ( instance == null ) {
     instance = new xuztj ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public xuztj ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , iigdk p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   // The loop ends as soon as ibdqe(p0) returns false after a pass; a reader starting on a single
   // Element node with ibdqe false forwards exactly that one node.
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// seaoj repeats the rthnp layout for jimjv targets.
  /// </summary>
  internal class seaoj : qlcwe<jimjv>
 {
   private sgjbj innerSerializer;


   /// <summary>
   /// dtrii keys the lookup on p0; the same p0 is then passed to the new instance's constructor, so
   /// the key used for the lookup is also the one given to the base.
   /// </summary>
   public static seaoj dtrii ( string p0 ) {
    seaoj instance = lzzej . slvsf < global::axqwa.seaoj > ( p0 ) ;
    if ( instance == null ) {
     instance = new seaoj ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public seaoj ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , jimjv p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// wvxlf repeats the rthnp layout for zcscp targets.
  /// </summary>
  internal class wvxlf : qlcwe<zcscp>
 {
   private sgjbj innerSerializer;


   public static wvxlf tfjlo ( string p0 ) {
    wvxlf instance = lzzej . slvsf < global::axqwa.wvxlf > ( p0 ) ;
    if ( instance == null ) {
     instance = new wvxlf ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public wvxlf ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , zcscp p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    // An XmlReader reports Attribute only while positioned on an attribute, so attribute nodes
    // reach the inner serializer only if the reader is on one when a pass begins.
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// zxtpx repeats the rthnp layout for ohcrc targets.
  /// </summary>
  internal class zxtpx : qlcwe<ohcrc>
 {
   private sgjbj innerSerializer;


   public static zxtpx gkxty ( string p0 ) {
    zxtpx instance = lzzej . slvsf < global::axqwa.zxtpx > ( p0 ) ;
    if ( instance == null ) {
     instance = new zxtpx ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public zxtpx ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , ohcrc p1 ) {
   string localName;
   // The welmg check happens before the loop and is not repeated, so dmgfu can run at most once
   // here, plus once more per pass in which thxow is true.
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// lxjnh repeats the rthnp layout for gigsf targets.
  /// </summary>
  internal class lxjnh : qlcwe<gigsf>
 {
   private sgjbj innerSerializer;


   public static lxjnh oqkls ( string p0 ) {
    lxjnh instance = lzzej . slvsf < global::axqwa.lxjnh > ( p0 ) ;
    if ( instance == null ) {
     instance = new lxjnh ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public lxjnh ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , gigsf p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      // With only a default label, the localName value never changes the outcome here; every
      // Element or Attribute goes to innerSerializer.fnamg with the same gigsf target.
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// xjkrd repeats the rthnp layout for ueugl targets.
  /// </summary>
  internal class xjkrd : qlcwe<ueugl>
 {
   private sgjbj innerSerializer;


   public static xjkrd wpznz ( string p0 ) {
    xjkrd instance = lzzej . slvsf < global::axqwa.xjkrd > ( p0 ) ;
    if ( instance == null ) {
     instance = new xjkrd ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public xjkrd ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , ueugl p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    // The thxow check sits outside the node-type test, so it also runs after passes over skipped
    // nodes such as EndElement.
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// tnjwv repeats the rthnp layout for ulqjg targets.
  /// </summary>
  internal class tnjwv : qlcwe<ulqjg>
 {
   private sgjbj innerSerializer;


   /// <summary>
   /// cgrmi returns the object found by slvsf when there is one; otherwise it returns the newly
   /// built tnjwv after handing it to hjebd.
   /// </summary>
   public static tnjwv cgrmi ( string p0 ) {
    tnjwv instance = lzzej . slvsf < global::axqwa.tnjwv > ( p0 ) ;
    if ( instance == null ) {
     instance = new tnjwv ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public tnjwv ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , ulqjg p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// wirtd repeats the rthnp layout for aerjm targets.
  /// </summary>
  internal class wirtd : qlcwe<aerjm>
 {
   private sgjbj innerSerializer;


   public static wirtd pbsek ( string p0 ) {
    wirtd instance = lzzej . slvsf < global::axqwa.wirtd > ( p0 ) ;
    if ( instance == null ) {
     instance = new wirtd ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public wirtd ( string p0 )
        : base ( p0 )
    {
      // The field is set after the base constructor has run with p0, so anything done in the qlcwe
      // constructor happens before innerSerializer is assigned.
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , aerjm p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// tyiaj repeats the rthnp layout for unlyj targets.
  /// </summary>
  internal class tyiaj : qlcwe<unlyj>
 {
   private sgjbj innerSerializer;


   public static tyiaj pvoro ( string p0 ) {
    tyiaj instance = lzzej . slvsf < global::axqwa.tyiaj > ( p0 ) ;
    if ( instance == null ) {
     instance = new tyiaj ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public tyiaj ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  /// <summary>
  /// As in the other classes, the sequence is an optional welmg/dmgfu step, then per-node
  /// forwarding, a thxow check and an ibdqe test until ibdqe returns false.
  /// </summary>
  public override void fnamg ( global::System.Xml.XmlReader p0 , unlyj p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// mbifg repeats the rthnp layout for ryzjd targets.
  /// </summary>
  internal class mbifg : qlcwe<ryzjd>
 {
   private sgjbj innerSerializer;


   public static mbifg vhlcf ( string p0 ) {
    mbifg instance = lzzej . slvsf < global::axqwa.mbifg > ( p0 ) ;
    if ( instance == null ) {
     instance = new mbifg ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public mbifg ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , ryzjd p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   // Each pass handles only the node the reader is on when the pass starts; moving to the next
   // node is left to the calls made in the body and in the loop condition.
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// vglpc repeats the rthnp layout for laplc targets.
  /// </summary>
  internal class vglpc : qlcwe<laplc>
 {
   private sgjbj innerSerializer;


   public static vglpc tkewg ( string p0 ) {
    vglpc instance = lzzej . slvsf < global::axqwa.vglpc > ( p0 ) ;
    if ( instance == null ) {
     instance = new vglpc ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public vglpc ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , laplc p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    // Both Element and Attribute nodes take the same route, so the inner serializer receives
    // attribute and element nodes through one call site.
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// wldnl repeats the rthnp layout for semri targets.
  /// </summary>
  internal class wldnl : qlcwe<semri>
 {
   private sgjbj innerSerializer;


   public static wldnl ahpzd ( string p0 ) {
    wldnl instance = lzzej . slvsf < global::axqwa.wldnl > ( p0 ) ;
    if ( instance == null ) {
     instance = new wldnl ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public wldnl ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , semri p1 ) {
   string localName;
   // dmgfu receives the same reader that the loop then inspects, so the loop starts from wherever
   // dmgfu left it.
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// quqyq repeats the rthnp layout for jbnee targets.
  /// </summary>
  internal class quqyq : qlcwe<jbnee>
 {
   private sgjbj innerSerializer;


   public static quqyq iszvz ( string p0 ) {
    quqyq instance = lzzej . slvsf < global::axqwa.quqyq > ( p0 ) ;
    if ( instance == null ) {
     instance = new quqyq ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public quqyq ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , jbnee p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      // localName is read from the current node just before the switch; since default is the only
      // branch, the value is not used for anything else.
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// gcsfj repeats the rthnp layout for keuuq targets.
  /// </summary>
  internal class gcsfj : qlcwe<keuuq>
 {
   private sgjbj innerSerializer;


   public static gcsfj ihtwx ( string p0 ) {
    gcsfj instance = lzzej . slvsf < global::axqwa.gcsfj > ( p0 ) ;
    if ( instance == null ) {
     instance = new gcsfj ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public gcsfj ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , keuuq p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    // When thxow is false, the pass ends without a dmgfu call and control goes straight to the
    // ibdqe test.
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// oejzu repeats the rthnp layout for pkpmp targets.
  /// </summary>
  internal class oejzu : qlcwe<pkpmp>
 {
   private sgjbj innerSerializer;


   /// <summary>
   /// fdcoh works like the other factories: the registered oejzu for p0 if slvsf finds one,
   /// otherwise a new one registered through hjebd.
   /// </summary>
   public static oejzu fdcoh ( string p0 ) {
    oejzu instance = lzzej . slvsf < global::axqwa.oejzu > ( p0 ) ;
    if ( instance == null ) {
     instance = new oejzu ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public oejzu ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , pkpmp p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// nrhur repeats the rthnp layout for xyakq targets.
  /// </summary>
  internal class nrhur : qlcwe<xyakq>
 {
   private sgjbj innerSerializer;


   public static nrhur yeyxq ( string p0 ) {
    nrhur instance = lzzej . slvsf < global::axqwa.nrhur > ( p0 ) ;
    if ( instance == null ) {
     instance = new nrhur ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public nrhur ( string p0 )
        : base ( p0 )
    {
      // The null passed to vcwax is the same in every class here, so all inner serializers are
      // requested identically.
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , xyakq p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// ljkek repeats the rthnp layout for itrum targets.
  /// </summary>
  internal class ljkek : qlcwe<itrum>
 {
   private sgjbj innerSerializer;


   public static ljkek auino ( string p0 ) {
    ljkek instance = lzzej . slvsf < global::axqwa.ljkek > ( p0 ) ;
    if ( instance == null ) {
     instance = new ljkek ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public ljkek ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  /// <summary>
  /// fnamg overrides the qlcwe member for an itrum target; nothing here checks p0 or p1 for null
  /// before they are used or forwarded.
  /// </summary>
  public override void fnamg ( global::System.Xml.XmlReader p0 , itrum p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// othhh repeats the rthnp layout for gbrmo targets.
  /// </summary>
  internal class othhh : qlcwe<gbrmo>
 {
   private sgjbj innerSerializer;


   public static othhh sllxn ( string p0 ) {
    othhh instance = lzzej . slvsf < global::axqwa.othhh > ( p0 ) ;
    if ( instance == null ) {
     instance = new othhh ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public othhh ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , gbrmo p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   // Example pass: the reader sits on an Element named "x", so it is forwarded with the gbrmo
   // target; thxow is then checked, and the loop repeats only if ibdqe(p0) returns true.
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// adahn repeats the rthnp layout for ikmta targets.
  /// </summary>
  internal class adahn : qlcwe<ikmta>
 {
   private sgjbj innerSerializer;


   public static adahn ywikw ( string p0 ) {
    adahn instance = lzzej . slvsf < global::axqwa.adahn > ( p0 ) ;
    if ( instance == null ) {
     instance = new adahn ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public adahn ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , ikmta p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    // NodeType is compared with two values only; a node of any other type leaves p1 untouched for
    // that pass.
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// llhlx repeats the rthnp layout for omklk targets.
  /// </summary>
  internal class llhlx : qlcwe<omklk>
 {
   private sgjbj innerSerializer;


   public static llhlx fmhrb ( string p0 ) {
    llhlx instance = lzzej . slvsf < global::axqwa.llhlx > ( p0 ) ;
    if ( instance == null ) {
     instance = new llhlx ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public llhlx ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , omklk p1 ) {
   string localName;
   // If welmg returns false, the loop begins on the reader's original node with no dmgfu call
   // first.
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// alejc repeats the rthnp layout for royko targets.
  /// </summary>
  internal class alejc : qlcwe<royko>
 {
   private sgjbj innerSerializer;


   public static alejc yehvy ( string p0 ) {
    alejc instance = lzzej . slvsf < global::axqwa.alejc > ( p0 ) ;
    if ( instance == null ) {
     instance = new alejc ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public alejc ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , royko p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      // Every local name ends in the default branch, so royko-specific handling, if any, happens
      // inside the inner serializer.
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// qqfoe repeats the rthnp layout for rognv targets.
  /// </summary>
  internal class qqfoe : qlcwe<rognv>
 {
   private sgjbj innerSerializer;


   public static qqfoe ldbel ( string p0 ) {
    qqfoe instance = lzzej . slvsf < global::axqwa.qqfoe > ( p0 ) ;
    if ( instance == null ) {
     instance = new qqfoe ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public qqfoe ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , rognv p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    // The thxow test follows the forwarding step, so after an element is forwarded, dmgfu sees the
    // reader in whatever state the inner fnamg left it.
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// yxjlw repeats the rthnp layout for cmcfo targets.
  /// </summary>
  internal class yxjlw : qlcwe<cmcfo>
 {
   private sgjbj innerSerializer;


   /// <summary>
   /// wtejk returns a non-null yxjlw on both paths: the lookup result when it is not null,
   /// otherwise a freshly constructed instance.
   /// </summary>
   public static yxjlw wtejk ( string p0 ) {
    yxjlw instance = lzzej . slvsf < global::axqwa.yxjlw > ( p0 ) ;
    if ( instance == null ) {
     instance = new yxjlw ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public yxjlw ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , cmcfo p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// gsecl repeats the rthnp layout for tapvu targets.
  /// </summary>
  internal class gsecl : qlcwe<tapvu>
 {
   private sgjbj innerSerializer;


   public static gsecl htkcm ( string p0 ) {
    gsecl instance = lzzej . slvsf < global::axqwa.gsecl > ( p0 ) ;
    if ( instance == null ) {
     instance = new gsecl ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public gsecl ( string p0 )
        : base ( p0 )
    {
      // Each gsecl instance stores the object returned by its own vcwax(null) call.
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , tapvu p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// fyobi repeats the rthnp layout for xjmpu targets.
  /// </summary>
  internal class fyobi : qlcwe<xjmpu>
 {
   private sgjbj innerSerializer;


   public static fyobi cfcvk ( string p0 ) {
    fyobi instance = lzzej . slvsf < global::axqwa.fyobi > ( p0 ) ;
    if ( instance == null ) {
     instance = new fyobi ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public fyobi ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  /// <summary>
  /// The xjmpu argument is forwarded unchanged on every pass that sees an Element or Attribute, so
  /// one target can receive several forwarded nodes in a single call.
  /// </summary>
  public override void fnamg ( global::System.Xml.XmlReader p0 , xjmpu p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// dneol repeats the rthnp layout for gzwfi targets.
  /// </summary>
  internal class dneol : qlcwe<gzwfi>
 {
   private sgjbj innerSerializer;


   public static dneol rxtps ( string p0 ) {
    dneol instance = lzzej . slvsf < global::axqwa.dneol > ( p0 ) ;
    if ( instance == null ) {
     instance = new dneol ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public dneol ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , gzwfi p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   // The number of passes equals one plus the number of times ibdqe(p0) returns true; for example,
   // true twice and then false gives three passes.
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// hhvja repeats the rthnp layout for eoklk targets.
  /// </summary>
  internal class hhvja : qlcwe<eoklk>
 {
   private sgjbj innerSerializer;


   public static hhvja cjdoa ( string p0 ) {
    hhvja instance = lzzej . slvsf < global::axqwa.hhvja > ( p0 ) ;
    if ( instance == null ) {
     instance = new hhvja ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public hhvja ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , eoklk p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    // The node-type test is the only filter; a forwarded Attribute is handled exactly like an
    // Element.
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// rjtoh repeats the rthnp layout for kexwe targets.
  /// </summary>
  internal class rjtoh : qlcwe<kexwe>
 {
   private sgjbj innerSerializer;


   public static rjtoh uppgx ( string p0 ) {
    rjtoh instance = lzzej . slvsf < global::axqwa.rjtoh > ( p0 ) ;
    if ( instance == null ) {
     instance = new rjtoh ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public rjtoh ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , kexwe p1 ) {
   string localName;
   // welmg and dmgfu are qlcwe members shared by every class here, so this pre-loop step behaves
   // the same for kexwe as for the other targets.
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }



  /// <summary>
  /// loncu repeats the rthnp layout for zhhhv targets.
  /// </summary>
  internal class loncu : qlcwe<zhhhv>
 {
   private sgjbj innerSerializer;


   public static loncu kkggy ( string p0 ) {
    loncu instance = lzzej . slvsf < global::axqwa.loncu > ( p0 ) ;
    if ( instance == null ) {
     instance = new loncu ( p0 ) ;
     lzzej . hjebd ( instance ) ;
    }
    return instance ;
  }

   public loncu ( string p0 )
        : base ( p0 )
    {
      innerSerializer = sgjbj . vcwax ( null ) ;
    }

  public override void fnamg ( global::System.Xml.XmlReader p0 , zhhhv p1 ) {
   string localName;
   if ( welmg ( p0 ) ) {
    dmgfu ( p0 ) ;
   }
   do {
    if ( p0 . NodeType == global::System.Xml.XmlNodeType.Element || p0 . NodeType == global::System.Xml.XmlNodeType.Attribute ) {
     {
      localName = p0 . LocalName ;
      // As in every class here, the default branch is the only route, so the zhhhv target is
      // filled only through innerSerializer.fnamg.
      switch ( localName ) {
       default : innerSerializer . fnamg ( p0 , p1 ) ; break ;
      }
     }
    }
    // This is the last check of each pass; whether the loop continues after it depends only on
    // ibdqe(p0).
    if ( thxow ) {
     dmgfu ( p0 ) ;
    }
   }
   while ( ibdqe ( p0 ) ) ;

  }
 }
}
