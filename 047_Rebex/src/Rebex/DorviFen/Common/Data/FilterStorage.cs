using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.DorviFen.Common.Data;

/// <summary>
/// Provides a storage for filter categories, so that group filters can be applied more cleanly.
/// </summary>
public class FilterStorage
{
	/// <summary>
	/// Initializes a categories store.
	/// </summary>
	/// <param name="categories"></param>
	public FilterStorage(IDictionary<string, string[]> categories) => this.categories = categories ?? throw new ArgumentNullException(nameof(categories));

	private readonly IDictionary<string, string[]> categories;

	/// <summary>
	/// Returns the entries of the category with the specified name.
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public string[] GetCategory(string name) => categories[name];

	/// <summary>
	/// Returns all non-category items under provided category
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public string[] GetItems(string name) => categories[name].Where(IsNotCategory).ToArray();

	/// <summary>
	/// Expands all categories in the specified group name array to their subordinate categories and merges and flattens these into a single array of all their comprised items.
	/// </summary>
	/// <param name="names"></param>
	/// <returns></returns>
	public string[] Expand(string[] names)
	{
		List<string> items = new List<string>();

		foreach (string name in names)
		{
			// Categories must not contain themselves directly or indirectly, because every nested
			// category is expanded recursively.
			if (categories.ContainsKey(name))
				items.AddRange(Expand(categories[name]));
			else
				items.Add(name);
		}

		// Duplicates across groups are removed and first-seen order is kept. For example, with a =
		// [x, b] and b = [y, x], expanding [a, z] gives [x, y, z].
		return items.Distinct().ToArray();
	}

	/// <summary>
	/// Splits the specified names into two arrays. Categories are expanded to their comprised items and, together with items
	/// contained in any category, go to the first array; all other names go to the second array.
	/// </summary>
	/// <param name="names"></param>
	/// <returns></returns>
	public (string[], string[]) Split(string[] names)
	{
		List<string> items = new List<string>();
		List<string> others = new List<string>();
		
		foreach (string name in names)
		{
			if (categories.ContainsKey(name))
				items.AddRange(Expand(categories[name]));
			else
			{
				if (categories.Values.Any(entries => entries.Contains(name)))
					items.Add(name);
				else
					others.Add(name);
			}
		}

		// Unlike Expand, duplicates are kept here.
		return (items.ToArray(), others.ToArray());
	}
	
	/// <summary>
	/// Filters a string array to include only those that are not contained in any category.
	/// </summary>
	/// <param name="names"></param>
	/// <returns></returns>
	public string[] GetUncategorized(string[] names) => names.Where(IsUncategorized).ToArray();
	
	/// <summary>
	/// Nested category names are excluded, so GetItems returns only direct entries.
	/// </summary>
	private bool IsNotCategory(string name) => !categories.ContainsKey(name);

	/// <summary>
	/// With no categories, All is true for every name, so all names count as uncategorized.
	/// </summary>
	private bool IsUncategorized(string name) => categories.Values.All(entries => !entries.Contains(name)); 
}
