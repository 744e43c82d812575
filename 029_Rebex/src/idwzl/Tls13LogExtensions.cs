/*
 * Supplies shared pieces for a TLS 1.3 implementation. These are message and size constants, an
 * error descriptor (ohuvg) that pairs an optional alert with an optional exception, text, state
 * and a one-way propagated flag, and a struct (pkmnu) that holds either a value or such an error.
 * Factory methods on ohuvg build fatal errors for specific alert descriptions. Implicit
 * conversions turn a bare alert, exception, error or value into the matching object without
 * explicit construction. The rest is a mutable holder of session-related fields, a helper that
 * hands every byte array behind a possibly segmented buffer to one routine, a cached UTC clock
 * delegate, a single shared pool of buffer items picked once at type initialization, and a mapping
 * from an exception to its alert description.
 */
namespace  idwzl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;

    using Rebex.Net;
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Constant messages and limits shared across the TLS 1.3 code; the strings containing {0} are
    /// format patterns that expect exactly one argument.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Error", Justification = "Big design.")]
    internal static class mmdaw
    {
        public const string qpwar = "<Null>";

        public const string zpbpy = "TLS 1.3";

        internal const string qdfrm = "TLS 1.3: Cannot access a disposed instance ({0}).";
        public const string lfgbw = "TLS 1.3 - Unexpected error.";

        public const string pzjwk = "TLS 1.3 Record counter overflow.";

        public const byte znrpz = 4;

        public const string ndzxu = "Receive channel closed (read 0 bytes).";
        public const string chlpt = "Invalid shared secret derived from X25519 key exchange.";

        public const string qidaq = "TLS 1.3: Object is not valid ({0}).";


        /// <summary>
        /// gdmxe works out to 16384 (1024 * 16), stkbz to 16640 (16384 + 256) and kbwol to 16385
        /// (16384 + 1), so the three are fixed offsets from the same base.
        /// </summary>
        public const int gdmxe = 1024 * 16;

        public const int stkbz = 1024 * 16 + 256;

        public const int kbwol = 1024 * 16 + 1;

        public const int nsynb =  5;

        public const byte jkukq = 0x00;
        public const string toqse = "The value is not defined (0x{0:X}).";
        public const string yeatz = "Unexpected alert size.";

        public const string zdlse = "Invalid raw (byte[]) data for extension.";

        public const int ahxrj = -1;

        public const int fphlj = 5;

        public const int hwogl = 100;

        public const int whujs = 50;

        public const int gxmtg = -1;

        public const int wsngu = -2;

        public const int hvjex = -3;

        public const int yfbgy = 0;
        public const int pwwic = 1;

        public const int guczb = -255;
        public const int jjpoc = -1;

        /// <summary>
        /// These arrays are single shared instances handed to every caller, so their contents must
        /// not be modified by anyone who receives them.
        /// </summary>
        public static readonly byte[] ummxf = new byte[0];
        public static readonly byte[] virwg = new byte[32];
        public static readonly ulong amrvd = 24 * 1000 * 1000;
    }

    /// <summary>
    /// Describes one protocol error as an optional alert, an optional exception, error text that is
    /// never null and optional state. Everything is fixed after construction except the propagated
    /// flag, which can only be turned on.
    /// </summary>
    internal class ohuvg : IEquatable<ohuvg>
    {
        private readonly qnulh propagated;
        private kfstl<hmyfa> alert;
        private kfstl<Exception> exception;
        private string errorText;
        private object state;

        public ohuvg(hmyfa alert) : this(alert, kfstl<Exception>.oacfq)
        {
        }
        public ohuvg(hmyfa alert, string errorText) : this(alert, kfstl<Exception>.oacfq, errorText)
        {
        }

        public ohuvg(hmyfa alert, kfstl<Exception> exception, string errorText) : this((kfstl<hmyfa>)alert, exception, errorText, false)
        {
        }
        public ohuvg(hmyfa alert, kfstl<Exception> exception) : this((kfstl<hmyfa>)alert, exception, false)
        {
        }
        
        public ohuvg(kfstl<hmyfa> maybeAlert, kfstl<Exception> exception, string errorText, bool isErrorPropagated) : this(maybeAlert, exception, errorText, isErrorPropagated, (object)null) { }

        /// <summary>
        /// Initializes a new instance of class <see cref="ohuvg"/>.
        /// </summary>
        /// <param name="isErrorPropagated"> Indicates whether the error has already been propagated. </param>
        public ohuvg(kfstl<hmyfa> maybeAlert, kfstl<Exception> exception, string errorText, bool isErrorPropagated, object state)
        {
            // Each instance gets its own flag object; because the field is readonly, marking it
            // later through elcbj changes what every holder of this instance sees.
            propagated = new qnulh();
            
            // The flag starts set when the caller says so or when an alert is present and its
            // whwjk() returns true; an absent alert falls back to false through the second lambda
            // of vgzup.
            if (isErrorPropagated || maybeAlert.vgzup<bool>(q => q.whwjk(), () => false))
            {
                propagated.gdbqo();
            }

            this.bvcgc = maybeAlert;
            this.jvkjj = exception;
            // Null text is normalized to an empty string, so csoyp never returns null and ToString
            // and Equals need no null checks on it.
            this.csoyp = errorText ?? string.Empty;

            this.cvprj = state;
        }
        public ohuvg(kfstl<hmyfa> maybeAlert, kfstl<Exception> exception, bool isErrorPropagated) : this(maybeAlert, exception, string.Empty, isErrorPropagated) { }

        public bool hjptd 
        {
            get { return propagated.rafix; }
        }

        public kfstl<hmyfa> bvcgc
        {
            get { return alert; }
            private set { alert = value; }
        }

        /// <summary>
        /// Exception cause of error.
        /// </summary>
        public kfstl<Exception> jvkjj
        {
            get { return exception; }
            private set { exception = value; }
        }

        public string csoyp
        {
            get { return errorText; }
            private set { errorText = value; }
        }

        public object cvprj
        {
            get { return state; }
            private set { state = value; }
        }

        public bool Equals(ohuvg other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality covers the flag, alert, exception, text and state. GetHashCode mixes only
            // the first four, which still keeps equal instances hashing alike.
            return this.hjptd == other.hjptd && Equals(this.bvcgc, other.bvcgc) && Equals(this.jvkjj, other.jvkjj) && Equals(this.csoyp, other.csoyp) && Equals(this.cvprj, other.cvprj);
        }

        /// <summary>
        /// Sets the shared propagated flag and returns gdbqo's result; afterwards hjptd reads true
        /// on this instance.
        /// </summary>
        public bool elcbj()
        {
            return propagated.gdbqo();
        }

        public ohuvg muaom(object value)
        {
            // Without existing state the new value becomes the state; otherwise old and new are
            // wrapped in a two-element object array. Calling it with a, then b, then c gives a,
            // then [a, b], then [[a, b], c].
            object e = this.cvprj == null ? value : new[] { this.cvprj, value };

            // Returns a fresh instance and leaves this one untouched; the current propagated flag
            // is copied, so a propagated error stays propagated.
            return new ohuvg(this.bvcgc, this.jvkjj, this.csoyp, this.hjptd, e);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance even with identical fields.
            return obj.GetType() == this.GetType() && Equals((ohuvg)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 397 and XORs the next field's hash inside unchecked, so
                // overflow wraps instead of throwing.
                int result = this.hjptd.GetHashCode();
                result = (result * 397) ^ (bvcgc != (hmyfa)null ? bvcgc.GetHashCode() : 0);
                result = (result * 397) ^ (jvkjj != (Exception)null ? jvkjj.GetHashCode() : 0);
                result = (result * 397) ^ (csoyp != null ? csoyp.GetHashCode() : 0);
                return result;
            }
        }

        public override string ToString()
        {
            // An absent exception is printed as "<None>" rather than leaving the slot empty.
            return buqhy.iywkt("Alert: {0}, Exception: {1}, IsErrorPropagated: {2} Message:{3}",
                new object[] { this.bvcgc, this.jvkjj.vgzup<string>(ex => ex.Message, () => "<None>"), this.hjptd, this.csoyp });
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This is preferred here.")]
        public static implicit operator ohuvg(hmyfa alert)
        {
            return new ohuvg(alert);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This is preferred here.")]
        public static implicit operator ohuvg(Exception exception)
        {
            // Any exception converted implicitly becomes a fatal InternalError alert with that
            // exception attached, the same shape as diooh builds.
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.InternalError), exception);
        }

        /// <summary>
        /// 80 - InternalError
        /// </summary>
        public static ohuvg diooh(kfstl<Exception> exception)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.InternalError), exception);
        }

        /// <summary>
        /// 47 - IllegalParameter
        /// </summary>
        public static ohuvg dpyge()
        {
            return sejeg(string.Empty);
        }

        /// <summary>
        /// Each parameterless factory here forwards an empty string to its text-taking counterpart,
        /// producing a fatal alert with no exception and empty text.
        /// </summary>
        public static ohuvg sthqb()
        {
            return qcdka(string.Empty);
        }

        public static ohuvg txpvv()
        {
            return gfgbe(string.Empty);
        }

        public static ohuvg mtelk()
        {
            return vwfmw(string.Empty);
        }

        public static ohuvg vwfmw(string errorText)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.DecryptError), kfstl<Exception>.oacfq, errorText);
        }

        public static ohuvg gwjdd()
        {
            return qrluy(string.Empty);
        }

        public static ohuvg qrluy(string errorText)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.DecodeError), kfstl<Exception>.oacfq, errorText);
        }

        public static ohuvg xrhse()
        {
            return jszku(string.Empty);
        }

        public static ohuvg jszku(string errorText)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.BadCertificate), kfstl<Exception>.oacfq, errorText);
        }

        /// <summary>
        /// 20 - BadRecordMac
        /// </summary>
        public static ohuvg yjgbr(kfstl<Exception> exception)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.BadRecordMac), exception);
        }

        /// <summary>
        /// Same BadRecordMac error as yjgbr but with no exception attached.
        /// </summary>
        public static ohuvg xhlba()
        {
            return ohuvg.yjgbr(kfstl<Exception>.oacfq);
        }

        /// <summary>
        /// Builds a fatal alert for any given description when no dedicated factory exists; the
        /// text stays empty.
        /// </summary>
        public static ohuvg lqtly(fjxam description)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, description), kfstl<Exception>.oacfq);
        }

        public static ohuvg fxzuf(string errorText, fjxam description)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, description), kfstl<Exception>.oacfq, errorText);
        }

        /// <summary>
        /// Most general factory: caller supplies text, description and exception together.
        /// </summary>
        public static ohuvg hjups(string errorText, fjxam description, kfstl<Exception> exception)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, description), exception, errorText);
        }

        public static ohuvg sejeg(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.IllegalParameter);
            return new ohuvg(e, errorText);
        }

        internal static ohuvg qcdka(string errorText)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.UnexpectedMessage), kfstl<Exception>.oacfq, errorText);
        }

        public static ohuvg gfgbe(string errorText)
        {
            return new ohuvg(new hmyfa(whvgh.Fatal, fjxam.UnsupportedExtension), kfstl<Exception>.oacfq, errorText);
        }

        /// <summary>
        /// 22 - RecordOverflow
        /// </summary>
        public static ohuvg ndhdv()
        {
            return ektlg(string.Empty);
        }

        public static ohuvg ektlg(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.RecordOverflow);
            return new ohuvg(e, errorText);
        }

        /// <summary>
        /// 40 - HandshakeFailure
        /// </summary>
        public static ohuvg addve()
        {
            return ygjql(string.Empty);
        }

        public static ohuvg ygjql(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.HandshakeFailure);
            return new ohuvg(e, errorText);
        }

        /// <summary>
        /// 109 - MissingExtension
        /// </summary>
        public static ohuvg nzonz()
        {
            return hckjo(string.Empty);
        }

        public static ohuvg hckjo(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.MissingExtension);
            return new ohuvg(e, errorText);
        }

        /// <summary>
        /// 116 - CertificateRequired
        /// </summary>
        public static ohuvg nfltj()
        {
            return soqxp(string.Empty);
        }

        public static ohuvg soqxp(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.CertificateRequired);
            return new ohuvg(e, errorText);
        }

        /// <summary>
        /// 113 - BadCertificateStatusResponse
        /// </summary>
        public static ohuvg zncvw(string errorText)
        {
            var e = new hmyfa(whvgh.Fatal, fjxam.BadCertificateStatusResponse);
            return new ohuvg(e, errorText);
        }

        /// <summary>
        /// Also creates a Tls13Exception carrying the same alert. Its message is exceptionMessage
        /// when given, otherwise errorText, while the error text always stays errorText:
        /// xrock("bad", d) gives message "bad", and xrock("bad", d, "x") gives message "x" with
        /// text "bad".
        /// </summary>
        public static ohuvg xrock(string errorText, fjxam description, string exceptionMessage = null)
        {
            hmyfa e = new hmyfa(whvgh.Fatal, description);
            var exception = new Tls13Exception(exceptionMessage ?? errorText, e);

            return new ohuvg(e, exception, errorText);
        }
    }

    /// <summary>
    /// Holds either a value or an error, with hasError choosing the side. A default-initialized
    /// instance has hasError false, so it reports success carrying default(T0).
    /// </summary>
    [DebuggerStepThrough]
    internal struct pkmnu<T0> : IEquatable<pkmnu<T0>>
    {
        private const string kmvor = "Error - {0}";
        private const string pjffp = "Value - {0}";

        private const string xthvc = "Detected use of the uninitialized instance of the Tls13result.";
        private const string eloap = "Tls13Result does not have value.";
        private const string alnxf = "Tls13Result does not have error.";

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        [oasrs] private T0 result;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        [oasrs] private ohuvg error;

        [oasrs] private bool hasError;


        /// <summary>
        /// Creates a new instance of the <see cref="pkmnu&lt;T0&gt;"/> structure.
        /// </summary>
        public pkmnu(ohuvg error)
        {
            // Assigning default first sets every field before the body runs, which a struct
            // constructor needs before it assigns only some of them.
            this = default(pkmnu<T0>);

            // A null error is rejected, so the error side never holds null and oooll never returns
            // null.
            if (error == null)
                throw new ArgumentNullException("error");

            this.error = error;
            this.hasError = true;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="pkmnu&lt;T0&gt;"/> structure.
        /// </summary>
        public pkmnu(T0 result)
        {
            this = default(pkmnu<T0>);

            this.result = result;
            this.hasError = false;
        }

        public T0 vmzwh
        {
            get
            {
                // Reading the value of an error result throws; the message comes from the
                // pkmnu<object> constant, so it is the same text for every T0.
                if (this.retux)
                    throw new InvalidOperationException(pkmnu<object>.eloap);
                
                return this.result;
            }
        }

        public ohuvg oooll
        {
            get
            {
                if (!retux)
                    throw new InvalidOperationException(pkmnu<T0>.alnxf);

                return this.error;
            }
        }

        public bool retux
        {
            get {return this.hasError;}
        }

        public bool rjdxr
        {
            get { return !this.hasError; }
        }

        /// <summary>
        /// Calls exactly one delegate, onValue for a success and onError for a failure, and returns
        /// that delegate's result; this is how callers branch without checking retux themselves.
        /// </summary>
        public TR afjkj<TR>(kufsw<ohuvg, TR> onError, kufsw<T0, TR> onValue)
        {
            if (!retux) 
                return onValue(vmzwh);
            
            return onError(this.oooll);
        }

        /// <summary>
        /// Action form of afjkj: runs only the branch matching the stored side and returns nothing.
        /// </summary>
        public void hwwgs(Action<ohuvg> onError, Action<T0> onValue)
        {
            if (retux)
            {
                onError(this.oooll);
                return;
            }
                
            onValue(vmzwh);
        }

        public static implicit operator pkmnu<T0>(ohuvg error)
        {
            return new pkmnu<T0>(error);
        }

        /// <summary>
        /// A value of type T0 converts directly to a success; a null reference value still yields a
        /// success with hasError false.
        /// </summary>
        public static implicit operator pkmnu<T0>(T0 result)
        {
            return new pkmnu<T0>(result);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Testend")]
        public static implicit operator pkmnu<T0>(quidn<ohuvg, T0> either)
        {
            if (either == (ohuvg)null)
                throw new ArgumentNullException("either");
            
            // Delegates the branching to the either type's plzrl, mapping its error side through
            // FromError and its value side through FromValue.
            return either.plzrl(FromError, FromValue);
        }

        public static implicit operator quidn<ohuvg, T0>(pkmnu<T0> tls13Result)
        {
            // Reverse mapping: afjkj picks ErrorToEither or ValueToEither, so the either value
            // keeps the same side as the result.
            return tls13Result.afjkj<quidn<ohuvg, T0>>(ErrorToEither, ValueToEither);
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
                return false;

            if (obj.GetType() != GetType())
                return false;

            return this.Equals((pkmnu<T0>)obj);
        }

        /// <summary>
        /// Instances differ when only one holds an error. If both do, the two errors
        /// are compared; otherwise the two values are compared.
        /// </summary>
        public bool Equals(pkmnu<T0> other)
        {
            if (this.hasError != other.hasError)
                return false;

            if (this.hasError)
            {
                return object.Equals(this.error, other.error);
            }

            return EqualityComparer<T0>.Default.Equals(this.result, other.result);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes both fields whatever the side; the unused field is default, so equal
                // results still hash alike.
                return (EqualityComparer<T0>.Default.GetHashCode(this.result) * 397) ^ (this.error != null ? this.error.GetHashCode() : 0);
            }
        }

        public static bool operator ==(pkmnu<T0> left, pkmnu<T0> right)
        {
            // Calls the static object.Equals, which boxes both operands and reaches the typed
            // Equals through the override above.
            return Equals(left, right);
        }

        public static bool operator !=(pkmnu<T0> left, pkmnu<T0> right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            // Formats the stored error or value into the "Error - {0}" or "Value - {0}" pattern,
            // whichever side is held.
            return this.afjkj(
                start => buqhy.hzwmp(pkmnu<object>.kmvor, (object)start),
                end => buqhy.hzwmp(pkmnu<object>.pjffp, (object)end));
        }

        private static pkmnu<T0> FromError(ohuvg error)
        {
            return new pkmnu<T0>(error);
        }
        private static pkmnu<T0> FromValue(T0 value)
        {
            // Relies on the implicit conversion from T0 defined above to produce a success.
            return value;
        }

        private static quidn<ohuvg, T0> ErrorToEither(ohuvg error)
        {
            return new quidn<ohuvg, T0>(error);
        }
        private static quidn<ohuvg, T0> ValueToEither(T0 value)
        {
            // Relies on an implicit conversion from T0 to quidn to build the value side.
            return value;
        }
    }

    /// <summary>
    /// Mutable holder of session-related settings. The constructor leaves no item and no cipher,
    /// empty text, paouk at -1 and kfjjs null, while the ticket info and byte data keep their
    /// default values until set.
    /// </summary>
    internal class hyvrw : drrxs
    {
        public const string vzuxo = "PskSessionTickets are disabled.";

        private readonly qnulh flag;
        private int intValue;
        private int? optionalValue;
        private kfstl<moihu> maybeItem;
        private kfstl<TlsCipher> maybeCipher;
        private lvmhq ticketInfo;
        private string text;
        private supgy<byte> data;

        /// <summary>
        /// Initializes a new instance of class <see cref="hyvrw"/>.
        /// </summary>
        public hyvrw()
        {
            flag = new qnulh();

            rnxci = kfstl<moihu>.oacfq;
            cvcop = kfstl<TlsCipher>.oacfq;
            hbfhu = string.Empty;
            paouk = -1;
            kfjjs = null;
        }

        public int paouk
        {
            get { return intValue; }
            set { intValue = value; }
        }
        public int? kfjjs
        {
            get { return optionalValue; }
            set { optionalValue = value; }
        }

        public kfstl<moihu> rnxci
        {
            get
            {
                return maybeItem;
            }
            set
            {
                maybeItem = value;
            }
        }

        public kfstl<TlsCipher> cvcop
        {
            get
            {
                return maybeCipher;
            }
            set
            {
                maybeCipher = value;
            }
        }

        /// <summary>
        /// Both accessors always throw InvalidOperationException with vzuxo, so any read or write
        /// of zbctm fails.
        /// </summary>
        public adjwe<lvmhq> zbctm
        {
            get
            {
                throw new InvalidOperationException(vzuxo);
            }

            set
            {
                throw new InvalidOperationException(vzuxo);
            }
        }

        public lvmhq ozdye
        {
            get
            {
                return ticketInfo;
            }
            set
            {
                ticketInfo = value;
            }
        }

        /// <summary>
        /// mgyic reads the flag; tuedb calls gdbqo and cugie calls yzrte on that same flag object
        /// and return their results.
        /// </summary>
        public bool mgyic
        {
            get
            {
                return flag.rafix;
            }
        }

        public string hbfhu
        {
            get
            {                
                return text;
            }
            set
            {                
                text = value;
            }
        }

        public supgy<byte> qifwx
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public bool tuedb()
        {
            return flag.gdbqo();
        }

        public bool cugie()
        {
            return flag.yzrte();
        }
    }

    internal static class xcnll
    {

        /// <summary>
        /// Hands each byte array behind the buffer to ypeop&lt;byte&gt;.nzlwx.ufrfn along with
        /// erubu.olipu. It does nothing at all when erubu.vzfpy is false or when data.ffiau is
        /// true.
        /// </summary>
        public static void zuhxk(this supgy<byte> data)
        {
            if (!erubu.vzfpy)
                return;

            if (data.ffiau)
                return;
            
            // A buffer backed by one array (vbzsk) is handled directly, with no need to allocate a
            // collection.
            if (data.vbzsk)
            {
                ypeop<byte>.nzlwx.ufrfn(data.ayntb, erubu.olipu);
                return;
            }
            
            var arrays = new tcgun<byte[]>();
            CollectArrays(data, arrays);
            
            foreach (byte[] array in arrays)
            {
                // Null arrays gathered from segments are skipped rather than passed on.
                if (array == null)
                    continue;

                ypeop<byte>.nzlwx.ufrfn(array, erubu.olipu);
            }
        }

        /// <summary>
        /// Walks segments depth-first: a segment that is itself segmented (uoxsv) is recursed into,
        /// and any other segment adds its backing array. Recursion depth follows the nesting of the
        /// buffer.
        /// </summary>
        private static void CollectArrays(supgy<byte> data, tcgun<byte[]> arrays)
        {
            
            foreach (supgy<byte> segment in data.kaluu)
            {
                if (segment.uoxsv)
                {
                    CollectArrays(segment, arrays);
                    continue;
                }

                arrays.ymtix(segment.ayntb);
            }
        }
    }

    /// <summary>
    /// zinbl always returns the same delegate, created once from GetUtcNow, which yields
    /// DateTime.UtcNow each time it is invoked.
    /// </summary>
    internal static class fvziu
    {
        private static readonly Func<DateTime> utcNowProvider = GetUtcNow;

        public static Func<DateTime> zinbl()
        {
            return utcNowProvider;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object[])", Justification = "Exception.")]
        private static DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }
    }

    /// <summary>
    /// Hands out hhquf items from a pool of up to ymeba (100) entries. The static constructor picks
    /// one shared instance, the pooling one when erubu.ewsdd is true and the non-pooling subclass
    /// ecnas otherwise; xgssu and keyla return that same instance typed differently.
    /// </summary>
    internal class pdvwg : gqqhs, IDisposable
    {
        public const int ymeba = 100;

        private readonly exkvi<hhquf> pool;

        private static readonly pdvwg instance;

        static pdvwg() 
        {
            instance = erubu.ewsdd 
                ? new pdvwg()
                : (pdvwg)new ecnas();
        }

        public pdvwg()
        {
            // The factory creates PooledItem objects bound to this pool, so disposing such an item
            // returns it here instead of discarding it.
            this.pool = new horkd<hhquf>(ymeba, () => new PooledItem(this));
        }

        public static gqqhs xgssu
        {
            get { return instance; }
        }

        public static pdvwg keyla
        {
            get { return instance; }
        }

        public virtual void hmobr(hhquf item)
        {
            // Null items are ignored, so returning nothing is harmless.
            if (item == null)
                return;
            
            this.pool.knipk(item);
        }

        public virtual hhquf ezggz()
        {
            var item = this.pool.ylnzi();
            return item;
        }
        public virtual hhquf ghgyb(supgy<byte> data)
        {
            var item = this.pool.ylnzi();
            // Takes an item from the pool and loads the given data into it through gpvpj before
            // returning it.
            item.gpvpj(data);
            return item;
        }

        /// <summary>
        /// Explicit interface form casts to hhquf; an apdrh of another type throws
        /// InvalidCastException, while null passes through and is ignored by hmobr.
        /// </summary>
        void gqqhs.xbagj(apdrh item)
        {
            this.hmobr((hhquf)item);
        }

        apdrh gqqhs.ghxnx(supgy<byte> data)
        {
            return this.ghgyb(data);
        }

        public void Dispose()
        {
            this.pool?.Dispose();
        }

        private class PooledItem : hhquf
        {
            private readonly pdvwg owner;

            public PooledItem(pdvwg owner) : base(supgy<byte>.jyiin)
            {
                this.owner = owner;
                
                this.owner = owner;
            }
            /// <summary>
            /// Runs the base cleanup (ifidk) first and then returns the item to its owner pool, so
            /// a disposed item can be handed out again by ezggz or ghgyb.
            /// </summary>
            public override void Dispose()
            {
                base.ifidk();
                this.owner.hmobr(this);
            }
        }
    }

    /// <summary>
    /// Non-pooling variant: every request creates a new hhquf and returning an item does nothing.
    /// The base constructor still builds a pool, which these overrides never use.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal class ecnas : pdvwg
    {
        public override hhquf ghgyb(supgy<byte> data)
        {
            return new hhquf(data);
        }

        public override hhquf ezggz()
        {
            return new hhquf();
        }

        public override void hmobr(hhquf item)
        {
        }
    }

    internal static class hxlgs
    {
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public static fjxam ifoud(this Exception exception)
        {
            // Null is rejected. An exception that is not a Tls13Exception, or one without an
            // alert, maps to fjxam.xixtx; otherwise the alert's hiurn is returned.
            if (exception == null)
                throw new ArgumentNullException("exception");

            var tlsException = exception as Tls13Exception;
            if (tlsException == null)
                return fjxam.xixtx;

            return tlsException.Tls13Alert
                .vgzup((hmyfa ee) => ee.hiurn, () => fjxam.xixtx);
        }
    }
}
