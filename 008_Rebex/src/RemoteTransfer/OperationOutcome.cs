/*
 * Two-valued result where Failed is 0 and therefore the default.
 */
namespace RemoteTransfer {
  internal enum OperationOutcome {
    Failed,
    Succeeded
  }
}
