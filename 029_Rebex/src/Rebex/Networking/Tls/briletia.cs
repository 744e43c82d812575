/*
 * Twelve sealed generic classes, each holding two readonly values that its constructor sets once
 * and its read-only properties expose. Eleven pair a context with one other value.
 * HelloRetryRequestWithClientHello pairs two values and has no context. Each class gives value
 * equality over both fields, a hash combining both, and a two-argument formatted string. The
 * classes share no state and need no call order beyond construction. Equal instances hash alike,
 * so they can serve as dictionary or set keys while the contained values do not change.
 */
#nullable disable
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
	/// <summary>
	/// T0 and T1 are unconstrained, so either may be a value type or a reference type. A
	/// reference-typed field may hold null, and every member below handles that case.
	/// </summary>
	internal sealed class ContextWithHandshakeSettings<T0, T1>
	{
		/// <summary>
		/// DebuggerBrowsable(Never) hides the backing field from debugger variable windows, so the
		/// value is shown once, through the Context property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 handshakeSettings;

		public T0 Context => context;

		public T1 HandshakeSettings => handshakeSettings;

		/// <summary>
		/// DebuggerHidden makes the debugger step over this member and ignore breakpoints set
		/// inside it, here and on every other member marked the same way.
		/// </summary>
		[DebuggerHidden]
		public ContextWithHandshakeSettings(T0 context, T1 handshakeSettings)
		{
			// No argument is checked, so null references are stored as given and show up later as
			// equal-to-null fields, hash 0 and empty text.
			this.context = context;
			this.handshakeSettings = handshakeSettings;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			// The as cast gives null for a null argument or for any other type. That includes this
			// same class closed over different type arguments, so such pairs are never equal.
			ContextWithHandshakeSettings<T0, T1> other = value as ContextWithHandshakeSettings<T0, T1>;
			// Casting to object makes this a plain reference comparison. It returns at once when
			// an instance is compared with itself.
			if ((object)this == other)
			{
				return true;
			}
			// EqualityComparer<T>.Default treats two nulls as equal and null versus non-null as
			// unequal. It uses IEquatable<T> when the type implements it, which avoids boxing for
			// value types.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(handshakeSettings, other.handshakeSettings);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Computes (seed * m + h0) * m + h1 in wrapping 32-bit arithmetic, where m is
			// -1521134295 and h0 and h1 are the comparer hashes of the two fields. A null field
			// contributes 0. Equals compares the same two fields, so equal instances always
			// produce equal hashes.
			return unchecked((-1999324719 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(handshakeSettings));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// The format text comes from fb.fq(15555). string.Format fills it with the two strings
			// in args.
			string format = fb.fq(15555);
			object[] args = new object[2];
			// The null-conditional leaves the array element null when the field is null.
			// string.Format writes a null argument as an empty string, so a null field does not
			// throw here.
			args[0] = context?.ToString();
			args[1] = handshakeSettings?.ToString();
			// A null format provider means the current culture's formatting rules apply. Because
			// both arguments are already strings, the culture does not affect how these values
			// look.
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Same shape as the class above, but the second value is named as a selected cipher suite. Its
	/// hash seed differs from the other classes, so instances of different classes holding equal
	/// values will usually not share a hash.
	/// </summary>
	internal sealed class ContextWithCipherSuite<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 selectedCipherSuite;

		public T0 Context => context;

		public T1 SelectedCipherSuite => selectedCipherSuite;

		[DebuggerHidden]
		public ContextWithCipherSuite(T0 context, T1 selectedCipherSuite)
		{
			this.context = context;
			this.selectedCipherSuite = selectedCipherSuite;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithCipherSuite<T0, T1> other = value as ContextWithCipherSuite<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			// The && chain short-circuits. If the contexts differ, the cipher suite values are
			// never compared.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(selectedCipherSuite, other.selectedCipherSuite);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Worked case: with a null context (h0 = 0) the result is seed * m * m + h1, wrapped
			// to 32 bits. Changing only the suite changes only the final addend.
			return unchecked((1286061954 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(selectedCipherSuite));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15490);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = selectedCipherSuite?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as a selected PSK session ticket. The equality and
	/// formatting rules match the classes above.
	/// </summary>
	internal sealed class ContextWithPskSessionTicket<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 selectedPskSessionTicket;

		public T0 Context => context;

		public T1 SelectedPskSessionTicket => selectedPskSessionTicket;

		[DebuggerHidden]
		public ContextWithPskSessionTicket(T0 context, T1 selectedPskSessionTicket)
		{
			this.context = context;
			this.selectedPskSessionTicket = selectedPskSessionTicket;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithPskSessionTicket<T0, T1> other = value as ContextWithPskSessionTicket<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			// If T1 is a reference type without its own Equals override, two tickets count as
			// equal only when they are the same object.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(selectedPskSessionTicket, other.selectedPskSessionTicket);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((1702312902 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(selectedPskSessionTicket));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15695);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = selectedPskSessionTicket?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as a selected named group. Its members follow the shared
	/// pattern.
	/// </summary>
	internal sealed class ContextWithNamedGroup<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 selectedNamedGroup;

		public T0 Context => context;

		public T1 SelectedNamedGroup => selectedNamedGroup;

		[DebuggerHidden]
		public ContextWithNamedGroup(T0 context, T1 selectedNamedGroup)
		{
			this.context = context;
			this.selectedNamedGroup = selectedNamedGroup;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithNamedGroup<T0, T1> other = value as ContextWithNamedGroup<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(selectedNamedGroup, other.selectedNamedGroup);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// unchecked lets the multiplications overflow and wrap instead of throwing, even in a
			// build that checks arithmetic by default.
			return unchecked((-1765593473 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(selectedNamedGroup));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15863);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = selectedNamedGroup?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as the common signature algorithms. Equality over T1 uses
	/// whatever that type's Equals does, which for most collection types means reference identity,
	/// not element-by-element comparison.
	/// </summary>
	internal sealed class ContextWithSignatureAlgorithms<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 commonSignatureAlgorithms;

		public T0 Context => context;

		public T1 CommonSignatureAlgorithms => commonSignatureAlgorithms;

		[DebuggerHidden]
		public ContextWithSignatureAlgorithms(T0 context, T1 commonSignatureAlgorithms)
		{
			this.context = context;
			this.commonSignatureAlgorithms = commonSignatureAlgorithms;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithSignatureAlgorithms<T0, T1> other = value as ContextWithSignatureAlgorithms<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(commonSignatureAlgorithms, other.commonSignatureAlgorithms);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((-747906130 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(commonSignatureAlgorithms));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15793);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = commonSignatureAlgorithms?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// The same structure as the class above, kept as its own type with its own seed and format
	/// key. The two are therefore never equal to each other, even for identical contents.
	/// </summary>
	internal sealed class ContextWithSignatureAlgorithmsCert<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 commonSignatureAlgorithmsCert;

		public T0 Context => context;

		public T1 CommonSignatureAlgorithmsCert => commonSignatureAlgorithmsCert;

		[DebuggerHidden]
		public ContextWithSignatureAlgorithmsCert(T0 context, T1 commonSignatureAlgorithmsCert)
		{
			this.context = context;
			this.commonSignatureAlgorithmsCert = commonSignatureAlgorithmsCert;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithSignatureAlgorithmsCert<T0, T1> other = value as ContextWithSignatureAlgorithmsCert<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(commonSignatureAlgorithmsCert, other.commonSignatureAlgorithmsCert);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((1513143703 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(commonSignatureAlgorithmsCert));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15992);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = commonSignatureAlgorithmsCert?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as a hello-retry-request flag. When T1 is bool, ToString
	/// yields "True" or "False" for the second argument.
	/// </summary>
	internal sealed class ContextWithHelloRetryFlag<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 isHelloRetryRequestRequired;

		public T0 Context => context;

		public T1 IsHelloRetryRequestRequired => isHelloRetryRequestRequired;

		[DebuggerHidden]
		public ContextWithHelloRetryFlag(T0 context, T1 isHelloRetryRequestRequired)
		{
			this.context = context;
			this.isHelloRetryRequestRequired = isHelloRetryRequestRequired;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithHelloRetryFlag<T0, T1> other = value as ContextWithHelloRetryFlag<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			// For a bool T1, the default comparer compares the two flags directly, so contexts
			// that are equal but carry different flags are unequal.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(isHelloRetryRequestRequired, other.isHelloRetryRequestRequired);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((-866542400 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(isHelloRetryRequestRequired));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(15919);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = isHelloRetryRequestRequired?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// A general form that pairs a context with an arbitrary value of type T1.
	/// </summary>
	internal sealed class ContextWithValue<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 value;

		public T0 Context => context;

		public T1 Value => value;

		[DebuggerHidden]
		public ContextWithValue(T0 context, T1 value)
		{
			this.context = context;
			this.value = value;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			// The Equals parameter is also named value and hides the field inside this method.
			// That is why the comparison below reads the field as this.value.
			ContextWithValue<T0, T1> other = value as ContextWithValue<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(this.value, other.value);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// No parameter hides the field here, so value refers to the stored second component.
			return unchecked((582994650 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(value));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(16083);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = value?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Unlike its neighbours, this class holds no context. The first component is a value named as
	/// a hello-retry-request message, the second a value named as a client hello with a transcript
	/// hash.
	/// </summary>
	internal sealed class HelloRetryRequestWithClientHello<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 helloRetryRequestMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 chWithTranscriptHash;

		public T0 HelloRetryRequestMessage => helloRetryRequestMessage;

		public T1 ChWithTranscriptHash => chWithTranscriptHash;

		[DebuggerHidden]
		public HelloRetryRequestWithClientHello(T0 helloRetryRequestMessage, T1 chWithTranscriptHash)
		{
			this.helloRetryRequestMessage = helloRetryRequestMessage;
			this.chWithTranscriptHash = chWithTranscriptHash;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			HelloRetryRequestWithClientHello<T0, T1> other = value as HelloRetryRequestWithClientHello<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			// Equality compares the message first and the second component only when the messages
			// match.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(helloRetryRequestMessage, other.helloRetryRequestMessage)
				&& EqualityComparer<T1>.Default.Equals(chWithTranscriptHash, other.chWithTranscriptHash);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((1156451505 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(helloRetryRequestMessage)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(chWithTranscriptHash));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(16045);
			object[] args = new object[2];
			args[0] = helloRetryRequestMessage?.ToString();
			args[1] = chWithTranscriptHash?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as an HRR serialization item. Both components take part
	/// in equality, hashing and formatting.
	/// </summary>
	internal sealed class ContextWithSerializeHrr<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 serializeHrr;

		public T0 Context => context;

		public T1 SerializeHrr => serializeHrr;

		[DebuggerHidden]
		public ContextWithSerializeHrr(T0 context, T1 serializeHrr)
		{
			this.context = context;
			this.serializeHrr = serializeHrr;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithSerializeHrr<T0, T1> other = value as ContextWithSerializeHrr<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(serializeHrr, other.serializeHrr);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The seed is specific to this class; the rest of the formula is identical to the
			// other classes.
			return unchecked((-1934309351 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(serializeHrr));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(16236);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = serializeHrr?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as an HRR store item, following the same pattern as the
	/// class above.
	/// </summary>
	internal sealed class ContextWithStoreHrr<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 storeHrr;

		public T0 Context => context;

		public T1 StoreHrr => storeHrr;

		[DebuggerHidden]
		public ContextWithStoreHrr(T0 context, T1 storeHrr)
		{
			this.context = context;
			this.storeHrr = storeHrr;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithStoreHrr<T0, T1> other = value as ContextWithStoreHrr<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			// If T1 is a delegate type, the default comparer treats two delegates as equal when
			// they have the same target and method, not only when they are the same instance.
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(storeHrr, other.storeHrr);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			return unchecked((-1714932309 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(storeHrr));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(16160);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = storeHrr?.ToString();
			return string.Format(null, format, args);
		}
	}
	/// <summary>
	/// Pairs a context with a value named as a start state. If T1 is an enum, ToString gives the
	/// member name, or the number when no member matches.
	/// </summary>
	internal sealed class ContextWithStartState<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 context;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 startState;

		public T0 Context => context;

		public T1 StartState => startState;

		[DebuggerHidden]
		public ContextWithStartState(T0 context, T1 startState)
		{
			this.context = context;
			this.startState = startState;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ContextWithStartState<T0, T1> other = value as ContextWithStartState<T0, T1>;
			if ((object)this == other)
			{
				return true;
			}
			return other != null
				&& EqualityComparer<T0>.Default.Equals(context, other.context)
				&& EqualityComparer<T1>.Default.Equals(startState, other.startState);
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// As everywhere in this file, the hash reads both fields on each call and is not
			// cached, so it tracks any change inside a mutable contained object.
			return unchecked((-1889691580 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(context)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(startState));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			string format = fb.fq(16376);
			object[] args = new object[2];
			args[0] = context?.ToString();
			args[1] = startState?.ToString();
			// The result depends on the text behind fb.fq(16376) and on each component's own
			// ToString.
			return string.Format(null, format, args);
		}
	}
}
