/*
 * Creates a fresh Telnet product descriptor on every call; nothing is cached.
 */
namespace jqhbe
{
    // For internal use only.
    static class TelnetProductInfo
    {
        public static Rebex.ibjww GetProductInfo() => 
            new Rebex.ibjww(hpbim.qlztv, "Telnet", 9209, "7.0.9209", ".NET Standard 2.0", ekuqp.vtkoa);
    }
}
