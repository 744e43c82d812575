/*
 * Contract for tunnels that expose a numeric id and a Close operation.
 */
namespace oklax
{
  internal interface ITunnel
  {
    int Id { get; }

    void Close();
  }
}
