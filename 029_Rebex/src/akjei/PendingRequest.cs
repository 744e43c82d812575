/*
 * Tracks one vxqrh request of a noyup kind until Complete stores the results from exarg, or
 * CompleteWithoutResult marks it done. The completed flag is read and written under a private
 * lock.
 */
namespace akjei;
internal class PendingRequest {
  readonly object syncRoot;
  readonly vxqrh request;
  readonly noyup kind;
  bool completed;
  object[] results;
  public bool IsCompleted {
    get {
      lock (this.syncRoot) {
        return this.completed;
      }
    }
  }
  /// <summary>
  /// Read without the lock. It stays null after CompleteWithoutResult.
  /// </summary>
  public object[] Results {
    get => this.results;
  }
  public vxqrh Request {
    get => request;
  }
  public noyup Kind {
    get => kind;
  }
  public PendingRequest(vxqrh request, noyup kind) {
    this.syncRoot = new object();
    this.request = request;
    this.kind = kind;
  }
  public void Complete(exarg args) {
    lock (this.syncRoot) {
      this.results = args.qxkji;
      this.completed = true;
    }
  }
  public void CompleteWithoutResult() {
    lock (this.syncRoot) {
      this.completed = true;
    }
  }
}
