using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace przdo
{
    /// <summary>
    /// Each header lives in two places: the dictionary for case-insensitive lookup and the names
    /// list for insertion order. Every add, replace and remove must update both, or ForEach and
    /// GetNames drift from the indexer.
    /// </summary>
    internal class HttpHeaderCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HttpHeaderCollection" /> class.
        /// </summary>
        public HttpHeaderCollection()
        {
            // OrdinalIgnoreCase makes "content-type" and "Content-Type" share one entry; the names
            // list keeps whichever spelling was added first.
            this.values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            this.names = new List<string>();
        }
        /// <summary>
        /// Gets the number of distinct header names in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Counts distinct names, not values: two Add calls for the same name still give 1.
                return this.values.Count;
            }
        }
        /// <summary>
        /// Iterates through the collection and calls the
        /// specified delegate for each header,
        /// including multiple occurrences of the same header.
        /// </summary>
        /// <param name="action">
        /// Iteration delegate invoked for each header.
        /// The first parameter is a header name,
        /// the second one is a header value.
        /// </param>
        /// <param name="param">
        /// Optional parameter of the iteration delegate.
        /// </param>
        public void ForEach(Action<string, string, Object> action, Object param = null)
        {
            if(action == null)
            {
                throw new ArgumentNullException(gp.he(27545));
            }
            // Order comes from the names list, never from the dictionary; a name with no
            // dictionary entry is skipped.
            foreach (string key in this.names)
            {
                List<string> list;
                if (this.values.TryGetValue(key, out list))
                {
                    foreach(string value in list)
                    {
                        action(key, value, param);
                    }
                }
            }
        }
        /// <summary>
        /// Gets a collection of <see cref="T:System.String" /> instances that contains all keys in the collection.
        /// </summary>
        /// <returns>A <see cref="T:System.Collections.Generic.IList`1" /> of <see cref="T:System.String" /> instances.</returns>
        public IList<string> GetNames()
        {
            // Returns the internal list itself, not a copy.
            return this.names;
        }
        /// <summary>
        /// Returns a string array of all the header values for a given key.
        /// </summary>
        /// <param name="key">Header key.</param>
        /// <returns>
        /// <b>String</b> array of all the header values for the given key
        /// or an empty array if the key does not exist in the headers.
        /// </returns>
        public IList<string> GetValues(string key)
        {
            List<string> strList;
            if(!this.values.TryGetValue(key, out strList))
            {
                // A missing key yields a fresh empty array, while an existing key returns the
                // stored list itself.
                return new string[0];
            }
            return strList;
        }
        /// <summary>
        /// Key-based indexer. For details, see the remarks.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <remarks>
        /// <para>
        /// Returns the first header with the specified name when used in the <i>'Get'</i> accessor.
        /// Returns <b>null</b> if the header is not in the collection.
        /// </para>
        /// <para>
        /// Sets the value of the header if to the specified value when used in the <i>'Set'</i> accessor.
        /// If multiple headers of the same name exist in the collection,
        /// they are all removed and replaced with a single item.
        /// </para>
        /// <para>
        /// If the collection already contains the header,
        /// the value of the header is replaced with the
        /// specified value. If the header is not
        /// currently in the collection, it is added.
        /// If the value is a <b>null</b> reference, the header is removed.
        /// </para>
        /// </remarks>
        /// <returns><b>String</b> containing the header value or a <b>null</b> reference if the specified header is not in the collection.</returns>
        public string this[string name]
        {
            get
            {
                List<string> list;
                if(this.values.TryGetValue(name, out list))
                {
                    // Every stored list is created with one value and values are never removed
                    // from it, so it always has at least one item.
                    return list[0];
                }
                return null;
            }
            set
            {
                if(value == null)
                {
                    this.values.Remove(name);
                    // The names list keeps its original casing, which may differ from the name
                    // given here, so removal compares case-insensitively.
                    this.names.RemoveAll(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                    // Raised even when the name was not present.
                    this.OnHeaderRemoved(name);
                    return;
                }
                else
                {
                    List<string> list = new List<string>() { value };
                    if (!this.values.ContainsKey(name))
                    {
                        // A new name goes to the end of the order; an existing name keeps its
                        // position when replaced below.
                        this.names.Add(name);
                        this.values.Add(name, list);
                        this.OnHeaderAdded(name, value);
                        return;
                    }
                    // A fresh one-item list replaces the old one, so extra values from earlier Add
                    // calls are dropped.
                    this.values[name] = list;
                }
                this.OnHeaderReplaced(name, value);
            }
        }
        /// <summary>
        /// Add the specified header to the collection.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <param name="value">Header value.</param>
        /// <remarks>
        /// If the specified header already exists in the collection, the new value is added after the existing value.
        /// A <b>null</b> value is ignored.
        /// <para>
        /// To remove all headers from the collection, use the <see cref="Clear">Clear</see> method.
        /// </para>
        /// </remarks>
        public void Add(string name, string value)
        {
            // A null value adds nothing and raises no event.
            if (value == null)
            {
                return;
            }
            List<string> list;
            if (!this.values.TryGetValue(name, out list))
            {
                list = new List<string> { value };
                this.names.Add(name);
                this.values.Add(name, list);
            }
            else
            {
                // A repeated name keeps its first position; its values follow in the order they
                // were added. For example, adding X=a, Y=b, X=c makes ForEach yield (X,a), (X,c),
                // (Y,b).
                list.Add(value);
            }
            this.OnHeaderAdded(name, value);
        }
        /// <summary>
        /// Sets a predefined header to the specified value. A newly added header is placed at the beginning
        /// of the collection.
        /// </summary>
        /// <param name="value">Header value.</param>
        public void SetLeadingHeader(string value)
        {
            var val = value;
            if (val == null)
            {
                return;
            }
            string headerName = gp.he(27536);
            if (this.values.ContainsKey(headerName))
            {
                this[headerName] = val;
                this.OnHeaderReplaced(headerName, val);
                return;
            }
            List<string> list = new List<string>() { val };
            // Inserted at index 0 so this header comes first in ForEach and GetNames; an existing
            // header keeps its current position.
            this.names.Insert(0, headerName);
            this.values.Add(headerName, list);
            this.OnHeaderAdded(headerName, val);
        }
        /// <summary>
        /// Clears the header collection. All headers 
        /// are removed from the existing collection.
        /// </summary>
        public void Clear()
        {
            this.names.Clear();
            this.values.Clear();
            this.OnCleared();
        }
        /// <summary>
        /// Called when a header is added to the collection.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <param name="value">Header value.</param>
        protected virtual void OnHeaderAdded(string name, string value) { }
        /// <summary>
        /// Called when a header is replaced.
        /// </summary>
        /// <param name="name">Header name.</param>
        /// <param name="value">Header value.</param>
        protected virtual void OnHeaderReplaced(string name, string value) { }
        /// <summary>
        /// Called when a header is removed.
        /// </summary>
        /// <param name="name">Header name.</param>
        protected virtual void OnHeaderRemoved(string name) { }
        /// <summary>
        /// Called when the collection is cleared.
        /// </summary>
        protected virtual void OnCleared() { }
        /// <summary>
        /// Checks whether the target string contains the specified value as a separate token.
        /// The value only matches if it is preceded by the start of the string, a whitespace character or one of the
        /// supplied separators, and followed by the end of the string, a whitespace character or one of the supplied separators.
        /// </summary>
        /// <param name="target">Target string.</param>
        /// <param name="value">String to check.</param>
        /// <param name="comparison">String comparison type.</param>
        /// <param name="separators">List of accepted separators around the specified value (in addition to a whitespace character). If not provided, only whitespace is considered.</param>
        /// <returns> <b>true</b> if target contains the value; <b>false</b> otherwise.</returns>
        /// <exception cref="T:System.ArgumentNullException">target or value is <b>null</b>.</exception>
        public static bool ContainsToken(string target, string value, StringComparison comparison, params char[] separators)
        {
            if (target == null)
            {
                throw new ArgumentNullException(gp.he(27629), gp.he(27625));
            }
            if (value == null)
            {
                throw new ArgumentNullException(gp.he(27632), gp.he(27625));
            }
            // A null separators array is treated as empty, so only whitespace and the string ends
            // count as boundaries.
            char[] array = separators ?? new char[0];
            int startIndex = 0;
            // An empty target always returns false, even for an empty value.
            while (startIndex < target.Length)
            {
                int index = target.IndexOf(value, startIndex, comparison);
                if (index < 0)
                {
                    return false;
                }
                // Moving forward by one rather than by the value's length also finds overlapping
                // matches. For example, in "xab ab" with "ab", the match at 1 is rejected because
                // 'x' precedes it, and the match at 4 is accepted.
                startIndex = index + 1;
                // A match at index 0 has the start of the string as its left boundary.
                if (index > 0)
                {
                    bool precededBySeparator = char.IsWhiteSpace(target[index - 1]);
                    if (!precededBySeparator)
                    {
                        foreach (char c in array)
                        {
                            if (target[index - 1] == c)
                            {
                                precededBySeparator = true;
                                break;
                            }
                        }
                    }
                    if (!precededBySeparator)
                    {
                        continue;
                    }
                }
                int end = index + value.Length;
                // When end equals target.Length, the value runs to the end of the string, which
                // counts as a boundary.
                if (end >= target.Length || char.IsWhiteSpace(target[end]))
                {
                    return true;
                }
                foreach (char c in array)
                {
                    if (target[end] == c)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Parses the specified token into an <see cref="T:przdo.fyrjr" /> value.
        /// Returns <see cref="F:przdo.fyrjr.lxrdr" /> for an unrecognized value.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns><see cref="T:przdo.fyrjr" /> representing the token.</returns>
        public static fyrjr ParseKind(string value)
        {
            // == compares ordinally and is case-sensitive; null or any unmatched text falls
            // through to lxrdr.
            if (value == gp.he(28827))
            {
                return fyrjr.xwuhn;
            }
            if (value == gp.he(28788))
            {
                return fyrjr.ghfbc;
            }
            if (value == gp.he(32579))
            {
                return fyrjr.nnofd;
            }
            if (value == gp.he(32582))
            {
                return fyrjr.jvmtw;
            }
            if (value == gp.he(32597))
            {
                return fyrjr.blxzj;
            }
            return fyrjr.lxrdr;
        }
        /// <summary>
        /// HTTP protocol version 1.0.
        /// </summary>
        internal readonly static Version Http10 = new Version(1, 0);
        /// <summary>
        /// HTTP protocol version 1.1.
        /// </summary>
        internal readonly static Version Http11 = new Version(1, 1);
        /// <summary>
        /// HTTP header: Accept-Encoding.
        /// </summary>
        public const string AcceptEncoding = "Accept-Encoding";
        /// <summary>
        /// HTTP header: Authorization.
        /// </summary>
        public const string Authorization = "Authorization";
        /// <summary>
        /// Basic authentication mechanism.
        /// </summary>
        public const string Basic = "Basic";
        /// <summary>
        /// Digest authentication mechanism.
        /// </summary>
        public const string Digest = "Digest";
        /// <summary>
        /// HTTP header: Connection.
        /// </summary>
        public const string Connection = "Connection";
        /// <summary>
        /// HTTP header: Content-Length.
        /// </summary>
        public const string ContentLength = "Content-Length";
        /// <summary>
        /// HTTP header: Content-Type.
        /// </summary>
        public const string ContentType = "Content-Type";
        /// <summary>
        /// HTTP header: Content-Encoding.
        /// </summary>
        public const string ContentEncoding = "Content-Encoding";
        /// <summary>
        /// HTTP header: Expect.
        /// </summary>
        public const string Expect = "Expect";
        /// <summary>
        /// HTTP header: Host.
        /// </summary>
        public const string Host = "Host";
        /// <summary>
        /// HTTP header: Location.
        /// </summary>
        public const string Location = "Location";
        /// <summary>
        /// HTTP header: Transfer-Encoding.
        /// </summary>
        public const string TransferEncoding = "Transfer-Encoding";
        /// <summary>
        /// HTTP header: User-Agent.
        /// </summary>
        public const string UserAgent = "User-Agent";
        /// <summary>
        /// HTTP header: Cookie.
        /// </summary>
        public const string Cookie = "Cookie";
        /// <summary>
        /// HTTP header: Set-Cookie.
        /// </summary>
        public const string SetCookie = "Set-Cookie";
        /// <summary>
        /// HTTP header: Set-Cookie2.
        /// </summary>
        public const string SetCookie2 = "Set-Cookie2";
        /// <summary>
        /// HTTP header: Range.
        /// </summary>
        public const string Range = "Range";
        /// <summary>
        /// HTTP header value: close.
        /// </summary>
        public const string Close = "close";
        /// <summary>
        /// HTTP header value: chunked.
        /// </summary>
        public const string Chunked = "chunked";
        /// <summary>
        /// HTTP header value: keep-alive.
        /// </summary>
        public const string KeepAlive = "keep-alive";
        /// <summary>
        /// HTTP header: Last-Modified.
        /// </summary>
        public const string LastModified = "Last-Modified";
        /// <summary>
        /// HTTP header: Date.
        /// </summary>
        public const string Date = "Date";
        public const string RetryAfter = "Retry-After";
        public const string Prefer = "Prefer";
        /// <summary>
        /// Internal dictionary that contains header names and lists of values.
        /// In the case of single-value headers, the resulting list contains one item.
        /// </summary>
        private readonly Dictionary<string, List<string>> values;
        /// <summary>
        /// Internal list that contains all header names.
        /// </summary>
        private readonly List<string> names;
    }
}
