/*
 * Numbers the systems an archive entry may come from, from MsDos at 0 to OsX at 19. The byte base
 * type keeps each value within a single byte.
 */
namespace Rebex.IO.Compression
{
        internal enum HostSystem : byte
        {
                MsDos,
                Amiga,
                OpenVms,
                Unix,
                VmCms,
                AtariSt,
                Os2Hpfs,
                Macintosh,
                ZSystem,
                CpM,
                WindowsNtfs,
                Mvs,
                Vse,
                AcornRisc,
                Vfat,
                AlternateMvs,
                BeOs,
                Tandem,
                Os400,
                OsX
        }
}
