/*
 * Twelve sealed, immutable generic classes, each holding two values, differ only in class name,
 * constructor parameter names, hash seed and the key passed to ez.fo in ToString. Each stores its
 * two values in readonly fields set once by the constructor and exposes them through getter-only
 * First and Second properties. Equals and GetHashCode compare and hash the two values with
 * EqualityComparer<T>.Default. Instances can therefore serve as value-based keys in dictionaries
 * and hash sets, as long as the held values don't change. Equality holds only between instances of
 * the same closed generic class, and ToString formats both values for debugging.
 */
namespace Rebex.Security.Tls.Internal {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;

	#region Pair

	/// <summary>
	/// Holds two values under the names First and Second. The class is sealed, so the `as` test in
	/// Equals can never match a subclass, and equality stays symmetric between any two instances.
	/// </summary>
	internal sealed class StartPseudoMessagePair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		/// <summary>
		/// Hidden from the debugger's variable view so only the First and Second properties show.
		/// Being readonly, the field is assigned only in the constructor, which keeps the hash code
		/// fixed for the object's lifetime provided the held object itself is not mutated.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		/// <summary>
		/// Getter only: a pair cannot be altered after construction, so code that needs other
		/// values must build a new instance.
		/// </summary>
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		/// <summary>
		/// DebuggerHidden makes the debugger step over this constructor. There are no null checks:
		/// either value may be null, and Equals, GetHashCode and ToString all accept null fields.
		/// </summary>
		[DebuggerHidden]
		public StartPseudoMessagePair (T0 first, T1 startPseudoMessage) {
			this.first = (first);
			this.second = (startPseudoMessage);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		/// <summary>
		/// The for statement has no condition and every path in its body returns, so the body runs
		/// exactly once; it only serves to scope x and y. The variable y is null when value is null
		/// or is not exactly this closed type, for example a HandshakeSettingsPair, or a
		/// StartPseudoMessagePair with other type arguments.
		/// </summary>
		[DebuggerHidden]
		public override bool Equals (object value) {
			for (StartPseudoMessagePair<T0, T1> x = this, y = value as StartPseudoMessagePair<T0, T1>; ; ) {
				// The same instance short-circuits before any field is read. Here x is always
				// this.
				if (ReferenceEquals (x, y))
					return true;
	
				// Reached for a null argument or a foreign type. Returning false here keeps the
				// y.first access below from throwing.
				if (y == null)
					return false;
	
				// First is compared before Second. The default comparer counts two nulls as equal
				// and uses IEquatable<T> when T implements it, otherwise object.Equals.
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		/// <summary>
		/// Computes (C + h0) * M + h1, where M is -1521134295, C is the constant product of this
		/// class's own seed and M, and h0 and h1 are the default-comparer hashes of first and
		/// second. The unchecked wrapper is needed because that constant product overflows Int32,
		/// which C# rejects at compile time for constant expressions. Order matters: with h0 = 1
		/// and h1 = 2 the result is (C + 1) * M + 2, while swapped values give (C + 2) * M + 1, a
		/// difference of 1 - M.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() {
			return
				((unchecked(-503794921 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		/// <summary>
		/// Each non-null value is turned into text by its own ToString, and a null value is passed
		/// as null, which String.Format renders as empty text. For a non-nullable value type the
		/// null test always passes. The value returned by ez.fo(878) serves as the format, with
		/// first and second as its two arguments.
		/// </summary>
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(878),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Same shape as StartPseudoMessagePair; only the seed, the ToString key and the constructor
	/// parameter name differ. Any change to the equality or hashing rules should be made
	/// identically in all twelve classes.
	/// </summary>
	internal sealed class HandshakeSettingsPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		/// <summary>
		/// A reference-type argument is stored by reference. Mutating that object later changes
		/// what Equals and GetHashCode report, which can strand the pair inside a hash-based
		/// collection.
		/// </summary>
		[DebuggerHidden]
		public HandshakeSettingsPair (T0 first, T1 handshakeSettings) {
			this.first = (first);
			this.second = (handshakeSettings);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// A HandshakeSettingsPair never equals a pair of another class, even one holding the
			// same two values, because the `as` conversion yields null for it.
			for (HandshakeSettingsPair<T0, T1> x = this, y = value as HandshakeSettingsPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Uses the same formula as every other class here with its own seed, so equal pairs of
			// this class always produce equal hash codes, as Equals requires.
			return
				((unchecked(-1999324719 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(684),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as selectedCipherSuite, which becomes Second.
	/// </summary>
	internal sealed class CipherSuitePair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public CipherSuitePair (T0 first, T1 selectedCipherSuite) {
			this.first = (first);
			this.second = (selectedCipherSuite);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// Distinct instances with equal contents are equal. For example, two separately built
			// CipherSuitePair<string, int> objects holding ("a", 1) compare true, since string
			// compares by value and int by value.
			for (CipherSuitePair<T0, T1> x = this, y = value as CipherSuitePair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// When both fields hash to 0, for instance two null references, the result reduces to
			// C * M, so two all-null pairs of this class share one hash and also compare equal.
			return
				((unchecked(1286061954 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(749),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as selectedPskSessionTicket, which becomes Second.
	/// </summary>
	internal sealed class PskSessionTicketPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public PskSessionTicketPair (T0 first, T1 selectedPskSessionTicket) {
			this.first = (first);
			this.second = (selectedPskSessionTicket);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// The cast succeeds only for a PskSessionTicketPair with the very same T0 and T1; any
			// other object falls through to the null check and yields false.
			for (PskSessionTicketPair<T0, T1> x = this, y = value as PskSessionTicketPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				// Second is compared only after First has matched, so a First mismatch returns
				// false without touching Second.
				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Consistent with Equals: both use the default comparer for each type, so values that
			// compare equal also hash equally.
			return
				((unchecked(1702312902 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(544),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as selectedNamedGroup, which becomes Second.
	/// </summary>
	internal sealed class NamedGroupPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public NamedGroupPair (T0 first, T1 selectedNamedGroup) {
			this.first = (first);
			this.second = (selectedNamedGroup);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// Reflexive by the reference test, and symmetric because both sides must be this exact
			// sealed type.
			for (NamedGroupPair<T0, T1> x = this, y = value as NamedGroupPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// The seed differs from the other classes, but that alone does not make a cross-class
			// match possible; Equals still rejects foreign types.
			return
				((unchecked(-1765593473 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(632),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as commonSignatureAlgorithms, which becomes
	/// Second.
	/// </summary>
	internal sealed class SignatureAlgorithmsPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public SignatureAlgorithmsPair (T0 first, T1 commonSignatureAlgorithms) {
			this.first = (first);
			this.second = (commonSignatureAlgorithms);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// Comparing against itself returns true at once through ReferenceEquals, without
			// reading either field.
			for (SignatureAlgorithmsPair<T0, T1> x = this, y = value as SignatureAlgorithmsPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// h0 is multiplied by M before h1 is added, so First influences the hash differently
			// from Second.
			return
				((unchecked(-747906130 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(446),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Same structure as SignatureAlgorithmsPair but a distinct type. A SignatureAlgorithmsCertPair
	/// and a SignatureAlgorithmsPair holding identical values are never equal.
	/// </summary>
	internal sealed class SignatureAlgorithmsCertPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public SignatureAlgorithmsCertPair (T0 first, T1 commonSignatureAlgorithmsCert) {
			this.first = (first);
			this.second = (commonSignatureAlgorithmsCert);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			for (SignatureAlgorithmsCertPair<T0, T1> x = this, y = value as SignatureAlgorithmsCertPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				// When T1 is a reference type without its own equality, the default comparer falls
				// back to object.Equals, which for such a type compares references.
				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			return
				((unchecked(1513143703 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(503),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as isHelloRetryRequestRequired, which becomes
	/// Second.
	/// </summary>
	internal sealed class HelloRetryRequiredPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public HelloRetryRequiredPair (T0 first, T1 isHelloRetryRequestRequired) {
			this.first = (first);
			this.second = (isHelloRetryRequestRequired);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// The whole result depends on the two field comparisons below once the reference and
			// type checks pass.
			for (HelloRetryRequiredPair<T0, T1> x = this, y = value as HelloRetryRequiredPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// The hash depends only on the two stored values and the fixed seed, so it is the same
			// on every call for an unchanged pair.
			return
				((unchecked(-866542400 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(256),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// The only class here whose constructor parameters are named plainly first and second.
	/// </summary>
	internal sealed class ValuePair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public ValuePair (T0 first, T1 second) {
			this.first = (first);
			this.second = (second);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// Equality depends only on contents, so a ValuePair used as a dictionary key can be
			// looked up with a freshly built pair holding equal values.
			for (ValuePair<T0, T1> x = this, y = value as ValuePair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Its own seed gives this class a distinct constant term C.
			return
				((unchecked(582994650 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(348),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Unlike the other classes, the first constructor argument is named helloRetryRequestMessage
	/// and the second chWithTranscriptHash. They map to First and Second in that order.
	/// </summary>
	internal sealed class HelloRetryRequestPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public HelloRetryRequestPair (T0 helloRetryRequestMessage, T1 chWithTranscriptHash) {
			this.first = (helloRetryRequestMessage);
			this.second = (chWithTranscriptHash);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// Both stored values must match for equality; matching only the first is not enough.
			for (HelloRetryRequestPair<T0, T1> x = this, y = value as HelloRetryRequestPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Swapping which value is passed first changes both Equals and the hash, since the
			// positions are not interchangeable.
			return
				((unchecked(1156451505 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(130),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as serializeHrr, which becomes Second.
	/// </summary>
	internal sealed class SerializeHrrPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public SerializeHrrPair (T0 first, T1 serializeHrr) {
			this.first = (first);
			this.second = (serializeHrr);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			// A null argument makes the cast yield null; ReferenceEquals(this, null) is false, so
			// the null check returns false.
			for (SerializeHrrPair<T0, T1> x = this, y = value as SerializeHrrPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Because the multiply by M comes before h1 is added, pairs that differ only in Second
			// differ in hash by exactly the difference of their second hashes, before wrap-around.
			return
				((unchecked(-1934309351 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		return String.Format (null, ez.fo(195),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion

	#region Pair

	/// <summary>
	/// Pairs a first value with the value passed as storeHrr, which becomes Second.
	/// </summary>
	internal sealed class StoreHrrPair<T0, T1> {
	
		#region Private class variables (literally hidden from [D]ebugger)
	
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T0 first;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		readonly T1 second;
		
		#endregion
	
		#region Public variables
	
		public T0 First {
			get {
				return first;
			}
		}
		
		public T1 Second {
			get {
				return second;
			}
		}
		
		#endregion
	
		#region Constructor
	
		[DebuggerHidden]
		public StoreHrrPair (T0 first, T1 storeHrr) {
			this.first = (first);
			this.second = (storeHrr);
		}
		
		#endregion
	
		#region Equals (for consistency keep it in the same order; compare vals in the same order as for comparing objects within comparer)
	
		[DebuggerHidden]
		public override bool Equals (object value) {
			for (StoreHrrPair<T0, T1> x = this, y = value as StoreHrrPair<T0, T1>; ; ) {
				if (ReferenceEquals (x, y))
					return true;
	
				if (y == null)
					return false;
	
				if (!(EqualityComparer<T0>.Default.Equals (this.first, y.first)))
					return false;

				// As in the other classes, Second is reached only after First compared equal.
				if (!(EqualityComparer<T1>.Default.Equals (this.second, y.second)))
					return false;

				return true;
			}
		}
		
		#endregion
	
		#region GetHashCode
	
		[DebuggerHidden]
		public override int GetHashCode() {
			// Follows the same (C + h0) * M + h1 form, with this class's own seed in C.
			return
				((unchecked(-1714932309 * -1521134295) +
				EqualityComparer<T0>.Default.GetHashCode (this.first)) * -1521134295
				+ EqualityComparer<T1>.Default.GetHashCode (this.second));
		}
		
		#endregion
	
		#region ToString (just for debug purposes)
	
		[DebuggerHidden]
		public override string ToString() {
		// Used only to show the pair as text. Equality and hashing never depend on it, so the
		// format key can change without affecting lookups.
		return String.Format (null, ez.fo(15),				this.first != null ? this.first.ToString() : null			,				this.second != null ? this.second.ToString() : null			);
		}
		
		#endregion
	}

	#endregion
}
