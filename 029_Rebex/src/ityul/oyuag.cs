/*
 * A byte-backed enum with shared values. 30, 31 and 60 each have four names and 61 has two; every
 * other value has one name.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal enum oyuag : byte
    {
        /// <summary>
        /// No member is 0, so default(oyuag) has no name.
        /// </summary>
        aukmo = 1,

        wvzka = 2,
        zjugt = 3,
        kzcpj = 4,
        swrsu = 5,
        flxpt = 6,
        snqvg = 7,
        nzejh = 20,
        crboa = 21,
        repil = 30,
        quldy = 31,
        /// <summary>
        /// Same values as repil and quldy. ToString on 30 may return any of its four names, and
        /// duplicate case labels do not compile.
        /// </summary>
        xisiu = 30,
        yrzot = 31,
        amnpf = 32,
        gafpq = 33,
        yfufg = 34,
        zsccx = 30,
        jnsgo = 31,
        lbqao = 30,
        mlfet = 31,
        jxejm = 50,
        baqap = 51,
        giifa = 52,
        akaot = 53,
        ryijw = 60,
        bapwf = 60,
        zxthv = 60,
        fwowv = 61,
        vuzrl = 60,
        esflb = 61,
        chtzn = 63,
        ciuyu = 64,
        nisux = 65,
        xyzfi = 66,
        dcjvy = 80,
        yropc = 81,
        wdfqm = 82,
        bamvw = 90,
        qhvzw = 91,
        rqfda = 92,
        qpjhj = 93,
        mcktn = 94,
        yfhqf = 95,
        vusqs = 96,
        ilyqn = 97,
        ucigb = 98,
        dufue = 99,
        psrhp = 100
    }
}
