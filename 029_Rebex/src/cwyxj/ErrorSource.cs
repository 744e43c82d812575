/*
 * Where an error came from; Timeout and Canceled are explicitly 4 and 5.
 */
namespace cwyxj
{
    public enum ErrorSource
  {
    None,
    Local,
    Remote,
    Timeout = 4,
    Canceled = 5,
  }
}
