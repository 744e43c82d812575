// Part of the Microsoft Graph stand-in (see GraphServer.cs): the OData query options of a message listing
// ($filter, $search, $orderby, $select) evaluated on the in-memory messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stubs.GraphServer
{
    internal sealed class GraphQuery
    {
        private readonly List<string> tokens;
        private int position;

        private GraphQuery(string text)
        {
            tokens = Regex.Matches(text, @"'(?:[^']|'')*'|\(|\)|,|[^\s(),]+").Select(m => m.Value).ToList();
        }

        public static IEnumerable<GraphMessage> Apply(IEnumerable<GraphMessage> messages, Dictionary<string, string> query)
        {
            if (query.TryGetValue("$search", out string search) && query.ContainsKey("$filter"))
            {
                throw new GraphError(400, "ErrorInvalidUrlQuery", "The query parameter '$filter' is not supported with '$search'.");
            }
            if (query.TryGetValue("$filter", out string filter))
            {
                var parsed = new GraphQuery(filter);
                var predicate = parsed.ParseOr();
                if (parsed.position != parsed.tokens.Count)
                {
                    throw new GraphError(400, "BadRequest", "Invalid filter clause: syntax error at '" + parsed.tokens[parsed.position] + "'.");
                }
                messages = messages.Where(m => predicate(m) is bool b && b);
            }
            if (search != null)
            {
                messages = messages.Where(m => Matches(m, search.Trim().Trim('"').Replace("\\\"", "\"")));
            }
            var ordered = messages.OrderByDescending(m => m.ReceivedDateTime);
            if (query.TryGetValue("$orderby", out string orderBy))
            {
                bool first = true;
                foreach (string clause in orderBy.Split(','))
                {
                    var words = clause.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    bool descending = words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                    Func<GraphMessage, object> key = m => m.Property(words[0]);
                    ordered = first
                        ? (descending ? messages.OrderByDescending(key, Comparer<object>.Create(Compare)) : messages.OrderBy(key, Comparer<object>.Create(Compare)))
                        : (descending ? ordered.ThenByDescending(key, Comparer<object>.Create(Compare)) : ordered.ThenBy(key, Comparer<object>.Create(Compare)));
                    first = false;
                }
            }
            return ordered;
        }

        /// <summary>The properties that $select names; null when all are wanted.</summary>
        public static ISet<string> Select(Dictionary<string, string> query)
        {
            return query.TryGetValue("$select", out string select) ? new HashSet<string>(select.Split(',').Select(s => s.Trim())) : null;
        }

        /// <summary>$search: words in the subject, body, sender or recipients; "property:value" in that property only.</summary>
        private static bool Matches(GraphMessage message, string search)
        {
            string property = null;
            int colon = search.IndexOf(':');
            if (colon > 0 && Regex.IsMatch(search.Substring(0, colon), "^[a-zA-Z]+$"))
            {
                property = search.Substring(0, colon).ToLowerInvariant();
                search = search.Substring(colon + 1).Trim('"');
            }
            var fields = new List<string>();
            if (property == null || property == "subject") fields.Add(message.Subject);
            if (property == null || property == "body") fields.Add(message.BodyContent);
            if (property == null || property == "from") fields.AddRange(message.From.SelectMany(a => new[] { a.Name, a.Address }));
            if (property == null || property == "to") fields.AddRange(message.To.SelectMany(a => new[] { a.Name, a.Address }));
            if (property == "attachment") fields.AddRange(message.Attachments.Select(a => a.Name));
            return search.Split(' ', StringSplitOptions.RemoveEmptyEntries).All(word => fields.Any(f => f != null && f.Contains(word, StringComparison.OrdinalIgnoreCase)));
        }

        private string Next()
        {
            if (position >= tokens.Count)
            {
                throw new GraphError(400, "BadRequest", "Invalid filter clause: unexpected end.");
            }
            return tokens[position++];
        }

        private bool Take(string word)
        {
            if (position < tokens.Count && tokens[position].Equals(word, StringComparison.OrdinalIgnoreCase))
            {
                position++;
                return true;
            }
            return false;
        }

        private Func<GraphMessage, object> ParseOr()
        {
            var left = ParseAnd();
            while (Take("or"))
            {
                var l = left;
                var r = ParseAnd();
                left = m => l(m) is true || r(m) is true;
            }
            return left;
        }

        private Func<GraphMessage, object> ParseAnd()
        {
            var left = ParseComparison();
            while (Take("and"))
            {
                var l = left;
                var r = ParseComparison();
                left = m => l(m) is true && r(m) is true;
            }
            return left;
        }

        private Func<GraphMessage, object> ParseComparison()
        {
            if (Take("not"))
            {
                var inner = ParseComparison();
                return m => !(inner(m) is true);
            }
            var left = ParseOperand();
            if (position < tokens.Count)
            {
                string op = tokens[position].ToLowerInvariant();
                if (op == "eq" || op == "ne" || op == "gt" || op == "ge" || op == "lt" || op == "le")
                {
                    position++;
                    var right = ParseOperand();
                    return m =>
                    {
                        int c = Compare(left(m), right(m));
                        switch (op)
                        {
                            case "eq": return c == 0;
                            case "ne": return c != 0;
                            case "gt": return c > 0;
                            case "ge": return c >= 0;
                            case "lt": return c < 0;
                            default: return c <= 0;
                        }
                    };
                }
            }
            return left;
        }

        private Func<GraphMessage, object> ParseOperand()
        {
            string token = Next();
            if (token == "(")
            {
                var inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (token.StartsWith("'", StringComparison.Ordinal))
            {
                string text = token.Substring(1, token.Length - 2).Replace("''", "'");
                return m => text;
            }
            switch (token.ToLowerInvariant())
            {
                case "true": return m => true;
                case "false": return m => false;
                case "null": return m => null;
                case "contains":
                case "startswith":
                case "endswith":
                    Expect("(");
                    var a = ParseOperand();
                    Expect(",");
                    var b = ParseOperand();
                    Expect(")");
                    string function = token.ToLowerInvariant();
                    return m =>
                    {
                        string x = a(m) as string ?? "", y = b(m) as string ?? "";
                        return function == "contains" ? x.Contains(y, StringComparison.OrdinalIgnoreCase)
                            : function == "startswith" ? x.StartsWith(y, StringComparison.OrdinalIgnoreCase)
                            : x.EndsWith(y, StringComparison.OrdinalIgnoreCase);
                    };
            }
            if (DateTime.TryParse(token, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime date) && char.IsDigit(token[0]) && token.Contains('-'))
            {
                return m => date;
            }
            if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
            {
                return m => number;
            }
            return m => m.Property(token);
        }

        private void Expect(string token)
        {
            if (Next() != token)
            {
                throw new GraphError(400, "BadRequest", "Invalid filter clause: '" + token + "' expected.");
            }
        }

        private static int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                return x == null && y == null ? 0 : x == null ? -1 : 1;
            }
            if (x is string s && y is string t)
            {
                return string.Compare(s, t, StringComparison.OrdinalIgnoreCase);
            }
            if (x is IComparable c && x.GetType() == y.GetType())
            {
                return c.CompareTo(y);
            }
            throw new GraphError(400, "BadRequest", "Invalid filter clause: incompatible operands.");
        }
    }
}
