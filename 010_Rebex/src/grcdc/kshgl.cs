/*
 * A simple node that holds a fixed path and kind, plus settable owner, parent, flags, length,
 * attributes and a cached view object. Its name properties are read from the path, and its kind
 * properties compare the stored kind. It reports no children: enumeration, jbdex and cojaj all
 * give an empty sequence. Every content and mutation method throws irbrv.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using grcdc;
using p3rwz.z06r2.h40.hb7;
namespace grcdc
{
  internal class kshgl : xtecu, IEnumerable<xtecu>, System.Collections.IEnumerable
  {
    private readonly figwy path;
    
    private readonly zxeln kind;
    private readonly mcied times;
    private readonly egrue details;
    private ecrjh owner;
    private xtecu parent;
    private bool marked;
    private long length;
    private jpzxs attributes;
    private bool state;
    /// <summary>
    /// Set and read through etcel, for example by the view cache in jrrff.twxlu.
    /// </summary>
    private object cachedView;

    public kshgl(figwy path, zxeln kind)
    {
      // A null path is rejected because every name property reads from it.
      if (path == null) throw new ArgumentNullException(k.z(3455));

      this.path = path;
      this.kind = kind;

            // Starting state: attributes are Normal, all three times are null, state is false and
            // length is 0. marked, owner and parent keep their defaults.
            hbwjw = new jpzxs(FileAttributes.Normal);
            times = new mcied(null, null, null);
            mxzhb = false;
            wkugp = 0;

            details = new egrue();
    }

    /// <summary>
    /// IEnumerable public interface implementation
    /// </summary>
    /// <returns>An enumerator that iterates through the base.</returns>
    public System.Collections.Generic.IEnumerator<xtecu> GetEnumerator()
    {
      // Always empty, because jbdex returns Enumerable.Empty.
      return jbdex().GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    public ecrjh mltkx
    {
      get
      {return(this.owner);} 
      set
      {this.owner = value;}
    }
    
    public string ywfwf
    {get{return(this.path.mlgwf);}}

    public string ppwcu
    {
            get { 
                return (this.path.nokvn);
            }
        }
    
    public string xxpsq
    {get{return(this.path.iyrrd);}}

    public figwy tsopm
    {get{return(this.path);}}

    public zxeln jeanm
    {get{return(this.kind);}}

    public xtecu ejvae
    {
      // The parent can be replaced freely; nothing checks that this node is among the parent's
      // children.
      get
      {return(this.parent);} 
      set
      {this.parent = value;}
    }

    public bool cytuh
    {
      get
      {
        // The kind is fixed at construction, so at most one of cytuh, ztjqq and kccut is true.
        return(this.kind == zxeln.jhiaqc);
      } 
    }

    public bool tlwpb
    {
      get
      {
        return(this.marked);
      } 
      set
      {
        this.marked = value;
      } 
    }

    public bool ztjqq
    {
      get
      {
        return(this.kind == zxeln.zizkcc);
      } 
    }

    public bool kccut
    {
      get
      {
        // bcapv and jrrff test this flag to decide whether a node is handled as a link.
        return(this.kind == zxeln.kccutc);
      } 
    }

    public long wkugp
    {
      get
      {
        return(this.length);
      } 
      set
      {
        this.length = value;
      } 
    }

    public jpzxs hbwjw
    {
      get
      {
        return(this.attributes);
      } 
      set
      {
        this.attributes = value;
      } 
    }

    public mcied xynoo
    {
      get
      {
        return(this.times);
      } 
    }
    
    public bool mxzhb
    {
      get
      {
        return(this.state);
      } 
      set
      {
        this.state = value;
      } 
    }

    public object etcel
    {
      get
      {
        return(this.cachedView);
      } 
      set
      {
        this.cachedView = value;
      } 
    }

    public System.Collections.Generic.IEnumerable<xtecu> jbdex() { return(Enumerable.Empty<xtecu>());}

    /// <summary>
    /// The kind argument is ignored and the result is always the empty sequence.
    /// </summary>
    public  System.Collections.Generic.IEnumerable<xtecu> cojaj(zxeln kind) { return(this.jbdex());}

    public crhyx dwlim(itrlf mode)
    {
      // This and each following operation throws irbrv instead of acting on the node.
      throw new irbrv();
    }

    public xtecu wemla()
    {
      throw new irbrv();
    }

    public xtecu vbylw()
    {
      throw new irbrv();
    }

    public xtecu kbbww(string name)
    {
      throw new irbrv();
    }

    public xtecu wnabk(xtecu node)
    {
      throw new irbrv();
    }

    public xtecu djtij(xtecu node)
    {
      throw new irbrv();
    }

    public xtecu cypdu(crhyx content)
    {
      throw new irbrv();
    }

    public xtecu jlabb(jpzxs attributes)
    {
      throw new irbrv();
    }

    public xtecu aewrv(mcied times)
    {
      throw new irbrv();
    }

    public bool gpewr()
    {
      throw new irbrv();
    }

    public xtecu cozfk(jwudm target)
    {
      throw new irbrv();
    }

    public bool uotxn(Func<xtecu, bool> predicate)
    {
      throw new irbrv();
    }

    public egrue uncxk
    {
      get
      {
        // The same egrue instance created in the constructor is returned every time.
        return details;
      }
    }
  }
}
