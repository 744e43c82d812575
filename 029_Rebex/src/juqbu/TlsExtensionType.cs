/*
 * Integer enum of eight values, listed out of numeric order, including 0xFF01.
 */
namespace juqbu
{
    enum TlsExtensionType
    {
        kxkcw = 10,
        wqcfa = 11,
        khpne = 13,
        jdlqv = 0xFF01,
        zedhc = 16,
        xmazt = 23,
        dwzpu = 0,
        atuye = 5,
    }
}
