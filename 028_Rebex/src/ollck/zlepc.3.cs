/*
 * Handles two session commands: a transfer-type argument, which is split into an upper-cased type
 * code and a raw parameter before a mode is chosen and a reply sent, and a password, which is
 * checked against the login state held in lizdi. A successful password fills the per-user fields
 * from ftktr and either completes login or builds a multi-line challenge reply in epepg. The
 * session state is set in a finally block, so every outcome of the password step after its two
 * precondition checks leaves a defined FtpState.
 */
namespace ollck
{
    internal partial class zlepc : lqnnl, System.IDisposable, olbyu, raofs
    {
        private async System.Threading.Tasks.Task ProcessTypeAsync(string argument)
        {
            string type;
            string parameter;
            // The argument is split at the first space only, so "X Y Z" gives type "X" and
            // parameter "Y Z"; a leading space, as in " X", gives an empty type and reaches the
            // empty-type branch below.
            int space = argument.IndexOf(' ');
            if (space >= 0)
            {
                type = argument.Substring(0, space).ToUpperInvariant();
                parameter = argument.Substring(space + 1);
            }
            else
            {
                type = argument.ToUpperInvariant();
                parameter = "";
            }

            if (type == global::cf.cu(416) || type == global::cf.cu(423))
            {
                // An empty parameter is handled the same as this one named parameter value.
                if (gldqb.embun(parameter, global::cf.cu(445)) || parameter == "")
                {
                    // Both fields get the same value in one chained assignment so they stay in
                    // step.
                    this.nlpxs.ijjpk = this.ccwvh.bwzfq = pewcz.zqydf;
                    await this.bgwqx(global::cf.cu(446)).ConfigureAwait(false);
                }
                else if (gldqb.embun(parameter, global::cf.cu(410)))
                {
                    this.nlpxs.ijjpk = this.ccwvh.bwzfq = this.plqps.ldbck;
                    // The reply depends on the value just copied from plqps.ldbck.
                    if (pewcz.vgmpb(this.nlpxs.ijjpk))
                    {
                        await this.bgwqx(global::cf.cu(414)).ConfigureAwait(false);
                    }
                    else
                    {
                        await this.bgwqx(global::cf.cu(371)).ConfigureAwait(false);
                    }
                }
                else
                {
                    // Any other parameter for these two type codes is rejected, and the type is
                    // echoed back in the reply.
                    await this.nhcry(global::cf.cu(350), type).ConfigureAwait(false);
                }
            }
            else if (type == global::cf.cu(5098))
            {
                // The parameter is parsed and stored, and the reply echoes the stored value as
                // xukqu formats it back.
                this.ewcqw.mujzs = uejmb.agpdj(parameter);
                await this.nhcry(global::cf.cu(319), uejmb.xukqu(this.ewcqw.mujzs)).ConfigureAwait(false);
            }
            else if (type.Length == 0)
            {
                await this.bgwqx(global::cf.cu(311)).ConfigureAwait(false);
            }
            else
            {
                // Type codes not matched above are rejected with the type echoed back.
                await this.nhcry(global::cf.cu(278), type).ConfigureAwait(false);
            }
        }

        private async System.Threading.Tasks.Task ProcessPasswordAsync(string password)
        {
            // These two checks run before the try block, so rejecting the password here leaves the
            // session state unchanged.
            if (this.lizdi.gmwae)
            {
                await this.bgwqx(global::cf.cu(246)).ConfigureAwait(false);
                return;
            }

            if (this.lizdi.hvwbt != lgqkh.wkmul)
            {
                await this.bgwqx(global::cf.cu(215)).ConfigureAwait(false);
                return;
            }

            // This stays false on the failed-login return and on any exception, and the finally
            // block then calls szkbm and falls back to Running.
            bool succeeded = false;
            try
            {
                string message;
                // A null user means the password was refused; a null message is then replaced by a
                // default text.
                qtvur user = this.ftktr.xthws(this.jwbgp, this.lizdi.bkcqd, password, out message);
                if (user == null)
                {
                    message = message ?? global::cf.cu(178);
                    await this.wqebn(global::cf.cu(1459), message).ConfigureAwait(false);
                    return;
                }

                // The order matters: rqhjn is built from the user, wrijs needs both, and wdopm and
                // trwvf are then derived from them.
                this.rqhjn = this.ftktr.dbwdu(this.jwbgp, user);
                this.wrijs = this.ftktr.izfqx(this.jwbgp, user, this.rqhjn);
                this.wdopm = this.wrijs.usnhl();
                this.trwvf = this.rqhjn.yluvb();
                message = message ?? gldqb.yxzpv(global::cf.cu(154), (object)this.lizdi.bkcqd);

                // Only htbtz users whose verifier is non-null get a challenge, and hashu stores
                // the user, verifier, message and a prompt value with a default.
                htbtz challengeUser = user as htbtz;
                if (challengeUser != null)
                {
                    System.Func<string, System.Threading.Tasks.Task<bool?>> verifier = challengeUser.hbuqg();
                    if (verifier != null)
                    {
                        this.lizdi.hashu(user, verifier, message, challengeUser.qvaqv<string>(global::cf.cu(96)) ?? global::cf.cu(115));
                        string firstLine = challengeUser.qvaqv<string>(global::cf.cu(17655));
                        string secondLine = challengeUser.qvaqv<string>(global::cf.cu(17620));
                        string heading = challengeUser.qvaqv<string>(global::cf.cu(17648));
                        // Empty values are skipped and the heading gets a prefix; if all three are
                        // empty, one default line is used.
                        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(3);
                        if (!string.IsNullOrEmpty(heading))
                        {
                            lines.Add(global::cf.cu(64) + heading);
                        }
                        if (!string.IsNullOrEmpty(firstLine))
                        {
                            lines.Add(firstLine);
                        }
                        if (!string.IsNullOrEmpty(secondLine))
                        {
                            lines.Add(secondLine);
                        }
                        if (lines.Count == 0)
                        {
                            lines.Add(global::cf.cu(17581));
                        }

                        // After clearing epepg, the first line and the middle lines each get their
                        // own prefix and the last line a third one. For example, three lines are
                        // written as cu(94), cu(22375) and cu(85) plus their text, while a single
                        // line skips the loop and gets only the last prefix.
                        this.epepg.ycqwf();
                        for (int i = 0; i < lines.Count - 1; i++)
                        {
                            if (i == 0)
                            {
                                this.epepg.avgkb(global::cf.cu(94) + lines[i]);
                            }
                            else
                            {
                                this.epepg.avgkb(global::cf.cu(22375) + lines[i]);
                            }
                        }
                        this.epepg.avgkb(global::cf.cu(85) + lines[lines.Count - 1]);
                    }
                }

                // The state is read again after the challenge step. If it is saqiq, the prepared
                // epepg reply is sent and login is left pending; otherwise kpsdg records the user.
                if (this.lizdi.hvwbt == lgqkh.saqiq)
                {
                    await this.jxagh(this.epepg).ConfigureAwait(false);
                }
                else
                {
                    this.lizdi.kpsdg(user);
                    await this.wqebn(global::cf.cu(1471), message).ConfigureAwait(false);
                }
                succeeded = true;
            }
            finally
            {
                // On success the state becomes WaitingForResponse while a challenge is pending and
                // Authenticated otherwise.
                if (succeeded)
                {
                    this.goarx(this.lizdi.hvwbt == lgqkh.saqiq
                        ? Rebex.Net.Servers.Ftp.FtpState.WaitingForResponse
                        : Rebex.Net.Servers.Ftp.FtpState.Authenticated);
                }
                else
                {
                    this.lizdi.szkbm();
                    this.goarx(Rebex.Net.Servers.Ftp.FtpState.Running);
                }
            }
        }
    }
}
