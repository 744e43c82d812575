using System;
using System.Globalization;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.Shared;

/// Version and release date of this build.
public static class Version {
  /// <summary>
  /// The value "0" makes ReleaseDate today's date; any other value must match yyyy-MM-dd or type
  /// initialization throws.
  /// </summary>
  private const string ReleasedText = "2026-02-10";

  /// Release date of this build.
  public static DateTime ReleaseDate { get; } =
    string.Equals(ReleasedText, "0")
      ? DateTime.Today
      : DateTime.ParseExact(ReleasedText, "yyyy-MM-dd", CultureInfo.InvariantCulture);

  /// Version of this build.
  public static VersionExt Current { get; } = VersionExt.parse("2.18.2");

  /// Version of this build as used in links.
  public static string CurrentForLinks { get; } = Current.ToString();
}

/// Parsing of version numbers.
internal static class VersionNumbers {
  /// Parses all parts as numbers, none when any part is not a number.
  internal static FSharpOption<FSharpList<int>> TryParseAll(FSharpList<string> parts) {
    // An empty list parses to some empty list, not none.
    if (parts.IsEmpty) {
      return FSharpOption<FSharpList<int>>.Some(FSharpList<int>.Empty);
    }

    // One bad part makes the whole result none: ["2"; "x"] gives none.
    if (!int.TryParse(parts.Head, out var number)) {
      return null;
    }

    var rest = TryParseAll(parts.Tail);
    if (rest == null) {
      return null;
    }

    return FSharpOption<FSharpList<int>>.Some(FSharpList<int>.Cons(number, rest.Value));
  }
}
