/*
 * Int enum for the outcome of early data: None (0), Accepted or Rejected.
 */
namespace tomjb;

internal enum EarlyDataStatus : int
{
    None = 0,
    Accepted = 1,
    Rejected = 2
}
