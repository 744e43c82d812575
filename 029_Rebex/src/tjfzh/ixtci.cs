/*
 * Int32 counterpart of SshMessageType: every SshMessageType value appears here too, plus 40 and
 * 41. Values 30 to 34, 60 and 61 occur under more than one name.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal enum ixtci : global::System.Int32
    {
        /// <summary>
        /// The underlying types differ, byte versus Int32, so moving a value over from
        /// SshMessageType needs an explicit cast through the number.
        /// </summary>
        eiaqh = 1, gutkf = 2, vbawo = 3, jresc = 4, ellcf = 5, hdgkz = 6, mxsnd = 7, hceke = 20, irrgh = 21, sbuwc = 30, aefba = 31, vpogg = 30, mnuzm = 31, dskbi = 32, nlplv = 33, ewiez = 34, yaize = 30, oowdy = 31, ixpth = 30, yhhle = 31, oypvl = 32, jgbxz = 33, kotfw = 34, svznq = 40, nmqqg = 41, tgdif = 50, niido = 51, ustir = 52, xafvd = 53, xvbph = 60, tuaqc = 60, rjono = 60, bgqrz = 61, bkpib = 60, adpat = 61, mlbmb = 63, vtvxz = 64, qbsxu = 65, wohfz = 66, odjge = 80, pocfc = 81, qlmzp = 82, fjgog = 90, wpjel = 91, camxm = 92, anpzc = 93, toljx = 94, gswsy = 95, ydigl = 96, itymp = 97, pjdnv = 98, picyy = 99, vzlyt = 100
    }
}
