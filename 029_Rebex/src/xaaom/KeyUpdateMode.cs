/*
 * Key update modes: None (0), Requested (1), NotRequested (2).
 */
namespace xaaom;

internal enum KeyUpdateMode
{
    None,
    Requested,
    NotRequested
}
