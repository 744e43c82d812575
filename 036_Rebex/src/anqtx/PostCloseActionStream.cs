/*
 * Runs a caller-supplied action after the wrapped stream's ssddx step, even when that step throws.
 */
namespace anqtx {
  using System;
  using System.IO;
  internal class PostCloseActionStream : eukeo {
    /// <summary>
    /// May be null, in which case nothing runs after ssddx.
    /// </summary>
    readonly Action postCloseAction;
    public PostCloseActionStream(Stream inner, Action postCloseAction) : base(inner) {
      this.postCloseAction = postCloseAction;
    }
    protected override void ssddx() {
      try {
        base.ssddx();
      }
      finally {
        if (this.postCloseAction != null) {
          this.postCloseAction();
        }
      }
    }
  }
}
