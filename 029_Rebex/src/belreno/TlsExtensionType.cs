/*
 * Extension codes as explicit, sparse ushort values from 0 to 51. A number with no member still
 * casts to TlsExtensionType without error, so Enum.IsDefined is what separates named codes from
 * others.
 */
namespace belreno
{
    enum TlsExtensionType : ushort
    {
        tilgk = 0,
        cpjjs = 1,
        sirmx = 5,
        yrcks = 10,
        hzoqz = 13,
        iehqb = 14,
        vqujt = 15,
        dzgaj = 16,
        zjlgh = 18,
        gcgvg = 19,
        baegx = 20,
        frzho = 21,
        uhwjj = 41,
        llegt = 42,
        urdkh = 43,
        fprug = 44,
        zkxdg = 45,
        qrgnc = 47,
        muoef = 48,
        lxmwx = 49,
        igvsa = 50,
        txamj = 51
    }
}
