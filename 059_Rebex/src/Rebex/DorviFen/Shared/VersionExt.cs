using System;
using System.Linq;

namespace Rebex.DorviFen.Shared;

/// <summary>
/// Version number of any length ("2.21.1"), as ReleaseInfo and the licensing context hold it.
/// Equal when all parts are equal; ordered part by part, then the shorter first.
/// </summary>
public sealed class VersionExt : IEquatable<VersionExt>, IComparable<VersionExt>, IComparable {
	private readonly int[] parts;

	private VersionExt(int[] parts) {
		this.parts = parts;
	}

	/// <summary>
	/// Parses dot-separated numbers; throws FormatException when a part is not a number.
	/// </summary>
	public static VersionExt parse(string text) {
		if (text == null) {
			throw new ArgumentNullException(nameof(text));
		}
		return new VersionExt(text.Split('.').Select(part => int.Parse(part, System.Globalization.CultureInfo.InvariantCulture)).ToArray());
	}

	public override string ToString() {
		return string.Join(".", parts);
	}

	public int CompareTo(VersionExt other) {
		if (other is null) {
			return 1;
		}
		for (int i = 0; i < Math.Min(parts.Length, other.parts.Length); i++) {
			if (parts[i] != other.parts[i]) {
				return parts[i].CompareTo(other.parts[i]);
			}
		}
		return parts.Length.CompareTo(other.parts.Length);
	}

	public int CompareTo(object obj) {
		return CompareTo(obj as VersionExt);
	}

	public bool Equals(VersionExt other) {
		return other is not null && parts.SequenceEqual(other.parts);
	}

	public override bool Equals(object obj) {
		return Equals(obj as VersionExt);
	}

	public override int GetHashCode() {
		return parts.Aggregate(17, (hash, part) => hash * 31 + part);
	}
}
