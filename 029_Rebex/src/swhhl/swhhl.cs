/*
 * Classifies TLS 1.3 errors, chains values through result objects, counts records toward a
 * key-update limit, and models record headers and payloads. Tls13ErrorHelper inspects a qmxym
 * error's exception (xpmgv) and alert (lvumt) to answer yes/no questions, pick the exception to
 * surface, or build a fatal alert. ResultExtensions chains psikz results so that once a result is
 * on its error branch, later delegates are skipped and the same qmxym error is carried forward.
 * RecordCounter keeps read and write counts and calls blylm on a key-update source once a count
 * reaches its limit; sharing a counter into a composite hands the composite the job of calling
 * jpsyq on disposal. The record structs are value types with field-wise equality, and
 * AdditionalDataBuilder writes a record header through a furqm writer.
 */
using System;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace swhhl
{
    /// <summary>
    /// Every method reads one qmxym error, and all but HasAlertKindA throw ArgumentNullException
    /// when it is null. Most pass lhwxa two lambdas: one that examines the exception or alert, and
    /// a fallback that supplies the result for the other case, which is false for the predicates.
    /// </summary>
    [nrxir]
    internal static class Tls13ErrorHelper
    {
        [nrxir]
        public static bool IsReceiveChannelClosed(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<Exception> exception = error.xpmgv;
            // The is test also matches subclasses, so a derived exception type also yields true.
            return exception.lhwxa<bool>(ex => ex is Tls13ReceiveChannelClosedException, () => false);
        }

        [nrxir]
        public static bool IsDowngradeRequired(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<Exception> exception = error.xpmgv;
            // Same shape as IsReceiveChannelClosed, testing for the
            // Tls13DowngradeRequiredException from the Compatibility namespace.
            return exception.lhwxa<bool>(ex => ex is Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException, () => false);
        }

        /// <summary>
        /// The checks run in order and the first match wins. An OperationCanceledException is
        /// returned unchanged when context.poxqt.apjbn is false. A Tls13DowngradeRequiredException
        /// is returned unchanged. An exception for which wcyeo.hsqhk is false is wrapped in a
        /// general Tls13Exception carrying zzydl and the lvumt alert. Anything left becomes a
        /// timeout Tls13Exception. A cancellation while apjbn is true therefore falls through to
        /// the later checks.
        /// </summary>
        [nrxir]
        public static Exception CreateException(qmxym error, jltag context)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // When the fallback lambda runs, the general exception has no inner exception, and its
            // message is zzydl or, when zzydl is null or empty, the text xiqzs.ipwuf produces from
            // the lvumt alert.
            return error.xpmgv.lhwxa<Exception>(
                ex =>
                {
                    // context is dereferenced only when ex is an OperationCanceledException,
                    // because && stops after a false type test; for other exceptions a null
                    // context is never touched.
                    if (ex is OperationCanceledException && !context.poxqt.apjbn)
                    {
                        return ex;
                    }
                    if (ex is Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException)
                    {
                        return ex;
                    }
                    if (!wcyeo.hsqhk(ex))
                    {
                        return Tls13Exception.CreateGeneralTls13Exception(error.zzydl, ex, error.lvumt);
                    }
                    // Reached only when wcyeo.hsqhk returns true for ex, which is the same test
                    // IsTimeout applies.
                    return Tls13Exception.CreateTimeoutTls13Exception(ex);
                },
                () => Tls13Exception.CreateGeneralTls13Exception(string.IsNullOrEmpty(error.zzydl) ? xiqzs.ipwuf(error.lvumt) : error.zzydl, null, error.lvumt));
        }

        [nrxir]
        public static bool IsUnrequestedCancellation(qmxym error, jltag context)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<Exception> exception = error.xpmgv;
            // Mirrors the first check in CreateException, so a true result here means
            // CreateException hands back the cancellation exception itself rather than wrapping
            // it.
            return exception.lhwxa<bool>(ex => ex is OperationCanceledException && !context.poxqt.apjbn, () => false);
        }

        [nrxir]
        public static bool IsObjectDisposed(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<Exception> exception = error.xpmgv;
            // Subclasses of ObjectDisposedException also match; the fallback gives false.
            return exception.lhwxa<bool>(ex => ex is ObjectDisposedException, () => false);
        }

        [nrxir]
        public static bool IsOperationCanceled(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Unlike its neighbours, this method tests uehgu directly and calls rlulc() only after
            // that test passes. When uehgu is false, the answer is false.
            if (error.xpmgv.uehgu)
            {
                return error.xpmgv.rlulc() is OperationCanceledException;
            }
            return false;
        }

        /// <summary>
        /// There is no null check here, so a null error throws NullReferenceException at the lvumt
        /// access instead of ArgumentNullException. The result is true only for an alert whose
        /// rwjat equals rbbeh.qjwgd.
        /// </summary>
        [nrxir]
        public static bool HasAlertKindA(qmxym error)
        {
            vmlce<hppwe> alert = error.lvumt;
            return alert.lhwxa<bool>(a => a.rwjat == rbbeh.qjwgd, () => false);
        }

        /// <summary>
        /// Returns the stored lvumt alert when lhwxa takes its first branch. Otherwise it builds a
        /// Fatal alert whose description is ggrzk.hpvep of the exception, or rbbeh.fajvn when the
        /// exception lambda is not taken either.
        /// </summary>
        [nrxir]
        public static hppwe GetAlert(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<hppwe> alert = error.lvumt;
            return alert.lhwxa<hppwe>(
                a => a,
                () =>
                {
                    rbbeh description;
                    vmlce<Exception> exception = error.xpmgv;
                    description = exception.lhwxa<rbbeh>(ex => ggrzk.hpvep(ex), () => rbbeh.fajvn);
                    return new hppwe(ruvho.Fatal, description);
                });
        }

        /// <summary>
        /// When dvbcj is set, the answer is false whatever the exception is. Otherwise every case
        /// counts as a failure except an OperationCanceledException, and the fallback with no
        /// exception also counts as a failure.
        /// </summary>
        [nrxir]
        public static bool IsFailure(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            if (!error.dvbcj)
            {
                vmlce<Exception> exception = error.xpmgv;
                return exception.lhwxa<bool>(ex => !(ex is OperationCanceledException), () => true);
            }
            return false;
        }

        /// <summary>
        /// Same as HasAlertKindA but compares against rbbeh.lvoau, and it does reject a null error
        /// first.
        /// </summary>
        [nrxir]
        public static bool HasAlertKindB(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            vmlce<hppwe> alert = error.lvumt;
            return alert.lhwxa<bool>(a => a.rwjat == rbbeh.lvoau, () => false);
        }

        [nrxir]
        public static bool IsTimeout(qmxym error)
        {
            if (error == null)
            {
                throw new ArgumentNullException("error");
            }
            // Uses the same wcyeo.hsqhk test CreateException uses to choose the timeout exception;
            // the answer is false when uehgu is false.
            if (error.xpmgv.uehgu)
            {
                return wcyeo.hsqhk(error.xpmgv.rlulc());
            }
            return false;
        }
    }
    /// <summary>
    /// Eleven public static fields that are not readonly, so any code can reassign them, and every
    /// reader in the application domain sees the change. Option6, Option7 and Option8 start false
    /// and the rest start true.
    /// </summary>
    internal static class Tls13Switches
    {
        public static bool Option1 = true;

        public static bool Option2 = true;

        public static bool Option3 = true;

        public static bool Option4 = true;

        public static bool Option5 = true;

        public static bool Option6 = false;

        public static bool Option7 = false;

        public static bool Option8 = false;

        public static bool Option9 = true;

        public static bool Option10 = true;

        public static bool Option11 = true;
    }
    [nrxir]
    internal static class ObjectFormatter
    {
        /// <summary>
        /// A null value becomes the literal text "&lt;Null&gt;"; anything else goes through its own
        /// ToString override.
        /// </summary>
        [nrxir]
        public static string ToDisplayString(object value)
        {
            if (value != null)
            {
                return value.ToString();
            }
            return "<Null>";
        }
    }
    /// <summary>
    /// Each combinator branches on uwajv. When it is false, the value tyzxh is passed on. When it
    /// is true, the bjtik error is copied into a new psikz of the target type without calling the
    /// delegate. The casts from a value or from a qmxym to psikz go through psikz's own
    /// conversions.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [nrxir]
    internal static class ResultExtensions
    {
        [nrxir]
        public static psikz<TResult> FromError<TResult>(qmxym error)
        {
            return (psikz<TResult>)error;
        }

        [nrxir]
        public static psikz<TResult> FromValue<TResult>(TResult value)
        {
            return (psikz<TResult>)value;
        }

        /// <summary>
        /// Example: a result holding 5 with selector x =&gt; x * 2 becomes a result holding 10. An
        /// error result yields a new result with the same bjtik, and the selector never runs.
        /// </summary>
        [nrxir]
        public static psikz<TRR> Map<TR, TRR>(psikz<TR> result, dkoex<TR, TRR> selector)
        {
            if (!result.uwajv)
            {
                return (psikz<TRR>)selector.Invoke(result.tyzxh);
            }
            return new psikz<TRR>(result.bjtik);
        }

        /// <summary>
        /// Unlike Map, the error is not copied as is: errorSelector receives bjtik, and its
        /// returned qmxym is cast into the new result, so a step can replace the error.
        /// </summary>
        [nrxir]
        public static psikz<TRR> MapBoth<TR, TRR>(psikz<TR> result, dkoex<qmxym, qmxym> errorSelector, dkoex<TR, TRR> selector)
        {
            if (!result.uwajv)
            {
                return (psikz<TRR>)selector.Invoke(result.tyzxh);
            }
            return (psikz<TRR>)errorSelector.Invoke(result.bjtik);
        }

        [nrxir]
        public static psikz<TRR> Select<TR, TRR>(psikz<TR> result, dkoex<TR, TRR> selector)
        {
            return ResultExtensions.Map<TR, TRR>(result, selector);
        }

        /// <summary>
        /// arg1 and arg2 are handed to the selector after the value, in that order; on the error
        /// branch they are ignored.
        /// </summary>
        [nrxir]
        public static psikz<TRR> Map2<TR, TA1, TA2, TRR>(psikz<TR> result, vsckm<TR, TA1, TA2, TRR> selector, TA1 arg1, TA2 arg2)
        {
            if (!result.uwajv)
            {
                return (psikz<TRR>)selector.Invoke(result.tyzxh, arg1, arg2);
            }
            return new psikz<TRR>(result.bjtik);
        }

        [nrxir]
        public static psikz<TRR> Map1<TR, TA1, TRR>(psikz<TR> result, jfpio<TR, TA1, TRR> selector, TA1 arg1)
        {
            if (!result.uwajv)
            {
                return (psikz<TRR>)selector.Invoke(result.tyzxh, arg1);
            }
            return new psikz<TRR>(result.bjtik);
        }

        /// <summary>
        /// The binder returns a psikz itself, and that result is returned without wrapping, so a
        /// binder can turn a success into an error. Example: 5 with binder x =&gt; x &gt; 3 ? error
        /// : value gives the binder's error.
        /// </summary>
        [nrxir]
        public static psikz<TRR> Bind<TR, TRR>(psikz<TR> result, dkoex<TR, psikz<TRR>> binder)
        {
            if (!result.uwajv)
            {
                return binder.Invoke(result.tyzxh);
            }
            return new psikz<TRR>(result.bjtik);
        }

        [nrxir]
        public static psikz<TRR> FlatMap<TR, TRR>(psikz<TR> result, dkoex<TR, psikz<TRR>> binder)
        {
            return ResultExtensions.Bind<TR, TRR>(result, binder);
        }

        /// <summary>
        /// Two stages. An error in result stops at once; otherwise the binder runs. An error from
        /// the binder stops with its bjtik; otherwise the projector receives both the original
        /// value and the intermediate value. Example: result 2, binder giving 3, projector (a, b)
        /// =&gt; a + b yields 5.
        /// </summary>
        [nrxir]
        public static psikz<TRRR> SelectMany<TR, TRR, TRRR>(psikz<TR> result, dkoex<TR, psikz<TRR>> binder, jfpio<TR, TRR, TRRR> projector)
        {
            if (result.uwajv)
            {
                return new psikz<TRRR>(result.bjtik);
            }
            psikz<TRR> intermediate = binder.Invoke(result.tyzxh);
            if (!intermediate.uwajv)
            {
                return (psikz<TRRR>)projector.Invoke(result.tyzxh, intermediate.tyzxh);
            }
            return new psikz<TRRR>(intermediate.bjtik);
        }

        /// <summary>
        /// Bind1 through Bind5 test uwajv first, the reverse of Bind's order, with the same
        /// outcome; the extra arguments go to the binder after the value, in order.
        /// </summary>
        [nrxir]
        public static psikz<TRR> Bind1<TR, TA1, TRR>(psikz<TR> result, jfpio<TR, TA1, psikz<TRR>> binder, TA1 arg1)
        {
            if (result.uwajv)
            {
                return new psikz<TRR>(result.bjtik);
            }
            return binder.Invoke(result.tyzxh, arg1);
        }

        [nrxir]
        public static psikz<TRR> Bind2<TR, TA1, TA2, TRR>(psikz<TR> result, vsckm<TR, TA1, TA2, psikz<TRR>> binder, TA1 arg1, TA2 arg2)
        {
            if (result.uwajv)
            {
                return new psikz<TRR>(result.bjtik);
            }
            return binder.Invoke(result.tyzxh, arg1, arg2);
        }

        [nrxir]
        public static psikz<TRR> Bind3<TR, TA1, TA2, TA3, TRR>(psikz<TR> result, bnull<TR, TA1, TA2, TA3, psikz<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3)
        {
            if (result.uwajv)
            {
                return new psikz<TRR>(result.bjtik);
            }
            return binder.Invoke(result.tyzxh, arg1, arg2, arg3);
        }

        [nrxir]
        public static psikz<TRR> Bind4<TR, TA1, TA2, TA3, TA4, TRR>(psikz<TR> result, tlvft<TR, TA1, TA2, TA3, TA4, psikz<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4)
        {
            if (result.uwajv)
            {
                return new psikz<TRR>(result.bjtik);
            }
            return binder.Invoke(result.tyzxh, arg1, arg2, arg3, arg4);
        }

        [nrxir]
        public static psikz<TRR> Bind5<TR, TA1, TA2, TA3, TA4, TA5, TRR>(psikz<TR> result, mdnph<TR, TA1, TA2, TA3, TA4, TA5, psikz<TRR>> binder, TA1 arg1, TA2 arg2, TA3 arg3, TA4 arg4, TA5 arg5)
        {
            if (result.uwajv)
            {
                return new psikz<TRR>(result.bjtik);
            }
            return binder.Invoke(result.tyzxh, arg1, arg2, arg3, arg4, arg5);
        }
    }
    internal class Tls13ExceptionChecks
    {
        /// <summary>
        /// Always throws. The message is built by uaoox.srcms from type.FullName, so a null type
        /// throws NullReferenceException instead of ObjectDisposedException.
        /// </summary>
        public static void ThrowDisposed(Type type)
        {
            throw new ObjectDisposedException(null, uaoox.srcms("TLS 1.3: Cannot access a disposed instance ({0}).", (object)type.FullName));
        }

        /// <summary>
        /// The type argument is used only for its FullName in the message; the method always
        /// throws.
        /// </summary>
        public static void ThrowInvalid<TObject>()
        {
            throw new InvalidOperationException(uaoox.srcms("TLS 1.3: Object is not valid ({0}).", (object)typeof(TObject).FullName));
        }

        public static void InspectException(Exception exception)
        {
            InspectException(null, exception);
        }

        public static void InspectException(string message, Exception exception)
        {
            Exception current = exception;
            if (current is ygwpe)
            {
                current = current.InnerException;
            }
            if (current == null || current is Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException || (current is jyqcu && current.InnerException == null))
            {
                return;
            }
            if (current is Tls13HandshakeException || current is Tls13Exception)
            {
                current = current.InnerException;
                if (current != null && !(current is Rebex.Net.Tls13.Compatibility.Tls13DowngradeRequiredException) && current is jyqcu)
                {
                    Exception innerException = current.InnerException;
                }
            }
        }
    }
    [nrxir]
    internal static class Tls13Utils
    {
        /// <summary>
        /// Adds a fixed 5 bytes per item, plus the caprc of the item's slksm data, plus its evsin.
        /// Example: items with caprc 100 and evsin 0, and with caprc 20 and evsin 6, give
        /// (3+100+2+0) + (3+20+2+6) = 105 + 31 = 136. An empty sequence gives 0.
        /// </summary>
        [nrxir]
        public static int GetTotalLength(urpyx<rthcj> items)
        {
            int length = 0;
            // The using block disposes the paazz enumerator even when slksm or evsin throws.
            using (urpyx<rthcj>.kcbhf enumerator = items.paazz())
            {
                while (enumerator.MoveNext())
                {
                    rthcj item = enumerator.Current;
                    urpyx<byte> data = item.slksm();
                    length += 3 + data.caprc + 2 + item.evsin();
                }
            }
            return length;
        }

        /// <summary>
        /// The result is true only when every bit set in options is also set in parameters.Options,
        /// so zero options always gives true. Example: with Options = A|B, asking for A|B gives
        /// true, and asking for A|C gives false because C is missing.
        /// </summary>
        [nrxir]
        public static bool HasOptions(TlsParameters parameters, TlsOptions options)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            return (parameters.Options & options) == options;
        }
    }
    /// <summary>
    /// Counts records read and written. When a count reaches MaxRecordLimitBeforeKeyUpdate, it
    /// calls blylm on KeyUpdateSource with xaquo for reads or iauqe for writes, and
    /// KeyUpdateRequired exposes that source's vbeyf. On disposal it calls jpsyq on the source,
    /// unless the source is already completed or the counter has been shared into a composite.
    /// </summary>
    internal class RecordCounter : evpcr, ffwoz, fzzgw, cjrzc, IDisposable
    {
        /// <summary>
        /// One shared NullRecordCounter instance, created once by the static initializer.
        /// </summary>
        public static RecordCounter Null
        {
            get
            {
                return RecordCounter.nullCounter;
            }
        }

        /// <summary>
        /// The limit defaults to ulong.MaxValue, so blylm is reached only when a count itself
        /// reaches ulong.MaxValue.
        /// </summary>
        public RecordCounter() : this(0uL, 0uL, ulong.MaxValue)
        {
        }

        public RecordCounter(ulong maxRecordLimitBeforeKeyUpdate) : this(0uL, 0uL, maxRecordLimitBeforeKeyUpdate)
        {
        }

        /// <summary>
        /// Counts are set only here and by the increment methods. The public constructors start
        /// both counts at zero, and With supplies other starting values. Each instance gets its own
        /// new KeyUpdateSource and starts out not transferred.
        /// </summary>
        private RecordCounter(ulong readRecordsCount, ulong writeRecordsCount, ulong maxRecordLimitBeforeKeyUpdate)
        {
            this.readRecordsCount = readRecordsCount;
            this.writeRecordsCount = writeRecordsCount;
            this.MaxRecordLimitBeforeKeyUpdate = maxRecordLimitBeforeKeyUpdate;
            this.KeyUpdateSource = new kdkur<pnfqw>();
            this.IsTransferred = false;
        }

        public virtual ulong ReadRecordsCount
        {
            get
            {
                return this.readRecordsCount;
            }
        }

        public virtual ulong WriteRecordsCount
        {
            get
            {
                return this.writeRecordsCount;
            }
        }

        protected kdkur<pnfqw> KeyUpdateSource
        {
            get
            {
                return this.keyUpdateSource;
            }
            private set
            {
                this.keyUpdateSource = value;
            }
        }

        /// <summary>
        /// Set by ShareAsReadCounter and ShareAsWriteCounter and cleared by ResetTransferred; while
        /// it is set, Dispose leaves KeyUpdateSource untouched.
        /// </summary>
        protected bool IsTransferred
        {
            get
            {
                return this.isTransferred;
            }
            private set
            {
                this.isTransferred = value;
            }
        }

        /// <summary>
        /// A composite calls this on its inner counters just before disposing them, so their
        /// Dispose no longer skips jpsyq.
        /// </summary>
        public void ResetTransferred()
        {
            this.IsTransferred = false;
        }

        /// <summary>
        /// Throws at ulong.MaxValue before adding, so the count never wraps to zero. Once the limit
        /// is reached, blylm is called on every later increment as well: with a limit of 3, both
        /// the third and the fourth increments call it.
        /// </summary>
        public virtual ulong IncrementReadRecords()
        {
            if (this.readRecordsCount == 18446744073709551615uL)
            {
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            }
            this.readRecordsCount += 1uL;
            if (this.readRecordsCount >= this.MaxRecordLimitBeforeKeyUpdate)
            {
                this.KeyUpdateSource.blylm(pnfqw.xaquo);
            }
            return this.readRecordsCount;
        }

        /// <summary>
        /// Works like IncrementReadRecords but uses pnfqw.iauqe; both directions share one limit
        /// and one KeyUpdateSource.
        /// </summary>
        public virtual ulong IncrementWriteRecords()
        {
            if (this.writeRecordsCount == 18446744073709551615uL)
            {
                throw new Tls13Exception("TLS 1.3 Record counter overflow.");
            }
            this.writeRecordsCount += 1uL;
            if (this.writeRecordsCount >= this.MaxRecordLimitBeforeKeyUpdate)
            {
                this.KeyUpdateSource.blylm(pnfqw.iauqe);
            }
            return this.writeRecordsCount;
        }

        public virtual ulong MaxRecordLimitBeforeKeyUpdate
        {
            get
            {
                return this.maxRecordLimitBeforeKeyUpdate;
            }
            private set
            {
                this.maxRecordLimitBeforeKeyUpdate = value;
            }
        }

        /// <summary>
        /// CompositeRecordCounter overrides this to expose its own composite source instead.
        /// </summary>
        public virtual zeodo<pnfqw> KeyUpdateRequired
        {
            get
            {
                return this.KeyUpdateSource.vbeyf;
            }
        }

        public override string ToString()
        {
            return uaoox.xvgle("ReadRecordsCount: {0}, WriteRecordsCount: {1}, MaxRecordLimitBeforeKeyUpdate: {2}", this.ReadRecordsCount, this.WriteRecordsCount, this.MaxRecordLimitBeforeKeyUpdate);
        }

        /// <summary>
        /// Each null argument keeps this counter's current value. Example: a counter at 7 reads, 2
        /// writes and limit 100, given With(writeRecordsCount: 0), yields 7, 0, 100. The copy gets
        /// a fresh KeyUpdateSource and is not transferred. The counts are read from the private
        /// fields, not the virtual properties, so on a composite they come from its own base
        /// fields, which its increments never change.
        /// </summary>
        public RecordCounter With(ulong? readRecordsCount = null, ulong? writeRecordsCount = null, ulong? maxRecordLimitBeforeKeyUpdate = null)
        {
            ulong? num = readRecordsCount;
            ulong value = (num != null) ? num.GetValueOrDefault() : this.readRecordsCount;
            num = writeRecordsCount;
            ulong value2 = (num != null) ? num.GetValueOrDefault() : this.writeRecordsCount;
            num = maxRecordLimitBeforeKeyUpdate;
            return new RecordCounter(value, value2, (num != null) ? num.GetValueOrDefault() : this.MaxRecordLimitBeforeKeyUpdate);
        }

        /// <summary>
        /// Marks this counter as transferred so its own Dispose skips jpsyq. Returns a composite
        /// that counts reads here and writes on a new counter with the same limit.
        /// </summary>
        public virtual RecordCounter ShareAsReadCounter()
        {
            this.IsTransferred = true;
            return new RecordCounter.CompositeRecordCounter(this, null);
        }

        /// <summary>
        /// Mirror of ShareAsReadCounter: this counter takes the writes, and a new counter with the
        /// same limit takes the reads.
        /// </summary>
        public virtual RecordCounter ShareAsWriteCounter()
        {
            this.IsTransferred = true;
            return new RecordCounter.CompositeRecordCounter(null, this);
        }

        /// <summary>
        /// Copies the counts and the limit through With; the clone's source is fresh and does not
        /// reflect earlier blylm calls.
        /// </summary>
        public virtual RecordCounter Clone()
        {
            return this.With(default(ulong?), default(ulong?), default(ulong?));
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// jpsyq is called only when the counter was not shared and its source's vbeyf is not
        /// already completed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.IsTransferred && !((smsua)this.KeyUpdateSource.vbeyf).IsCompleted)
            {
                this.KeyUpdateSource.jpsyq();
            }
        }

        private static readonly RecordCounter nullCounter = new RecordCounter.NullRecordCounter();

        private ulong readRecordsCount;

        private ulong writeRecordsCount;

        private kdkur<pnfqw> keyUpdateSource;

        private bool isTransferred;

        private ulong maxRecordLimitBeforeKeyUpdate;

        /// <summary>
        /// Reads go to readCounter and writes go to writeCounter, each with its own limit and
        /// source. The composite keeps a third source, and its own base counts and base source are
        /// never incremented.
        /// </summary>
        private class CompositeRecordCounter : RecordCounter
        {
            private readonly RecordCounter readCounter;

            private readonly RecordCounter writeCounter;

            private readonly kdkur<pnfqw> compositeKeyUpdateSource;

            /// <summary>
            /// At least one argument must be non-null. The missing side becomes a new counter with
            /// the other side's limit; with both null, reading MaxRecordLimitBeforeKeyUpdate throws
            /// NullReferenceException.
            /// </summary>
            public CompositeRecordCounter(RecordCounter readCounter = null, RecordCounter writeCounter = null)
            {
                this.readCounter = (readCounter ?? new RecordCounter(writeCounter.MaxRecordLimitBeforeKeyUpdate));
                this.writeCounter = (writeCounter ?? new RecordCounter(readCounter.MaxRecordLimitBeforeKeyUpdate));
                this.compositeKeyUpdateSource = new kdkur<pnfqw>();
            }

            public override ulong ReadRecordsCount
            {
                get
                {
                    return this.readCounter.ReadRecordsCount;
                }
            }

            public override ulong WriteRecordsCount
            {
                get
                {
                    return this.writeCounter.WriteRecordsCount;
                }
            }

            public override ulong IncrementReadRecords()
            {
                // The snapshot is taken before incrementing, so the composite calls blylm only on
                // the increment where the inner KeyUpdateRequired changes from not completed to
                // completed. Later increments that find it already completed do not signal the
                // composite again, even though the inner counter keeps calling blylm.
                bool flag = ((smsua)this.readCounter.KeyUpdateRequired).IsCompleted;
                ulong result = this.readCounter.IncrementReadRecords();
                if (((smsua)this.readCounter.KeyUpdateRequired).IsCompleted && !flag)
                {
                    this.compositeKeyUpdateSource.blylm(pnfqw.xaquo);
                }
                return result;
            }

            public override ulong IncrementWriteRecords()
            {
                bool flag = ((smsua)this.writeCounter.KeyUpdateRequired).IsCompleted;
                ulong result = this.writeCounter.IncrementWriteRecords();
                if (((smsua)this.writeCounter.KeyUpdateRequired).IsCompleted && !flag)
                {
                    // Write-side exhaustion is reported with the write-direction value.
                    this.compositeKeyUpdateSource.blylm(pnfqw.iauqe);
                }
                return result;
            }

            /// <summary>
            /// Reports only readCounter's limit; writeCounter can hold a different limit when both
            /// counters were passed in.
            /// </summary>
            public override ulong MaxRecordLimitBeforeKeyUpdate
            {
                get
                {
                    return this.readCounter.MaxRecordLimitBeforeKeyUpdate;
                }
            }

            /// <summary>
            /// Clones both inner counters, so each gets a fresh source and is not transferred, and
            /// the new composite gets a new composite source.
            /// </summary>
            public override RecordCounter Clone()
            {
                return new RecordCounter.CompositeRecordCounter(this.readCounter.Clone(), this.writeCounter.Clone());
            }

            public override zeodo<pnfqw> KeyUpdateRequired
            {
                get
                {
                    return this.compositeKeyUpdateSource.vbeyf;
                }
            }

            /// <summary>
            /// Does nothing if this composite was itself shared. Otherwise it disposes its own base
            /// source, calls jpsyq on the composite source if that is not completed, then disposes
            /// both inner counters. The ResetTransferred calls are needed because ShareAs marked
            /// the shared counter as transferred, which would make its Dispose skip jpsyq.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!this.IsTransferred)
                {
                    base.Dispose(disposing);
                    if (!((smsua)this.compositeKeyUpdateSource.vbeyf).IsCompleted)
                    {
                        this.compositeKeyUpdateSource.jpsyq();
                    }
                    this.writeCounter.ResetTransferred();
                    this.writeCounter.Dispose();
                    this.readCounter.ResetTransferred();
                    this.readCounter.Dispose();
                }
            }
        }

        /// <summary>
        /// Reports zero for both counts and for the limit, ignores increments, returns itself when
        /// shared or cloned without setting IsTransferred, and does nothing on Dispose.
        /// KeyUpdateRequired builds a new umksq.nthze value with pnfqw.nvuxi on every read.
        /// </summary>
        private class NullRecordCounter : RecordCounter
        {
            public override ulong ReadRecordsCount
            {
                get
                {
                    return 0uL;
                }
            }

            public override ulong WriteRecordsCount
            {
                get
                {
                    return 0uL;
                }
            }

            public override ulong IncrementReadRecords()
            {
                return 0uL;
            }

            public override ulong IncrementWriteRecords()
            {
                return 0uL;
            }

            public override ulong MaxRecordLimitBeforeKeyUpdate
            {
                get
                {
                    return 0uL;
                }
            }

            public override zeodo<pnfqw> KeyUpdateRequired
            {
                get
                {
                    return umksq.nthze<pnfqw>(pnfqw.nvuxi);
                }
            }

            public override string ToString()
            {
                return "NullRecordCounter";
            }

            public override RecordCounter ShareAsReadCounter()
            {
                return this;
            }

            public override RecordCounter ShareAsWriteCounter()
            {
                return this;
            }

            /// <summary>
            /// The null counter is its own clone, as it is its own read and write counter.
            /// </summary>
            public override RecordCounter Clone()
            {
                return this;
            }

            protected override void Dispose(bool disposing)
            {
            }
        }
    }
    /// <summary>
    /// Immutable header of content type, version and length, compared field by field.
    /// </summary>
    internal struct TlsRecordHeader : IEquatable<TlsRecordHeader>
    {
        [tzqds]
        private fttpd contentType;

        [tzqds]
        private gbice version;

        [tzqds]
        private ushort length;

        public TlsRecordHeader(fttpd contentType, gbice version, ushort length)
        {
            this.contentType = contentType;
            this.version = version;
            this.length = length;
        }

        public fttpd ContentType
        {
            get
            {
                return this.contentType;
            }
        }

        public gbice Version
        {
            get
            {
                return this.version;
            }
        }

        public ushort Length
        {
            get
            {
                return this.length;
            }
        }

        /// <summary>
        /// 16640 is 16384 + 256, the largest length TLS 1.3 allows for a protected record; 16640
        /// itself passes, and 16641 fails.
        /// </summary>
        public static bool IsValidLength(ushort length)
        {
            return length <= 16640;
        }

        public bool Equals(TlsRecordHeader other)
        {
            return this.ContentType == other.ContentType && this.Version == other.Version && this.Length == other.Length;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return obj is TlsRecordHeader && this.Equals((TlsRecordHeader)obj);
        }

        /// <summary>
        /// Example with ContentType as 1, Version as 2 and Length 3: (1*397 ^ 2) = 399, 399*397 =
        /// 158403, and 158403 ^ 3 = 158400.
        /// </summary>
        public override int GetHashCode()
        {
            return (((int)this.ContentType * 397 ^ (int)this.Version) * 397) ^ this.Length.GetHashCode();
        }
    }
    /// <summary>
    /// The content type and version are fixed and independent of the bytes, so equality and hashing
    /// depend only on Data.
    /// </summary>
    internal struct EncryptedRecord : IEquatable<EncryptedRecord>
    {
        [tzqds]
        private urpyx<byte> data;

        public EncryptedRecord(urpyx<byte> encryptedRecord)
        {
            // Assigning default first gives every field a value before any other statement runs,
            // as C# requires all struct fields to be assigned before the constructor returns.
            this = default(EncryptedRecord);
            // Compares against a urpyx built from a null byte array and throws
            // ArgumentNullException when they are equal.
            if (encryptedRecord == (urpyx<byte>)(byte[])null)
            {
                throw new ArgumentNullException("encryptedRecord");
            }
            this.data = encryptedRecord;
        }

        public fttpd ContentType
        {
            get
            {
                return fttpd.wfclx;
            }
        }

        public gbice Version
        {
            get
            {
                return gbice.mmguz;
            }
        }

        /// <summary>
        /// The cast keeps only the low 16 bits of caprc, so 65536 gives 0 and 70000 gives 4464.
        /// </summary>
        public ushort Length
        {
            get
            {
                return (ushort)this.Data.caprc;
            }
        }

        public urpyx<byte> Data
        {
            get
            {
                return this.data;
            }
        }

        public bool Equals(EncryptedRecord other)
        {
            return this.Data.Equals(other.Data);
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj is EncryptedRecord && this.Equals((EncryptedRecord)obj);
        }

        public override int GetHashCode()
        {
            return this.Data.GetHashCode();
        }
    }
    /// <summary>
    /// Equals compares content, content type and padding length but not the inner record's Version,
    /// so padded records that differ only in version compare equal.
    /// </summary>
    internal struct PaddedRecord : IEquatable<PaddedRecord>
    {
        [tzqds]
        private int paddingLength;

        [tzqds]
        private PlainRecord record;

        public PaddedRecord(PlainRecord record, int paddingLength)
        {
            this = default(PaddedRecord);
            this.record = record;
            this.paddingLength = paddingLength;
        }

        public urpyx<byte> Content
        {
            get
            {
                return this.record.Data;
            }
        }

        public fttpd ContentType
        {
            get
            {
                return this.record.ContentType;
            }
        }

        public int PaddingLength
        {
            get
            {
                return this.paddingLength;
            }
        }

        /// <summary>
        /// Example: 100 content bytes with 20 bytes of padding give 120.
        /// </summary>
        public int TotalLength
        {
            get
            {
                return this.Content.caprc + this.PaddingLength;
            }
        }

        public PlainRecord Record
        {
            get
            {
                return this.record;
            }
        }

        public bool Equals(PaddedRecord other)
        {
            return this.Content.Equals(other.Content) && this.ContentType == other.ContentType && this.PaddingLength.Equals(other.PaddingLength);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return obj is PaddedRecord && this.Equals((PaddedRecord)obj);
        }

        public override int GetHashCode()
        {
            return ((this.Content.GetHashCode() * 397 ^ (int)this.ContentType) * 397) ^ this.PaddingLength.GetHashCode();
        }
    }
    internal struct PlainRecord : IEquatable<PlainRecord>
    {
        [tzqds]
        private fttpd contentType;

        [tzqds]
        private gbice version;

        [tzqds]
        private urpyx<byte> data;

        public PlainRecord(fttpd contentType, urpyx<byte> data, gbice version)
        {
            this = default(PlainRecord);
            // contentType goes through sjrbc.msdgu before any field is assigned.
            sjrbc.msdgu(contentType);
            this.contentType = contentType;
            this.data = data;
            this.version = version;
        }

        public fttpd ContentType
        {
            get
            {
                return this.contentType;
            }
        }

        public gbice Version
        {
            get
            {
                return this.version;
            }
        }

        /// <summary>
        /// The cast keeps only the low 16 bits of caprc, so data of 65536 bytes reports a Length of
        /// 0.
        /// </summary>
        public ushort Length
        {
            get
            {
                return (ushort)this.Data.caprc;
            }
        }

        public urpyx<byte> Data
        {
            get
            {
                return this.data;
            }
        }

        public bool Equals(PlainRecord other)
        {
            return this.ContentType == other.ContentType && this.Version == other.Version && this.Data.Equals(other.Data);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            return obj is PlainRecord && this.Equals((PlainRecord)obj);
        }

        public override int GetHashCode()
        {
            return (((int)this.ContentType * 397 ^ (int)this.Version) * 397) ^ this.Data.GetHashCode();
        }
    }
    internal static class AdditionalDataBuilder
    {
        /// <summary>
        /// Sets jmvuy to 0 before writing anything. Then writes the content type as a byte, 771
        /// (0x0303) as a ushort, and the length as a ushort, and wraps writer.yevxo() in a gqrwv.
        /// The length cast keeps only the low 16 bits, so 70000 is written as 4464.
        /// </summary>
        public static gqrwv CreateAdditionalData(int length, fttpd contentType, furqm writer)
        {
            writer.jmvuy = 0;
            writer.hrdxl((byte)contentType);
            writer.mzllf((ushort)771);
            writer.mzllf((ushort)length);
            return new gqrwv(writer.yevxo());
        }
    }
}
