/*
 * Public enum with four members numbered 0 to 3; the default is zgguf.
 */
namespace cnfbi;

public enum zwpbq : int
{
    zgguf,
    psfhz,
    pfbzx,
    bsrlr,
}
