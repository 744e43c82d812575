/*
 * Flag categories for tracing; All is 31, the OR of the five non-zero flags.
 */
namespace tomjb;

[global::System.Flags]
internal enum TraceCategory : int
{
    None = 0,
    Connection = 1,
    Handshake = 2,
    Records = 4,
    Alerts = 8,
    Data = 16,
    All = 31
}
