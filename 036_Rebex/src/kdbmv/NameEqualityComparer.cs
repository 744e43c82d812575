/*
 * Compares names ordinally, either exactly or ignoring case. One StringComparer field serves both
 * Equals and GetHashCode, so names it calls equal also hash alike.
 */
namespace kdbmv {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using Rebex.IO.Compression;

	internal class NameEqualityComparer : IEqualityComparer<string> {
		private IEqualityComparer<string> comparer;

		private IEqualityComparer<string> Comparer {
			get { return this.comparer; }
			set { comparer = value; }
		}

		public NameEqualityComparer(bool caseSensitive) {
			SetCaseSensitivity(caseSensitive);
		}

		/// <summary>
		/// Applies to every later Equals and GetHashCode call; hashes already stored under the old
		/// mode are not recomputed.
		/// </summary>
		public void SetCaseSensitivity(bool caseSensitive) {
			this.Comparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
		}

		public bool Equals(string x, string y) {
			return this.Comparer.Equals(x, y);
		}

		public int GetHashCode(string obj) {
			return this.Comparer.GetHashCode(obj);
		}
	}
}
