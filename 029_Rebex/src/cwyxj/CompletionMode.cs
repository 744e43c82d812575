/*
 * Three ordered completion levels: None (0), Partial (1) and Full (2).
 */
namespace cwyxj
{
    public enum CompletionMode
  {
    None,
    Partial,
    Full,
  }
}
