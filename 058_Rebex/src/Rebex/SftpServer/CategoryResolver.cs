/*
 * Answers questions about names using a map from each category name to its member names, where a
 * member may itself be a category name. Expand flattens categories recursively. Split sorts input
 * names into those the map knows and those it does not. GetDirectMembers and GetUncategorized
 * filter names by category membership. The map reference is kept as given, so later changes the
 * caller makes to it are seen here.
 */
using System;
using System.Collections.Generic;

namespace Rebex.SftpServer
{
    public class CategoryResolver
    {
        private readonly IDictionary<string, string[]> _categories;

        public CategoryResolver(IDictionary<string, string[]> categories)
        {
            // A null map is rejected at once, so no other method needs a null check.
            _categories = categories ?? throw new ArgumentNullException(v.am(21414));
        }

        /// <summary>
        /// An unknown name falls through to the dictionary indexer, which throws
        /// KeyNotFoundException.
        /// </summary>
        public string[] GetCategory(string name)
        {
            return _categories[name];
        }

        /// <summary>
        /// Keeps only members that are not themselves category keys. With
        /// {"all":["a","grp"],"grp":["b"]}, GetDirectMembers("all") gives ["a"].
        /// </summary>
        public string[] GetDirectMembers(string name)
        {
            return System.Linq.Enumerable.ToArray(
                System.Linq.Enumerable.Where(
                    _categories[name],
                    new Func<string, bool>(IsNotCategory)
                )
            );
        }

        /// <summary>
        /// Recursively replaces every category name with its members. With the map above,
        /// Expand(["all","c"]) gives ["a","b","c"].
        /// </summary>
        public string[] Expand(string[] names)
        {
            List<string> list = new List<string>();
            foreach (string item in names)
            {
                if (_categories.ContainsKey(item))
                {
                    list.AddRange(Expand(_categories[item]));
                }
                else
                {
                    list.Add(item);
                }
            }
            // Distinct keeps the first occurrence of each name in order, so a name reached through
            // two categories appears once.
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(list));
        }

        /// <summary>
        /// Category names are expanded into known; a name listed as a member of any category is
        /// known as it stands; everything else is unknown. Split(["grp","a","x"]) gives (["b","a"],
        /// ["x"]). Unlike Expand, duplicates are kept.
        /// </summary>
        public ValueTuple<string[], string[]> Split(string[] names)
        {
            List<string> known = new List<string>();
            List<string> unknown = new List<string>();
            foreach (string item in names)
            {
                if (_categories.ContainsKey(item))
                {
                    known.AddRange(Expand(_categories[item]));
                }
                else if (System.Linq.Enumerable.Any(_categories.Values, members => System.Linq.Enumerable.Contains(members, item)))
                {
                    known.Add(item);
                }
                else
                {
                    unknown.Add(item);
                }
            }
            return new ValueTuple<string[], string[]>(known.ToArray(), unknown.ToArray());
        }

        /// <summary>
        /// A category key counts as uncategorized unless it is also listed as a member of some
        /// category.
        /// </summary>
        public string[] GetUncategorized(string[] names)
        {
            return System.Linq.Enumerable.ToArray(
                System.Linq.Enumerable.Where(
                    names,
                    new Func<string, bool>(IsInNoCategory)
                )
            );
        }

        private bool IsNotCategory(string name) => !_categories.ContainsKey(name);

        private bool IsInNoCategory(string name)
        {
            return System.Linq.Enumerable.All(
                _categories.Values,
                new Func<string[], bool>(DoesNotContain)
            );

            bool DoesNotContain(string[] members) => !System.Linq.Enumerable.Contains(members, name);
        }
    }
}
