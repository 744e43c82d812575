/*
 * Bundles the application release date, the version and a clock function that licensing code uses
 * as its notion of time, with value equality, copying and deconstruction. Now and Today call the
 * clock on each read, so callers can pass a fixed function while Default uses local system time.
 * Equality and hashing cover the runtime type and the three stored values, so two contexts match
 * only if they hold an equal clock delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.DorviFen.Shared;

namespace Rebex.SftpServer.Licensing;

public class LicensingContext : IEquatable<LicensingContext> {
	public LicensingContext(DateTime applicationReleaseDate, VersionExt applicationVersion, Func<DateTime> nowFunc) {
		ApplicationReleaseDate = applicationReleaseDate;
		ApplicationVersion = applicationVersion;
		NowFunc = nowFunc;
	}

	/// <summary>
	/// Compared in Equals so that an instance of a derived type never equals a base instance
	/// holding the same values.
	/// </summary>
	protected virtual Type EqualityContract => typeof(LicensingContext);

	public DateTime ApplicationReleaseDate { get; init; }

	public VersionExt ApplicationVersion { get; init; }

	public Func<DateTime> NowFunc { get; init; }

	public static LicensingContext Default { get; } = new LicensingContext(ReleaseInfo.releaseDate, ReleaseInfo.versionNumber, () => DateTime.Now);

	/// <summary>
	/// Keeps the date part of a single clock call.
	/// </summary>
	public DateTime Today => Now.Date;

	public DateTime Now => NowFunc();

	public override string ToString() {
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("LicensingContext");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder)) {
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected virtual bool PrintMembers(StringBuilder builder) {
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("ApplicationReleaseDate = ");
		builder.Append(ApplicationReleaseDate.ToString());
		builder.Append(", ApplicationVersion = ");
		builder.Append((object?)ApplicationVersion);
		builder.Append(", NowFunc = ");
		builder.Append((object?)NowFunc);
		builder.Append(", Today = ");
		builder.Append(Today.ToString());
		builder.Append(", Now = ");
		// The text output calls NowFunc twice, once for Today and once for Now, so the two printed
		// times can differ.
		builder.Append(Now.ToString());
		return true;
	}

	public static bool operator !=(LicensingContext? left, LicensingContext? right) {
		return !(left == right);
	}

	public static bool operator ==(LicensingContext? left, LicensingContext? right) {
		if (ReferenceEquals(left, right)) {
			return true;
		}
		// A null left side with a non-null right side yields false.
		return left?.Equals(right) ?? false;
	}

	public override int GetHashCode() {
		// Folds the type and the three values with a fixed multiplier, covering the same members
		// that Equals compares.
		return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(ApplicationReleaseDate)) * -1521134295 + EqualityComparer<VersionExt>.Default.GetHashCode(ApplicationVersion)) * -1521134295 + EqualityComparer<Func<DateTime>>.Default.GetHashCode(NowFunc);
	}

	public override bool Equals(object? obj) {
		return Equals(obj as LicensingContext);
	}

	public virtual bool Equals(LicensingContext? other) {
		if (ReferenceEquals(this, other)) {
			return true;
		}
		// NowFunc is compared by delegate equality, not by the times it returns.
		return other is not null && EqualityContract == other.EqualityContract && EqualityComparer<DateTime>.Default.Equals(ApplicationReleaseDate, other.ApplicationReleaseDate) && EqualityComparer<VersionExt>.Default.Equals(ApplicationVersion, other.ApplicationVersion) && EqualityComparer<Func<DateTime>>.Default.Equals(NowFunc, other.NowFunc);
	}

	/// <summary>
	/// Copies the three stored values into a new instance that shares the same clock delegate.
	/// </summary>
	public virtual LicensingContext Clone() {
		return new LicensingContext(this);
	}

	protected LicensingContext(LicensingContext original) {
		ApplicationReleaseDate = original.ApplicationReleaseDate;
		ApplicationVersion = original.ApplicationVersion;
		NowFunc = original.NowFunc;
	}

	public void Deconstruct(out DateTime applicationReleaseDate, out VersionExt applicationVersion, out Func<DateTime> nowFunc) {
		applicationReleaseDate = ApplicationReleaseDate;
		applicationVersion = ApplicationVersion;
		nowFunc = NowFunc;
	}
}
