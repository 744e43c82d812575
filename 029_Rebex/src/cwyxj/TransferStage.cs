/*
 * Transfer stages, numbered 0 to 4 from Idle to Done.
 */
namespace cwyxj
{
    public enum TransferStage
  {
    Idle,
    Starting,
    Running,
    Finishing,
    Done,
  }
}
