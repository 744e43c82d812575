/*
 * Enumerates three cursor key modes: normal, application and VT52.
 */
namespace jmfbx
{
    enum CursorKeyMode
    {
        Normal,
        Application,
        Vt52,
    }
}
