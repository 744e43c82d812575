/*
 * Signed codes made of four negatives and sparse positives. An implicit member follows its
 * predecessor, so syvym is 17 and vhjth is 27. qmosc is 12 even though it is listed last.
 */
namespace xaaom;

internal enum fjbiy
{
    awrjr = -4,

    daida = -3,

    qqksw = -2,

    csxgd = -1,

    libwj = 1,

    psakh = 2,

    fhvgb = 3,

    vwllt = 4,

    fcgxy = 5,

    xolrz = 6,

    kycwy = 10,

    fsyec = 16,

    syvym,

    lzdlk = 19,

    ueylm = 20,

    sazen = 22,

    uhwsf = 23,

    fbxfu = 24,

    pvlfr = 25,

    cpwky = 26,

    vhjth,

    vwbpf = 28,

    xqhwa = 30,

    qmosc = 0xC
}
