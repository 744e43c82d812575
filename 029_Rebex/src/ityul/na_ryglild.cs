/*
 * Sends outgoing handshake traffic and reacts to errors. idvvh.lpnrz builds a step function that
 * writes each transition's outgoing entries to the lnltn channel as Handshake records. Before the
 * second message sent through a given cfbqi, it inserts a single ChangeCipherSpec record. It
 * reports an epoch change either with the last record or through qxeny. The cfbqi is mutated
 * across calls and gathers this call's tasks in tqupe. pnnkz.urxec builds an async step that, for
 * qualifying errors, logs, serializes and sends an alert, then runs the alert logic; it returns
 * its input unchanged.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace ityul
{
    internal static class idvvh
    {
        public static Func<thluv, cfbqi, glnyc<cfbqi, vsxja<thluv>>>
        lpnrz(lnltn dataFlowChannel)
        {
            if (dataFlowChannel == null)
            {
                throw new ArgumentNullException("dataFlowChannel");
            }
            return delegate (thluv transition, cfbqi previous)
            {
                // A null previous state starts a fresh cfbqi. Otherwise the same object is mutated
                // and returned.
                cfbqi initial = previous;
                if (previous == null)
                {
                    initial = new cfbqi();
                }
                cfbqi state = initial;
                // Tasks from earlier calls are dropped, so tqupe lists only what this call
                // started.
                state.tqupe.Clear();
                // epochChanged is true when itbwf does not lsqeg the epoch stored by the previous
                // call.
                bool epochChanged = idvvh.IsNewEpoch(transition.itbwf, state.ksumd);
                int count = transition.adxhv.omghg;
                for (int i = 0; i < count; i++)
                {
                    uzbip entry = transition.adxhv[i];
                    // Entries whose uhpfn has jyxbs set are skipped and not sent.
                    if (!entry.uhpfn.jyxbs)
                    {
                        // The entry's bhrec is read before oludc() is called on it.
                        ujybb<kfemm> epoch = entry.bhrec;
                        entry.oludc();
                        fwmjj message = entry.uhpfn;
                        bool isLast = idvvh.IsLastIndex(count, i);
                        // Only the last index carries the new epoch, and only when it changed;
                        // every other record passes cjjzn. Example: with three entries and a
                        // changed epoch, indices 0 and 1 get cjjzn and index 2 gets itbwf.
                        ujybb<kfemm> newEpoch = isLast && epochChanged ? transition.itbwf : ujybb<kfemm>.cjjzn;

                        idvvh.AddChangeCipherSpec(dataFlowChannel, state);
                        // The last argument is true only for the first message sent through this
                        // state, because mgvcu is set right after.
                        zqpvy<int> sent = dataFlowChannel.gbgzy(new hqqox(message.aexif, hhqeb.Handshake, entry, !state.mgvcu), epoch, newEpoch);
                        state.tqupe.Add(sent);
                        state.mgvcu = true;

                        if (isLast)
                        {
                            // Clearing the flag records that the epoch change went out with a
                            // record, so no separate qxeny task follows.
                            epochChanged = false;
                        }
                    }
                }

                // If the last entry was skipped, or there were no entries, the epoch change is
                // still pending and goes out alone through qxeny.
                if (epochChanged)
                {
                    yrpio epochTask = dataFlowChannel.qxeny(transition.itbwf);
                    state.tqupe.Add(epochTask);
                }

                // The next call compares against this stored itbwf.
                state.ksumd = transition.itbwf;
                return iwaky.bbxqu<vsxja<thluv>, cfbqi>(state, jnkxj.nvmio<thluv>(transition));
            };
        }

        private static void AddChangeCipherSpec(
            lnltn channel,
            idvvh.cfbqi state)
        {
            // dfylb holds only after something was sent and before any ChangeCipherSpec. Setting
            // vopdu below limits it to one per state.
            if (!state.dfylb())
            {
                return;
            }
            // The record is sent with no epochs, ahead of the message that triggered it.
            zqpvy<int> sent = channel.gbgzy(new hqqox((ArraySegment<byte>)uuzyr.wtmmz.nrgjt, hhqeb.ChangeCipherSpec), ujybb<kfemm>.cjjzn, ujybb<kfemm>.cjjzn);
            state.tqupe.Add(sent);

            state.vopdu = true;
        }

        private static bool IsNewEpoch(ujybb<kfemm> epoch, ujybb<kfemm> lastEpoch)
        {
            return !epoch.lsqeg(lastEpoch);
        }

        private static bool IsLastIndex(int count, int index)
        {
            return index == count - 1;
        }

        public class cfbqi
        {
            public cfbqi()
            {
                this.mgvcu = false;
                this.ksumd = ujybb<kfemm>.cjjzn;
                this.vopdu = false;
                this.tqupe = new List<yrpio>(InitialCapacity);
            }

            public ujybb<kfemm> ksumd { get; set; }

            public bool mgvcu { get; set; }

            public bool vopdu { get; set; }

            public bool dfylb()
            {
                return !this.vopdu && this.mgvcu;
            }

            public List<yrpio> tqupe { get; set; }

            private const int InitialCapacity = 8;
        }
    }
}

namespace ityul
{
    internal static class pnnkz
    {
        public static
            Func<vsxja<TRight>, wfxiq, bdqfm, zqpvy<glnyc<wfxiq, vsxja<TRight>>>>
            urxec<TRight>(lnltn mainChannel,
                 Func<gtdcb, bdqfm, yrpio> alertLogic,
                 vfddp alertSerializer,
                 jkapw log)
        {
            if (mainChannel == null)
            {
                throw new ArgumentNullException("mainChannel");
            }

            if (alertSerializer == null)
            {
                throw new ArgumentNullException("alertSerializer");
            }

            if ((object)log == null)
            {
                throw new ArgumentNullException("log");
            }

            // A null alertLogic becomes one returning prepw.petod. Either way, the logic is
            // wrapped by tcyrr.nnwfh before use.
            Func<gtdcb, bdqfm, yrpio> alertLogicEx = alertLogic ?? ((gtdcb error, bdqfm context) => prepw.petod);
            Func<gtdcb, bdqfm, yrpio> safeAlertLogic = tcyrr.nnwfh<gtdcb, bdqfm>(alertLogicEx);

            return async delegate (vsxja<TRight> p, wfxiq prev, bdqfm ctx)
            {
                Exception failure = null;
                try
                {
                    // Successful results, and errors failing vygen.dlook or gstsm(), pass through
                    // with no logging or alert.
                    if (p.ftiuf)
                    {
                        return iwaky.bbxqu<vsxja<TRight>, wfxiq>(wfxiq.kwxkp, p);
                    }

                    gtdcb signal = p.lijuq;
                    if (!vygen.dlook(signal) || !signal.gstsm())
                    {
                        return iwaky.bbxqu<vsxja<TRight>, wfxiq>(wfxiq.kwxkp, p);
                    }

                    pnnkz.LogError(log, signal);
                    // Errors for which vygen.dcjvk holds are logged, but no alert is sent for
                    // them.
                    if (vygen.dcjvk(signal))
                    {
                        return iwaky.bbxqu<vsxja<TRight>, wfxiq>(wfxiq.kwxkp, p);
                    }

                    tccmz alert = vygen.cyxhz(signal);
                    bool closeNotify = vygen.uisbh(signal);
                    // SendAlert is not awaited, and its failure is handled in its own
                    // continuation. The alert logic below is awaited.
                    pnnkz.SendAlert(pnnkz.SerializeAlert(alert, alertSerializer), alert, mainChannel, closeNotify, safeAlertLogic);

                    await tmirz.zamqo(safeAlertLogic(signal, ctx), false);
                }
                catch (Exception ex)
                {
                    // An exception from the steps above goes to xuizt.wrmsu and then to the alert
                    // logic after the catch block, instead of leaving the try.
                    xuizt.wrmsu(ex);
                    failure = ex;
                }

                if (failure != null)
                {
                    await tmirz.zamqo(safeAlertLogic((gtdcb)failure, ctx), false);
                }

                // Every path returns wfxiq.kwxkp paired with the unchanged input.
                return iwaky.bbxqu<vsxja<TRight>, wfxiq>(wfxiq.kwxkp, p);
            };
        }

        private static void LogError(jkapw log, gtdcb error)
        {
            // Nothing is logged when the Error level is off or vygen.uisbh holds. For one error,
            // both the cnoxz text and one of hpglx or hpmld may be logged.
            if (jtqnb.mxsvw(log, LogLevel.Error) && !vygen.uisbh(error))
            {
                if (!string.IsNullOrEmpty(error.cnoxz))
                {
                    jtqnb.wdegb(log, LogLevel.Error, "TLS", "An error occurred: {0}", error.cnoxz);
                }

                if (error.hpglx.xhgja)
                {
                    // hpglx is logged at Info when vygen.honya holds, otherwise at Error.
                    LogLevel logLevel = vygen.honya(error) ? LogLevel.Info : LogLevel.Error;
                    jtqnb.wdegb(log, logLevel, "TLS", "An error occurred: {0}", error.hpglx.hryvb());
                }
                else if (error.hpmld.xhgja)
                {
                    jtqnb.wdegb(log, LogLevel.Error, "TLS", "An error occurred: {0}.", error.hpmld.hryvb());
                }
            }
        }

        private static void SendAlert(
            pwext<byte> binaryAlertRecord,
            tccmz alert,
            lnltn channel,
            bool closeNotify,
            Func<gtdcb, bdqfm, yrpio> alertLogic)
        {
            // The send uses no epochs and passes the closeNotify flag. The continuation returns
            // early unless yvaod is set; otherwise it reports lfycx to xuizt.wrmsu and runs the
            // alert logic with amcza.ljqlr as context.
            tmirz.nvpsc<int, yrpio>(channel.erojg(new hqqox(binaryAlertRecord, hhqeb.Alert, alert), ujybb<kfemm>.cjjzn, ujybb<kfemm>.cjjzn, closeNotify),
                async sendTask =>
                {
                    if (!sendTask.yvaod)
                    {
                        return;
                    }

                    xuizt.wrmsu(sendTask.lfycx);
                    await tmirz.zamqo(alertLogic((gtdcb)(Exception)sendTask.lfycx, amcza.ljqlr), false);
                });
        }

        private static pwext<byte> SerializeAlert(tccmz alert, vfddp alertSerializer)
        {
            pwext<byte> result;
            using (icgws stream = vmfxb.wiauv.xhgst())
            {
                alertSerializer.gbdaf(alert, stream);
                // The bytes are taken inside the using block, before the stream is disposed.
                result = stream.fzibv();
            }
            return result;
        }
    }
}
