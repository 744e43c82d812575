/*
 * Maps category names to lists whose entries are plain items or further category names, and
 * answers questions over that map: direct members, leaf members, recursive expansion, and
 * splitting input into known and unknown items. Membership checks look only at the keys and at the
 * lists' direct entries.
 */
namespace Categories;

public class CategoryMap {
  private readonly System.Collections.Generic.IDictionary<string, string[]> categories;

  public CategoryMap(System.Collections.Generic.IDictionary<string, string[]> categories) =>
      this.categories = categories ?? throw new System.ArgumentNullException("categories");

  public string[] GetCategory(string name) => categories[name];

  /// <summary>
  /// Keeps only entries that are not keys themselves; for example, the intermediate encryption list
  /// yields its 9 cbc and 3des names without the nested modern macro.
  /// </summary>
  public string[] GetLeafItems(string name) => System.Linq.Enumerable.ToArray(
      System.Linq.Enumerable.Where(categories[name], item => !categories.ContainsKey(item)));

  /// <summary>
  /// Recursively replaces each key with its own expanded list, then drops repeated names from the
  /// combined result.
  /// </summary>
  public string[] Expand(string[] items) {
    var result = new System.Collections.Generic.List<string>();

    foreach (var item in items) {
      if (categories.ContainsKey(item))
        result.AddRange(Expand(categories[item]));
      else
        result.Add(item);
    }

    return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(result));
  }

  /// <summary>
  /// Keys are expanded before the membership check, so a bare key such as the all-tier macro counts
  /// as known here even though GetUnknown reports it. The known list is not deduplicated.
  /// </summary>
  public (string[], string[]) Classify(string[] items) {
    var known = new System.Collections.Generic.List<string>();
    var unknown = new System.Collections.Generic.List<string>();

    foreach (var item in items) {
      if (categories.ContainsKey(item))
        known.AddRange(Expand(categories[item]));
      else {
        if (System.Linq.Enumerable.Any(categories.Values, entries => System.Linq.Enumerable.Contains(entries, item)))
          known.Add(item);
        else
          unknown.Add(item);
      }
    }

    return (known.ToArray(), unknown.ToArray());
  }

  public string[] GetUnknown(string[] items) => System.Linq.Enumerable.ToArray(
      System.Linq.Enumerable.Where(items, item => System.Linq.Enumerable.All(categories.Values, entries => !System.Linq.Enumerable.Contains(entries, item))));
}
