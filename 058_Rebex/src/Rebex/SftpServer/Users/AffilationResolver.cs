using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.SftpServer.Users
{
    /// <summary>
    /// Resolves unknown affilitiation names in categories.
    /// </summary>
    public class AffilationResolver
    {
        /// <summary>
        /// The dictionary is kept by reference, so later changes to it by the caller show up in
        /// every lookup.
        /// </summary>
        public AffilationResolver(IDictionary<String, string[]> categories)
        {
            _categories = categories ?? throw new ArgumentNullException(nameof(categories));
        }

        /// <summary>
        /// Returns the affiliations defined for a category.
        /// </summary>
        /// <param name="category">The name of the category to resolve.</param>
        public String[] GetCategory(String category)
        {
            // Throws KeyNotFoundException when the category is not defined; nothing is expanded
            // here.
            return _categories[category];
        }

        /// <summary>
        /// Returns the affiliations of a specified category which are not categories themselves.
        /// </summary>
        /// <param name="category">The name of the category to resolve.</param>
        public String[] GetUnkownAffilations(String category)
        {
            // Only names that are not keys themselves are kept; a nested category name is dropped,
            // not expanded.
            return _categories[category].Where(affiliation => !_categories.ContainsKey(affiliation)).ToArray();
        }

        /// <summary>
        /// Expands the definitions of defined categories in the affiliations to ensure that
        /// all affiliation names are the final context names.
        /// </summary>
        public string[] Resolve(string[] affiliations)
        {
            List<string> result = new List<string>();
            foreach (string category in affiliations)
            {
                if (_categories.ContainsKey(category))
                {
                    // Recursion has no cycle check, so a category that contains itself directly or
                    // indirectly overflows the stack.
                    result.AddRange(Resolve(_categories[category]));
                }
                else
                {
                    result.Add(category);
                }
            }
            // Duplicates from overlapping categories collapse, keeping first-seen order; for
            // example, A={x,y} and B={y,z} resolve to x, y, z.
            return result.Distinct().ToArray();
        }

        /// <summary>
        /// Returns all unknown affiliations from a collection of affiliations.
        /// </summary>
        /// <param name="affiliations">The affiliations to resolve.</param>
        public (string[] known, string[] unknown) GetUnkownAffilations(string[] affiliations)
        {
            List<String> inner = new List<string>();
            List<String> unknown = new List<string>();

            foreach (string category in affiliations)
            {
                if (_categories.ContainsKey(category))
                {
                    inner.AddRange(Resolve(_categories[category]));
                }
                else
                {
                    // A name that is not a category still counts as known when it appears as a
                    // member of any category.
                    if (_categories.Values.Any(entry => entry.Contains(category)))
                    {
                        inner.Add(category);
                    }
                    else
                    {
                        unknown.Add(category);
                    }
                }
            }
            // Neither list is de-duplicated, unlike Resolve.
            return (inner.ToArray(), unknown.ToArray());
        }


        /// <summary>
        /// Returns items from args which is not a defined affilitation.
        /// </summary>
        public string[] GetUnknownItem(string[] args)
        {
            return args.Where(x => !Exists(x)).ToArray();
        }

        private bool Exists(String affiliation)
        {
            foreach (KeyValuePair<String, string[]> entry in _categories)
            {
                // This only checks membership, so a name that is only a category key counts as
                // unknown here.
                if (entry.Value.Any(affiliationName => affiliationName == affiliation))
                {
                    return true;
                }
            }
            return false;
        }


        private readonly IDictionary<String, string[]> _categories;
    }
}
