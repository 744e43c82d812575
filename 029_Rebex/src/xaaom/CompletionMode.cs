/*
 * Three completion modes: None (0), Partial (1) and Full (2).
 */
namespace xaaom;

internal enum CompletionMode
{
    None,
    Partial,
    Full
}
