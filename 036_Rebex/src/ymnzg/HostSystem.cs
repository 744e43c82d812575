/*
 * Host operating systems numbered 0 through 19 without gaps; the byte backing type keeps each code
 * to a single byte when stored or compared.
 */
namespace ymnzg
{
    internal enum HostSystem : byte
    {
        MsDos = 0,
        Amiga = 1,
        OpenVms = 2,
        Unix = 3,
        VmCms = 4,
        AtariSt = 5,
        Os2Hpfs = 6,
        Macintosh = 7,
        ZSystem = 8,
        CpM = 9,
        WindowsNtfs = 10,
        Mvs = 11,
        Vse = 12,
        AcornRisc = 13,
        Vfat = 14,
        AlternateMvs = 15,
        BeOs = 16,
        Tandem = 17,
        Os400 = 18,
        OsX = 19,
    }
}
