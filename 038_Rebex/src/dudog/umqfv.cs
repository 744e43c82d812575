/*
 * Declares a ushort enum that holds zero plus five consecutive codes, 0x100 through 0x104.
 */
namespace dudog { 


    internal enum umqfv : ushort {
        qsuoi = 0,
        cacdu = 0x100,
        fzfre = 0x101,
        fgnbf = 0x102,
        ceotv = 0x103,
        wsbzu = 0x104,
    }
}
