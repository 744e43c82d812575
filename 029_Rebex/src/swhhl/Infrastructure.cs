/*
 * Defines an error record (qmxym) that holds an optional alert, an optional exception, a message,
 * a free-form state object and a propagated flag that can be switched on but is never cleared
 * here. Static factories build fatal alerts, each with a fixed rbbeh description. psikz<T0> is a
 * struct that holds either a qmxym error or a T0 value, and it converts to and from gybre<qmxym,
 * T0>. rjlar stores settings with a used flag, and its olxoh property throws on every access.
 */
namespace swhhl
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::Rebex;
	using global::Rebex.Net;

	internal class qmxym : IEquatable<qmxym>
	{
		/// <summary>
		/// Backs dvbcj. It is set in the constructor when propagation is requested or when the
		/// alert reports it, and later through brgkp. Copies made by ushqt take its value as it
		/// stands at copy time.
		/// </summary>
		private readonly uxcgt propagatedFlag;

		public qmxym(hppwe alert)
			: this(alert, vmlce<Exception>.dsfjo)
		{
		}

		public qmxym(hppwe alert, string message)
			: this(alert, vmlce<Exception>.dsfjo, message)
		{
		}

		public qmxym(hppwe alert, vmlce<Exception> exception, string message)
			: this((vmlce<hppwe>)alert, exception, message, false)
		{
		}

		public qmxym(hppwe alert, vmlce<Exception> exception)
			: this((vmlce<hppwe>)alert, exception, false)
		{
		}

		public qmxym(vmlce<hppwe> alert, vmlce<Exception> exception, string message, bool isErrorPropagated)
			: this(alert, exception, message, isErrorPropagated, null)
		{
		}

		/// <summary>
		/// Every other constructor chains down to this one. A null message is stored as an empty
		/// string, so zzydl is never null. An absent alert counts as not propagated, so only an
		/// explicit flag or an alert whose tyvus() is true sets the flag.
		/// </summary>
		public qmxym(vmlce<hppwe> alert, vmlce<Exception> exception, string message, bool isErrorPropagated, object state)
		{
			propagatedFlag = new uxcgt();
			if (isErrorPropagated || alert.lhwxa(value => value.tyvus(), () => false))
			{
				propagatedFlag.hfqmj();
			}
			lvumt = alert;
			xpmgv = exception;
			zzydl = message ?? string.Empty;
			waoxe = state;
		}

		public qmxym(vmlce<hppwe> alert, vmlce<Exception> exception, bool isErrorPropagated)
			: this(alert, exception, string.Empty, isErrorPropagated)
		{
		}

		public bool dvbcj => propagatedFlag.lwrtd;

		public vmlce<hppwe> lvumt { get; private set; }

		public vmlce<Exception> xpmgv { get; private set; }

		public string zzydl { get; private set; }

		public object waoxe { get; private set; }

		/// <summary>
		/// Two records are equal only when the flag, alert, exception, message and state all match.
		/// </summary>
		public bool Equals(qmxym other)
		{
			if (other == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, other))
			{
				return true;
			}

			return dvbcj == other.dvbcj
				   && object.Equals(lvumt, other.lvumt)
				   && object.Equals(xpmgv, other.xpmgv)
				   && object.Equals(zzydl, other.zzydl)
				   && object.Equals(waoxe, other.waoxe);
		}

		/// <summary>
		/// Sets the flag on this instance only; records already copied through ushqt keep the value
		/// they were given.
		/// </summary>
		public bool brgkp()
		{
			return propagatedFlag.hfqmj();
		}

		/// <summary>
		/// Returns a new record and leaves this one unchanged. An existing state is kept by pairing
		/// it with the new one in a two-element array, so the states nest. For example, starting
		/// with no state and adding A, then B, then C gives A, then {A, B}, then {{A, B}, C}.
		/// </summary>
		public qmxym ushqt(object state)
		{
			var e = waoxe != null ? new[] { waoxe, state } : state;

			return new qmxym(lvumt, xpmgv, zzydl, dvbcj, e);
		}

		/// <summary>
		/// Requires the exact same runtime type, so an instance of a derived type never equals a
		/// base instance.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			return obj.GetType() == GetType() && Equals((qmxym)obj);
		}

		/// <summary>
		/// Leaves out waoxe. Records that are equal under Equals still hash alike, because the hash
		/// uses only fields that Equals also compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				var result = dvbcj.GetHashCode();
				result = (result * 397) ^ (lvumt != null ? lvumt.GetHashCode() : 0);
				result = (result * 397) ^ (xpmgv != null ? xpmgv.GetHashCode() : 0);
				result = (result * 397) ^ (zzydl != null ? zzydl.GetHashCode() : 0);

				return result;
			}
		}

		public override string ToString()
		{
			// An absent exception is printed as "<None>" instead of a message.
			return uaoox.nhiok("Alert: {0}, Exception: {1}, IsErrorPropagated: {2} Message:{3}",
				lvumt,
				xpmgv.lhwxa(exception => exception.Message, () => "<None>"),
				dvbcj,
				zzydl);
		}

		public static implicit operator qmxym(hppwe alert)
		{
			return new qmxym(alert);
		}

		/// <summary>
		/// Any exception converts to a fatal InternalError alert that carries the exception and an
		/// empty message.
		/// </summary>
		public static implicit operator qmxym(Exception exception)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.InternalError), exception);
		}

		public static qmxym rpywb(vmlce<Exception> exception)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.InternalError), exception);
		}

		/// <summary>
		/// Each parameterless factory calls its message overload with an empty message.
		/// </summary>
		public static qmxym fheoi()
		{
			return secjg(string.Empty);
		}

		public static qmxym pcapo()
		{
			return ltlms(string.Empty);
		}

		public static qmxym qptcm()
		{
			return gumxv(string.Empty);
		}

		public static qmxym dawjg()
		{
			return najbx(string.Empty);
		}

		public static qmxym najbx(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.DecryptError), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym nxnwv()
		{
			return lbbkw(string.Empty);
		}

		public static qmxym lbbkw(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.DecodeError), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym upqdz()
		{
			return duhpr(string.Empty);
		}

		public static qmxym duhpr(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.BadCertificate), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym jjslr(vmlce<Exception> exception)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.BadRecordMac), exception);
		}

		public static qmxym kfhcg()
		{
			return jjslr(vmlce<Exception>.dsfjo);
		}

		public static qmxym ycpmd(rbbeh description)
		{
			return new qmxym(new hppwe(ruvho.Fatal, description), vmlce<Exception>.dsfjo);
		}

		public static qmxym qmuhn(string message, rbbeh description)
		{
			return new qmxym(new hppwe(ruvho.Fatal, description), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym qxrts(string message, rbbeh description, vmlce<Exception> exception)
		{
			return new qmxym(new hppwe(ruvho.Fatal, description), exception, message);
		}

		/// <summary>
		/// Uses the constructor that takes an alert and a message, so no exception is attached.
		/// </summary>
		public static qmxym secjg(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.IllegalParameter), message);
		}

		internal static qmxym ltlms(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.UnexpectedMessage), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym gumxv(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.UnsupportedExtension), vmlce<Exception>.dsfjo, message);
		}

		public static qmxym aypxn()
		{
			return nczuz(string.Empty);
		}

		public static qmxym nczuz(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.RecordOverflow), message);
		}

		public static qmxym qnzga()
		{
			return monmj(string.Empty);
		}

		public static qmxym monmj(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.HandshakeFailure), message);
		}

		public static qmxym wmwru()
		{
			return bksdg(string.Empty);
		}

		public static qmxym bksdg(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.MissingExtension), message);
		}

		public static qmxym jqoqd()
		{
			return puuyd(string.Empty);
		}

		public static qmxym puuyd(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.CertificateRequired), message);
		}

		public static qmxym xlubj(string message)
		{
			return new qmxym(new hppwe(ruvho.Fatal, rbbeh.BadCertificateStatusResponse), message);
		}

		/// <summary>
		/// The attached Tls13Exception carries the same alert as the record. Its message falls back
		/// to the record's message when exceptionMessage is null.
		/// </summary>
		public static qmxym xzbet(string message, rbbeh description, string exceptionMessage = null)
		{
			var alert = new hppwe(ruvho.Fatal, description);
			var ex = new Rebex.Net.Tls13.Tls13Exception(exceptionMessage ?? message, alert);
			return new qmxym(alert, ex, message);
		}
	}

	/// <summary>
	/// In default(psikz&lt;T0&gt;), isError is false, so an uninitialized instance reports holding
	/// a value equal to default(T0).
	/// </summary>
	[DebuggerStepThrough]
	internal struct psikz<T0> : IEquatable<psikz<T0>>
	{
		[tzqds]
		private T0 resultValue;

		[tzqds]
		private qmxym errorValue;

		[tzqds]
		private bool isError;

		private const string ErrorFormat = "Error - {0}";
		private const string ValueFormat = "Value - {0}";
		private const string UninitializedMessage = "Detected use of the uninitialized instance of the Tls13result.";
		private const string NoValueMessage = "Tls13Result does not have value.";
		private const string NoErrorMessage = "Tls13Result does not have error.";

		/// <summary>
		/// Null errors are rejected here, so any result built with this constructor holds a
		/// non-null error.
		/// </summary>
		public psikz(qmxym error)
			: this()
		{
			if (error == null)
			{
				throw new ArgumentNullException(nameof(error));
			}

			errorValue = error;
			isError = true;
		}

		/// <summary>
		/// The value is not checked, so a reference-type T0 may be stored as null and still count
		/// as a value.
		/// </summary>
		public psikz(T0 result)
			: this()
		{
			resultValue = result;
			isError = false;
		}

		/// <summary>
		/// Throws InvalidOperationException when the result holds an error instead of a value.
		/// </summary>
		public T0 tyzxh
		{
			get
			{
				if (!fiwmw)
				{
					throw new InvalidOperationException(NoValueMessage);
				}

				return resultValue;
			}
		}

		/// <summary>
		/// Throws InvalidOperationException when the result holds a value instead of an error.
		/// </summary>
		public qmxym bjtik
		{
			get
			{
				if (!uwajv)
				{
					throw new InvalidOperationException(NoErrorMessage);
				}

				return errorValue;
			}
		}

		public bool uwajv => isError;

		public bool fiwmw => !isError;

		/// <summary>
		/// Calls exactly one callback, chosen by isError, and returns whatever that callback
		/// returns.
		/// </summary>
		public TR tagnz<TR>(dkoex<qmxym, TR> onError, dkoex<T0, TR> onValue)
		{
			if (!uwajv)
			{
				return onValue(tyzxh);
			}

			return onError(bjtik);
		}

		public void tzlbb(Action<qmxym> onError, Action<T0> onValue)
		{
			if (uwajv)
			{
				onError(bjtik);
			}
			else
			{
				onValue(tyzxh);
			}
		}

		public static implicit operator psikz<T0>(qmxym error)
		{
			return new psikz<T0>(error);
		}

		public static implicit operator psikz<T0>(T0 result)
		{
			return new psikz<T0>(result);
		}

		/// <summary>
		/// The error side goes to the error constructor, and the value side goes through the
		/// implicit conversion from T0.
		/// </summary>
		public static implicit operator psikz<T0>(gybre<qmxym, T0> either)
		{
			if (either == null)
			{
				throw new ArgumentNullException(nameof(either));
			}

			return either.nwvww<psikz<T0>>(
				error => new psikz<T0>(error),
				value => (psikz<T0>)value);
		}

		/// <summary>
		/// The inverse of the conversion above, dispatched through tagnz.
		/// </summary>
		public static implicit operator gybre<qmxym, T0>(psikz<T0> tls13Result)
		{
			return tls13Result.tagnz<gybre<qmxym, T0>>(
				error => new gybre<qmxym, T0>(error),
				value => (gybre<qmxym, T0>)value);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (obj.GetType() != GetType())
			{
				return false;
			}

			return Equals((psikz<T0>)obj);
		}

		/// <summary>
		/// Two results are equal only when both hold errors or both hold values; the held errors
		/// or values are then compared.
		/// </summary>
		public bool Equals(psikz<T0> other)
		{
			if (isError != other.isError)
			{
				return false;
			}

			if (isError)
			{
				return object.Equals(errorValue, other.errorValue);
			}

			return EqualityComparer<T0>.Default.Equals(resultValue, other.resultValue);
		}

		/// <summary>
		/// For a value result errorValue is null and adds 0. For an error result resultValue is
		/// default(T0), so its hash still feeds in.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return (EqualityComparer<T0>.Default.GetHashCode(resultValue) * 397) ^ (errorValue != null ? errorValue.GetHashCode() : 0);
			}
		}

		/// <summary>
		/// object.Equals boxes both structs and reaches the overridden Equals, so results are
		/// compared by content.
		/// </summary>
		public static bool operator ==(psikz<T0> left, psikz<T0> right)
		{
			return object.Equals(left, right);
		}

		public static bool operator !=(psikz<T0> left, psikz<T0> right)
		{
			return !object.Equals(left, right);
		}

		public override string ToString()
		{
			return tagnz<string>(error => uaoox.srcms(ErrorFormat, error),
				value => uaoox.srcms(ValueFormat, value));
		}
	}

	/// <summary>
	/// Holds settings read and written through properties, plus a used flag driven by ecilq and
	/// pxeik.
	/// </summary>
	internal class rjlar : yoyek
	{
		public const string ejbtv = "PskSessionTickets are disabled.";

		private readonly uxcgt usedFlag = new uxcgt();
		private int number;
		private int? optionalNumber;
		private vmlce<fynog> option;
		private vmlce<TlsCipher> cipher;
		private gxsvh ticket;
		private string text;
		private urpyx<byte> data;

		/// <summary>
		/// The defaults are -1 for bwfhz, null for ttdxw, absent option and cipher, and an empty
		/// wdmlf; ticket and data are left at their default values.
		/// </summary>
		public rjlar()
		{
			yrfhe = vmlce<fynog>.dsfjo;
			zrcwu = vmlce<TlsCipher>.dsfjo;
			wdmlf = string.Empty;
			bwfhz = -1;
			ttdxw = null;
		}

		public int bwfhz
		{
			get => number;
			set => number = value;
		}

		public int? ttdxw
		{
			get => optionalNumber;
			set => optionalNumber = value;
		}

		public vmlce<fynog> yrfhe
		{
			get => option;
			set => option = value;
		}

		public vmlce<TlsCipher> zrcwu
		{
			get => cipher;
			set => cipher = value;
		}

		/// <summary>
		/// Both accessors always throw InvalidOperationException with the ejbtv message.
		/// </summary>
		public hjjaw<gxsvh> olxoh
		{
			get => throw new InvalidOperationException(ejbtv);
			set => throw new InvalidOperationException(ejbtv);
		}

		public gxsvh myvjx
		{
			get => ticket;
			set => ticket = value;
		}

		public bool ovdgn => usedFlag.lwrtd;

		public string wdmlf
		{
			get => text;
			set => text = value;
		}

		public urpyx<byte> hbshl
		{
			get => data;
			set => data = value;
		}

		/// <summary>
		/// Passes straight through to the flag's hfqmj and returns its result; ovdgn reads the flag
		/// afterwards.
		/// </summary>
		public bool ecilq()
		{
			return usedFlag.hfqmj();
		}

		/// <summary>
		/// Passes straight through to the flag's eqmek and returns its result.
		/// </summary>
		public bool pxeik()
		{
			return usedFlag.eqmek();
		}
	}
}
