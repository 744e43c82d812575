using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;

namespace grcdc
{
    internal partial class vwaoq : gspca, System.IDisposable, sxnpx, pgsvb
    {
        /// <summary>
        /// Splits the raw command at its first space: the text before it, upper-cased with the
        /// invariant culture, is the name, and the rest, with its case kept, is the argument. For
        /// example, "abc def ghi" gives name "ABC" and argument "def ghi", while a command with no
        /// space gives an empty argument. The name then picks the branch.
        /// </summary>
        private async Task tkdzh(string command)
        {
            string name, argument;
            {
                int space = command.IndexOf(' ');
                if (space >= 0)
                {
                    name = command.Substring(0, space).ToUpperInvariant();
                    argument = command.Substring(space + 1);
                }
                else
                {
                    name = command.ToUpperInvariant();
                    argument = "";
                }
            }
            if (name == global::cf.cu(12194) || name == global::cf.cu(12205))
            {
                // An empty argument, or one matched by xtexa.rbvjr against the first value, falls
                // to the else branch, which resets both fields to blluf.rkkwo.
                if (!xtexa.rbvjr(argument, global::cf.cu(12215)) && argument != "")
                {
                    if (xtexa.rbvjr(argument, global::cf.cu(12104)))
                    {
                        // The chained assignment gives both fields the same value, and blluf.tknqh
                        // on it chooses which of the two replies is sent.
                        hbhag.wqgbk = derwt.zdblm = lfwnv.clrzv;

                        if (blluf.tknqh(hbhag.wqgbk))
                            await aqrmt(global::cf.cu(12116)).ConfigureAwait(false);
                        else
                            await aqrmt(global::cf.cu(12145)).ConfigureAwait(false);
                    }
                    else
                    {
                        await crfui(global::cf.cu(12052), name).ConfigureAwait(false);
                    }
                }
                else
                {
                    hbhag.wqgbk = derwt.zdblm = blluf.rkkwo;
                    await aqrmt(global::cf.cu(12212)).ConfigureAwait(false);
                }
            }
            else if (name == global::cf.cu(15454))
            {
                // The reply is built from the stored parse result through vonkz.yimge, not from
                // the raw argument text.
                teasq.eekax = vonkz.pjngw(argument);
                await crfui(global::cf.cu(12085), vonkz.yimge(teasq.eekax)).ConfigureAwait(false);
            }
            else
            {
                // An empty command and an unknown name get different replies, and only the unknown
                // case echoes the name back.
                if (name.Length == 0)
                {
                    await aqrmt(global::cf.cu(12093)).ConfigureAwait(false);
                }
                else
                {
                    await crfui(global::cf.cu(8412), name).ConfigureAwait(false);
                }
            }
        }

        private async Task chovu(string password)
        {
            string message;
            rspmx user;

            // Both early rejections return before the try block, so the finally block does not run
            // and the connection state is left unchanged.
            if (basaw.coptw)
            {
                await aqrmt(global::cf.cu(8444)).ConfigureAwait(false);
                return;
            }

            if (basaw.mwyqe != zgjgo.mlmpd)
            {
                await aqrmt(global::cf.cu(8349)).ConfigureAwait(false);
                return;
            }

            var succeeded = false;
            try
            {
                // A null user is a failed login. That return goes through the finally block with
                // succeeded still false, so basaw.ucoac runs and the state goes back to Running.
                // Any exception thrown here or later takes the same path.
                user = omofu.umfri(juwsy, basaw.hwvpx, password, out message);
                if (user == null)
                {
                    message = message ?? global::cf.cu(8368);
                    await lthtm(global::cf.cu(11185), message).ConfigureAwait(false);
                    return;
                }

                // Each value depends on the one before it: kleqa needs aaqtq, and uhgmm and xiijw
                // come from those two.
                aaqtq = omofu.pxkxi(juwsy, user);
                kleqa = omofu.tfhqa(juwsy, user, aaqtq);
                uhgmm = kleqa.knpxa();
                xiijw = aaqtq.qgyek();

                message = message ?? xtexa.pygjj(global::cf.cu(8264), basaw.hwvpx);
                if (user is zhwtc extendedUser)
                {
                    Func<string, Task<bool?>> verifier = extendedUser.aoqgq();
                    if (verifier != null)
                    {
                        basaw.fkwfn(user, verifier, message, extendedUser.behhd<string>(global::cf.cu(8290)) ?? global::cf.cu(8305));

                        string firstText = extendedUser.behhd<string>(global::cf.cu(27630));
                        string secondText = extendedUser.behhd<string>(global::cf.cu(27535));
                        string prefixedText = extendedUser.behhd<string>(global::cf.cu(27619));

                        // Lines are kept in this order: prefixed text, first text, second text. If
                        // all are empty, one fallback line is used. With one line the loop does
                        // not run and only the final prefix is written. With three lines, the
                        // first gets one prefix, the middle gets another, and the last gets the
                        // final prefix.
                        List<string> lines = new List<string>(3);
                        if (!string.IsNullOrEmpty(prefixedText)) lines.Add(global::cf.cu(8194) + prefixedText);
                        if (!string.IsNullOrEmpty(firstText)) lines.Add(firstText);
                        if (!string.IsNullOrEmpty(secondText)) lines.Add(secondText);
                        if (lines.Count == 0) lines.Add(global::cf.cu(27528));

                        stsjy.ewlms();
                        for (int i = 0; i < lines.Count - 1; i++)
                        {
                            if (i == 0) stsjy.hbbft(global::cf.cu(8212) + lines[i]);
                            else stsjy.hbbft(global::cf.cu(30814) + lines[i]);
                        }

                        stsjy.hbbft(global::cf.cu(8223) + lines[lines.Count - 1]);
                    }
                }

                // The earlier check required mlmpd, so this branch runs only if basaw.mwyqe now
                // reads differently, after the calls above.
                if (basaw.mwyqe == zgjgo.urnog)
                {
                    await emfbd(stsjy).ConfigureAwait(false);
                }
                else
                {
                    basaw.dhagf(user);
                    await lthtm(global::cf.cu(11189), message).ConfigureAwait(false);
                }

                succeeded = true;
            }
            finally
            {
                if (succeeded)
                {
                    // The success state follows the same test as the branch above: Refused when a
                    // verifier reply was sent, Authenticated otherwise.
                    kusuv(basaw.mwyqe == zgjgo.urnog ? FtpState.Refused : FtpState.Authenticated);
                }
                else
                {
                    basaw.ucoac();
                    kusuv(FtpState.Running);
                }
            }
        }
    }
}
