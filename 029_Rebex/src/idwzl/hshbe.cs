/*
 * Wraps an asynchronous function as a work item. fatyg awaits the function and reports the result
 * through a shared clydx<Int32>: it passes -1 to nitcy on normal completion, or passes the caught
 * exception to tmcpx. jourr hands the item to the visitor's hroxz overload. The implicit
 * conversion lets a plain Func<Task> be used wherever this item type is expected.
 */
namespace idwzl {
  using System;
  using uasit = System.Threading.Tasks.Task;
  
  internal class hshbe : gdsfm, hcwin {
    
    /// <summary>
    /// Passed to bxjpn.nitcy once the wrapped function finishes without throwing.
    /// </summary>
    private const Int32 FailsafeExitValue = -1;
    private Func<uasit> function;
    private clydx<Int32> returnCleanupValue;
    
    /// <param name="func">Function to be called when this item is processed.</param>
    public hshbe(Func<uasit> func, clydx<Int32> returnCleanupValue) {
      if (func == null)
        throw new ArgumentNullException("func");
      
      // func is known to be non-null here, so fatyg can call Function() without its own check.
      Function = func;
      bxjpn = returnCleanupValue;
    }
    
    /// <param name="func">Function to be called when this item is processed.</param>
    public hshbe(Func<uasit> func) : this(func, new clydx<Int32>()) {
    }
    
    private Func<uasit> Function {
      get {
        return function;
      }
      set {
        function = value;
      }
    }
    
    public afmwx xmpkt {
      get {
        return afmwx.zehsk;
      }
    }
    
    public clydx<Int32> bxjpn {
      get {
        return returnCleanupValue;
      }
      private set {
        returnCleanupValue = value;
      }
    }
    
    /// <summary>
    /// Executes specified action.
    /// </summary>
    public async uasit fatyg() {
      try {
        // ConfigureAwait(false) means the code after the await does not have to resume on the
        // caller's captured context.
        await this.Function().ConfigureAwait(false);
        
        this.bxjpn.nitcy(FailsafeExitValue);
      }
      catch (Exception ex) {
        // The exception is not rethrown, so callers learn of the failure only through bxjpn.
        bxjpn.tmcpx(ex);
      }
    }
    
    /// <summary>
    /// Intentionally does nothing for this item type.
    /// </summary>
    public void clasv() {
    }
    
    public xaiez miedg() {
      return bfbkp.sidvt;
    }
    
    public virtual uasit jourr(ioqdg visitor) {
      return visitor.hroxz(this);
    }
    
    /// <summary>
    /// Checks for null here so that a null conversion fails at once with the parameter name "func".
    /// </summary>
    public static implicit operator hshbe(Func<uasit> func) {
      if (func == null)
        throw new ArgumentNullException("func");
      
      return new hshbe(func);
    }
  }
}
