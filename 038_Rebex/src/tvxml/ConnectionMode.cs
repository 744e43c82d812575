/*
 * Active or passive connection mode; an unset value reads as Active.
 */
namespace tvxml
{
    internal enum ConnectionMode
    {
        Active = 0,
        Passive = 1,
    }
}
