/*
 * Two values, 0 and 1; the default is rmyql.
 */
namespace rpolm
{
    internal enum xlxxh
    {
        rmyql = 0,
        jqxwv = 1
    }
}
