/*
 * Three cursor modes: Normal, Application and Hidden, with Normal as zero.
 */
namespace jidgw
{
    internal enum CursorMode
    {
        Normal,
        Application,
        Hidden
    }
}
