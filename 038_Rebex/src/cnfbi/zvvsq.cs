/*
 * Sixteen members numbered 0 through 15, so every value fits in four bits.
 */
namespace cnfbi;

internal enum zvvsq : int
{
    kbuek,
    lylgi,
    jwlye,
    uttjy,
    xhvwb,
    yitce,
    kypow,
    qjurt,
    cdcxj,
    rdwvh,
    mktgv,
    vkjcd,
    ctjiw,
    bxfzf,
    wturz,
    tmcpd,
}
