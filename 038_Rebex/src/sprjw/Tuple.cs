/*
 * Two- and three-item immutable tuples with value equality, plus a static Tuple class whose Create
 * methods infer the type arguments.
 */
namespace sprjw {
	internal class Tuple<T1, T2> {
		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }

		public Tuple(T1 item1, T2 item2) {
			Item1 = item1;
			Item2 = item2;
		}

		/// <summary>
		/// Items are compared with their own Equals and two nulls count as equal. The obj argument
		/// must be the same closed type, so a Tuple&lt;int, string&gt; never equals a
		/// Tuple&lt;object, string&gt;.
		/// </summary>
		public override bool Equals(object obj) {
			Tuple<T1, T2> other = obj as Tuple<T1, T2>;
			if (other == null) {
				return false;
			}
			if (Item1 == null) {
				if (other.Item1 != null) {
					return false;
				}
			} else if (Item1.Equals(other.Item1) == false) {
				return false;
			}
			if (Item2 == null) {
				if (other.Item2 != null) {
					return false;
				}
			} else if (Item2.Equals(other.Item2) == false) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// XORs the item hashes, with null counted as 0. Swapped items of the same type share a
		/// hash: (1, 2) and (2, 1) both give 3. Two equal items give 0.
		/// </summary>
		public override int GetHashCode() {
			return (Item1 == null ? 0 : Item1.GetHashCode())
				^ (Item2 == null ? 0 : Item2.GetHashCode());
		}
	}
	internal class Tuple<T1, T2, T3> {
		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }
		public T3 Item3 { get; private set; }

		public Tuple(T1 item1, T2 item2, T3 item3) {
			Item1 = item1;
			Item2 = item2;
			Item3 = item3;
		}

		public override bool Equals(object obj) {
			Tuple<T1, T2, T3> other = obj as Tuple<T1, T2, T3>;
			if (other == null) {
				return false;
			}
			if (Item1 == null) {
				if (other.Item1 != null) {
					return false;
				}
			} else if (Item1.Equals(other.Item1) == false) {
				return false;
			}
			if (Item2 == null) {
				if (other.Item2 != null) {
					return false;
				}
			} else if (Item2.Equals(other.Item2) == false) {
				return false;
			}
			if (Item3 == null) {
				if (other.Item3 != null) {
					return false;
				}
			} else if (Item3.Equals(other.Item3) == false) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same null-as-0 XOR over three items; for example, (1, 2, 3) hashes to 1 ^ 2 ^ 3
		/// = 0.
		/// </summary>
		public override int GetHashCode() {
			return (Item1 == null ? 0 : Item1.GetHashCode())
				^ (Item2 == null ? 0 : Item2.GetHashCode())
				^ (Item3 == null ? 0 : Item3.GetHashCode());
		}
	}
	internal static class Tuple {
		public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
		{
			return new Tuple<T1, T2>(item1, item2);
		}

		public static Tuple<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2,
														   T3 item3) {
			return new Tuple<T1, T2, T3>(item1, item2, item3);
		}
	}
}
