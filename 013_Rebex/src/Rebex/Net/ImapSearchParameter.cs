using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Rebex.Net.Internal;
using Rebex.Mail;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an IMAP parameter to be used in Search method calls.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Instances of this class are always created as a composition of arbitrary number
    /// of simpler parameters, or <b>primitive parameters</b>.
    /// </para>
    /// <para>
    /// <b>Primitive parameters</b> bind to a search criteria depicted by a method name
    /// (e.g. <see cref="ImapSearchParameter.Arrived(DateTime)"/>, <see cref="ImapSearchParameter.Sent(DateTime)"/>).
    /// Primitive parameters contains zero or more primitive property values
    /// (e.g. <see cref="DateTime"/>, <see cref="String"/>, <see cref="ImapMessageSet"/>)
    /// (e.g. <see cref="ImapSearchParameter.Arrived(DateTime)">ImapSearchParameter.Arrived(on)</see>
    /// contains one DateTime value).
    /// </para>
    /// <para>
    /// <b>Compositive parameters</b> are are parameters that combine other parameters
    /// with <b>AND</b>, <b>OR</b> or <b>NOT</b> operator (e.g. <see cref="ImapSearchParameter.And"/>).
    /// </para>
    /// <para>
    /// Complex composition of parameters can be created by multi-level calls:<br/>
    /// <code>
    /// ImapSearchParameter p1 = ImapSearchParameter.Or(
    ///     ImapSearchParameter.All,
    ///     ImapSearchParameter.And(
    ///         ImapSearchParameter.Unread,
    ///         ImapSearchParameter.From("john.doe@example.com")));
    /// </code>
    /// </para>
    /// <para>
    /// Composition of <see cref="ImapSearchParameter"/> can be than used in <see cref="Imap.Search(ImapSearchParameter)"/>
    /// to return only messages that satisfy the search criteria.
    /// </para>
    /// <para>
    /// To reverse these operations, there is method <see cref="ToString()"/> that composes back the
    /// textual representation of composition.<br/>
    /// For example, parameters from the above example composed back by <see cref="ToString()"/> will be
    /// <c>OR (ALL) (UNSEEN FROM "john.doe@example.com")</c>.
    /// </para>
    /// </remarks>
    /// <seealso cref="Imap.Search(ImapSearchParameter)"/>
    public class ImapSearchParameter
    {
        /// <summary>
        /// Leaf parameters keep their keyword and arguments in data and leave children null. And,
        /// Or and Not keep their operands in children and leave data null. Every member branches on
        /// type to pick the right array.
        /// </summary>
        private readonly ImapSearchParameterType type;
        private readonly object[] data;

        private readonly ImapSearchParameter[] children;

        /// <summary>
        /// Sentinels for an open-ended range in Arrived and Sent. A lower bound equal to min_date
        /// means no lower bound, and an upper bound equal to max_date means no upper bound. Both
        /// are midnight values, so they compare equal to inputs truncated with .Date.
        /// </summary>
        private static readonly DateTime min_date = DateTime.MinValue.Date;
        private static readonly DateTime max_date = DateTime.MaxValue.Date;

        /// <summary>
        /// Fixed English month names, independent of the current culture, because the protocol date
        /// format expects them.
        /// </summary>
        private static readonly string[] months = new string[]
        {
            "Jan", "Feb", "Mar", "Apr", "May", "Jun",
            "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
        };

        /// <summary>
        /// Gets a <see cref="ImapSearchParameterType">parameter type</see>.
        /// </summary>
        /// <seealso cref="Name"/>
        /// <seealso cref="Value"/>
        public ImapSearchParameterType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Gets a number of child parameters. 
        /// </summary>
        /// <returns>Number of child parameters.</returns>
        /// <seealso cref="this[int]"/>
        public int ChildCount
        {
            get
            {
                // Leaves have no children array, so they report zero.
                if (this.children != null)
                {
                    return this.children.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Indexer - returns <see cref="ImapSearchParameter"/> instance within this <see cref="ImapSearchParameter"/> instance.
        /// </summary>
        /// <param name="index">Index of returned instance.</param>
        /// <returns>Instance of <see cref="ImapSearchParameter"/> at speciefied <paramref name="index"/>.</returns>
        /// <seealso cref="ChildCount"/>
        public ImapSearchParameter this[int index]
        {
            // Only And, Or and Not parameters have children. ChildCount gives the valid index
            // range.
            get { return this.children[index]; }
        }

        /// <summary>
        /// Gets a parameter name.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.type != ImapSearchParameterType.Leaf)
                {
                    return null;
                }

                // data[0] is the keyword string, except for a plain sequence-number set built by
                // MessageSet. There the set itself is stored first and is reported as "NUMBER".
                string name = this.data[0] as string;
                if (name == null)
                {
                    return "NUMBER";
                }
                return name;
            }
        }

        /// <summary>
        /// Gets a parameter value.
        /// </summary>
        public object Value
        {
            get
            {
                if (this.type != ImapSearchParameterType.Leaf)
                {
                    return null;
                }

                // A bare sequence-number set is its own value. A UID set is stored as "UID"
                // followed by the set, so it is returned from data[1] below.
                if (this.data[0] is ImapMessageSet)
                {
                    return this.data[0];
                }

                // Flag keys such as SEEN or ALL carry no argument.
                if (this.data.Length == 1)
                {
                    return null;
                }

                // HEADER carries two arguments, returned together as {name, term}.
                if (this.Name == "HEADER")
                {
                    return new string[] { (string)this.data[1], (string)this.data[2] };
                }
                return this.data[1];
            }
        }

        /// <summary>
        /// Operator constructor. The children array is stored as given, not copied.
        /// </summary>
        private ImapSearchParameter(ImapSearchParameterType type, params ImapSearchParameter[] children)
        {
            this.type = type;
            this.children = children;
        }

        /// <summary>
        /// Leaf constructor. data[0] is the keyword or a message set, and the rest are its
        /// arguments in wire order.
        /// </summary>
        private ImapSearchParameter(params object[] data)
        {
            this.type = ImapSearchParameterType.Leaf;
            this.data = data;
        }

        /// <summary>Creates search parameter with no logic type.</summary>
        private static ImapSearchParameter CreateParameter(params object[] data)
        {
            return new ImapSearchParameter(data);
        }

        /// <summary>
        /// Walks the whole tree and returns false as soon as any string argument does not survive
        /// an encode/decode round trip through encoding. The caller learns from this that the query
        /// cannot be sent in that charset. usedHeaderCommand is shared across the tree by
        /// reference. One string with a character above 127 anywhere clears it for the whole query,
        /// and nothing here sets it back to true.
        /// </summary>
        internal bool PrepareAndValidate(Encoding encoding, ref bool usedHeaderCommand)
        {
            switch (this.type)
            {
                case ImapSearchParameterType.And:
                case ImapSearchParameterType.Or:
                case ImapSearchParameterType.Not:
                    for (int i = 0; i < this.children.Length; i++)
                    {
                        if (!this.children[i].PrepareAndValidate(encoding, ref usedHeaderCommand))
                        {
                            return false;
                        }
                    }
                    return true;
                case ImapSearchParameterType.Leaf:
                    for (int i = 0; i < this.data.Length; i++)
                    {
                        string arg_value = this.data[i] as string;
                        if (arg_value != null)
                        {
                            if (usedHeaderCommand)
                            {
                                for (int j = 0; j < arg_value.Length; j++)
                                {
                                    if (arg_value[j] > 127)
                                    {
                                        usedHeaderCommand = false;
                                        break;
                                    }
                                }
                            }

                            // A character the encoding cannot hold decodes to something else, so
                            // the two strings differ. With ASCII, for example, "é" comes back as
                            // "?".
                            byte[] bytes = encoding.GetBytes(arg_value);
                            string roundtrip = encoding.GetString(bytes, 0, bytes.Length);
                            if (arg_value != roundtrip)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                default:
                    // Reached only for a type value other than And, Or, Not and Leaf.
                    throw new Exception("Invalid use of method.");
            }
        }

        internal void SerializeTo(IList result, bool useHeaderCommand)
        {
            switch (this.type)
            {
                // Conjunction has no keyword of its own, so the keys are written one after
                // another. At least two children are required. And() returns a single operand
                // unwrapped, so a one-child And is never built there.
                case ImapSearchParameterType.And:
                    if (this.children.Length < 2)
                        throw new Exception("Invalid count of arguments.");
                    for (int i = 0; i < this.children.Length; i++)
                    {
                        this.children[i].SerializeTo(result, useHeaderCommand);
                    }
                    return;

                case ImapSearchParameterType.Or:
                    if (this.children.Length < 2)
                        throw new Exception("Invalid count of arguments.");
                    this.SerializeOperatorTo(result, useHeaderCommand, 0, this.children.Length);
                    return;

                case ImapSearchParameterType.Not:
                    if (this.children.Length != 1)
                        throw new Exception("Invalid count of arguments.");
                    // A leaf holding only its keyword, such as SEEN, is a single token and can
                    // follow NOT directly. Anything else is grouped so that NOT covers the whole
                    // group. NotFrom("x") becomes NOT (FROM "x"), and a negated conjunction
                    // negates all of its keys instead of only the first.
                    if (this.children[0].Type == ImapSearchParameterType.Leaf &&
                        this.children[0].data.Length == 1)
                    {
                        result.Add("NOT");
                        this.children[0].SerializeTo(result, useHeaderCommand);
                        return;
                    }
                    result.Add("NOT");
                    result.Add(ImapSpecialString.LeftBracket);
                    this.children[0].SerializeTo(result, useHeaderCommand);
                    result.Add(ImapSpecialString.RightBracket);
                    return;

                case ImapSearchParameterType.Leaf:
                    // When the query was found to be all ASCII, address keys are rewritten as
                    // HEADER keys, so FROM "a@b" becomes HEADER "FROM" "a@b". Other leaves,
                    // including HEADER itself, fall through to the plain path below.
                    if (useHeaderCommand)
                    {
                        string name = this.data[0] as string;

                        if (name == "FROM" || name == "TO" || name == "CC" || name == "BCC")
                        {
                            result.Add("HEADER");
                            result.Add(name);
                            result.Add(this.data[1]);
                            return;
                        }
                    }

                    // Each stored argument becomes one token. Dates become dd-MMM-yyyy text and
                    // group markers pass through unchanged. Message sets use their command form,
                    // and numbers such as the Size bounds use ToString.
                    for (int i = 0; i < this.data.Length; i++)
                    {
                        object param = this.data[i];

                        if (param is DateTime)
                        {
                            result.Add(ImapSearchParameter.SerializeDateTime((DateTime)param));
                            continue;
                        }

                        if (param is ImapSpecialString)
                        {
                            result.Add(param);
                            continue;
                        }

                        if (param is ImapMessageSet)
                        {
                            result.Add(((ImapMessageSet)param).ToString());
                            continue;
                        }

                        result.Add(param.ToString());
                    }
                    return;

                default:
                    throw new Exception("Invalid use of method.");
            }
        }

        /// <summary>
        /// Writes children[index..end) as a balanced tree of binary OR keys, because the protocol's
        /// OR takes exactly two operands. For five children the split point is (0+5)/2 = 2, giving
        /// OR (OR (c0) (c1)) (OR (c2) (OR (c3) (c4))). Nesting depth therefore grows with log2 of
        /// the child count, not linearly.
        /// </summary>
        private void SerializeOperatorTo(IList result, bool useHeaderCommand, int index, int end)
        {
            int count = end - index;
            if (count <= 0)
                throw new Exception("Invalid use of method.");

            // A range of one child is reached only through recursion, and the caller has already
            // opened the group around it.
            if (count == 1)
            {
                this.children[index].SerializeTo(result, useHeaderCommand);
                return;
            }

            if (count == 2)
            {
                result.Add("OR");
                result.Add(ImapSpecialString.LeftBracket);
                this.children[index].SerializeTo(result, useHeaderCommand);
                result.Add(ImapSpecialString.RightBracket);
                result.Add(ImapSpecialString.LeftBracket);
                this.children[index + 1].SerializeTo(result, useHeaderCommand);
                result.Add(ImapSpecialString.RightBracket);
                return;
            }

            // On an odd count the left half gets fewer children. A range of three starting at
            // index 2 splits at 3, giving one child on the left and two on the right.
            int divider = (index + end) / 2;
            result.Add("OR");
            result.Add(ImapSpecialString.LeftBracket);
            this.SerializeOperatorTo(result, useHeaderCommand, index, divider);
            result.Add(ImapSpecialString.RightBracket);
            result.Add(ImapSpecialString.LeftBracket);
            this.SerializeOperatorTo(result, useHeaderCommand, divider, end);
            result.Add(ImapSpecialString.RightBracket);
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="ImapSearchParameter"/> instance.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current <see cref="ImapSearchParameter"/> instance.</returns>
        public override string ToString()
        {
            // Always serialized without the HEADER rewrite, so the text shows the FROM/TO/CC/BCC
            // keys as they were built.
            ArrayList args = new ArrayList();
            this.SerializeTo(args, false);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < args.Count; i++)
            {
                // A space separates tokens except right after an opening marker and right before a
                // closing one, giving "(UNSEEN FROM ...)" and not "( UNSEEN ... )". Markers are
                // matched by reference.
                if (i > 0 && args[i - 1] != (object)ImapSpecialString.LeftBracket && args[i] != (object)ImapSpecialString.RightBracket)
                {
                    result.Append(' ');
                }
                string s = args[i] as string;
                if (s != null)
                {
                    // Strings go through ImapSession.Quote. Markers and other objects are written
                    // by ImapPrimitives.SerializeObject.
                    result.Append(lagni.ImapStringTools.ToAString(s) ?? lagni.ImapStringTools.Quote(s));
                    continue;
                }
                result.Append(args[i]);
            }
            return result.ToString();
        }

        //
        // Search conditions
        //

        private static ImapSearchParameter[] Validate(ImapSearchParameter[] parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            // Null operands are dropped, not rejected. A new array is built only when at least one
            // null is present. An array made only of nulls ends up empty and fails the check
            // below.
            if (Array.IndexOf(parameters, null) >= 0)
            {
                // allow NULL subitems in search parameters
                List<ImapSearchParameter> validated = new List<ImapSearchParameter>();
                foreach (ImapSearchParameter p in parameters)
                    if (p != null)
                        validated.Add(p);
                parameters = validated.ToArray();
            }

            if (parameters.Length == 0)
                throw new ArgumentException("At least one search parameter must be specified.", "parameters");

            // Without nulls the caller's own array is returned and later stored as children, so
            // the two share it.
            return parameters;
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> representing conjunction of <paramref name="parameters"/>.
        /// </summary>
        /// <param name="parameters">Parameters to join by logical AND.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> representing conjunction of <paramref name="parameters"/>.</returns>
        public static ImapSearchParameter And(params ImapSearchParameter[] parameters)
        {
            parameters = Validate(parameters);
            // A single operand is returned as is, without a wrapper, because serialization
            // requires at least two children for And and Or.
            if (parameters.Length == 1)
            {
                return parameters[0];
            }
            return new ImapSearchParameter(ImapSearchParameterType.And, parameters);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> representing disjunction of <paramref name="parameters"/>.
        /// </summary>
        /// <param name="parameters">Parameters to join by logical OR.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> representing disjunction
        /// of <paramref name="parameters"/>.</returns>
        public static ImapSearchParameter Or(params ImapSearchParameter[] parameters)
        {
            parameters = Validate(parameters);
            if (parameters.Length == 1)
            {
                return parameters[0];
            }
            return new ImapSearchParameter(ImapSearchParameterType.Or, parameters);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> representing a logical negation of speciefied <paramref name="parameter"/>.
        /// </summary>
        /// <param name="parameter">Parameter to wrap with NOT operator.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> representing a logical negation of speciefied <paramref name="parameter"/>.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="parameter"/> is <see langword="null"/>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "parameter",
            Justification = "The argument is passed to a constructor of a wrapping class.")]
        public static ImapSearchParameter Not(ImapSearchParameter parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException("parameter");

            // No simplification is done, so Not(Not(x)) keeps both levels.
            return new ImapSearchParameter(ImapSearchParameterType.Not, parameter);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which internal date is equal to a specified <see cref="DateTime"/>.
        /// </summary>
        /// <param name="on">Date when the messages were received.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which internal date is equal to a specified <see cref="DateTime"/>.</returns>
        public static ImapSearchParameter Arrived(DateTime on)
        {
            // Only the date part reaches the wire; the time of day is dropped during
            // serialization.
            if (on.Year < 1970)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("on", on, "Argument is out of range of valid values.");
            return CreateParameter("ON", on);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which internal date is between two specified <see cref="DateTime">dates</see>, inclusively.
        /// </summary>
        /// <param name="since">Begin of time interval for received date.</param>
        /// <param name="before">End of time interval for received date.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which internal date is between two specified <see cref="DateTime">dates</see>, inclusively.</returns>
        public static ImapSearchParameter Arrived(DateTime since, DateTime before)
        {
            // Both bounds are truncated first, so two times on the same day compare equal and
            // collapse to a single ON key.
            since = since.Date;
            before = before.Date;
            if (since > before)
                throw new ArgumentException("Lower bound is greater that upper bound.", "since");
            // min_date is the one pre-1970 lower bound accepted, as it stands for no lower bound.
            if (since.Year < 1970 && since != ImapSearchParameter.min_date)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("since", since, "Argument is out of range of valid values.");
            if (before.Year < 1970)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("before", before, "Argument is out of range of valid values.");
            if (since == before)
                return Arrived(since);
            // 1 Mar 2020 to 5 Mar 2020 gives SINCE 01-Mar-2020 BEFORE 06-Mar-2020. A max_date
            // upper bound leaves only SINCE, and a min_date lower bound leaves only BEFORE. Both
            // ends open gives ALL.
            if (since > ImapSearchParameter.min_date)
            {
                if (before < ImapSearchParameter.max_date)
                    return And(CreateParameter("SINCE", since), CreateParameter("BEFORE", before.AddDays(1)));
                return CreateParameter("SINCE", since);
            }
            if (before < ImapSearchParameter.max_date)
            {
                return CreateParameter("BEFORE", before.AddDays(1));
            }
            return All;
        }
        
        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which is sent on a specified <see cref="DateTime"/>.
        /// </summary>
        /// <param name="on">Date when the messages were sent.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which is sent on a specified <see cref="DateTime"/>.</returns>
        public static ImapSearchParameter Sent(DateTime on)
        {
            if (on.Year < 1970)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("on", on, "Argument is out of range of valid values.");
            return CreateParameter("SENTON", on);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Date' header value is between two specified <see cref="DateTime">dates</see>, inclusively.
        /// </summary>
        /// <param name="since">Begin of time interval for sent date.</param>
        /// <param name="before">End of time interval for sent date.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Date' header value is between two specified <see cref="DateTime">dates</see>, inclusively.</returns>
        public static ImapSearchParameter Sent(DateTime since, DateTime before)
        {
            since = since.Date;
            before = before.Date;
            if (since > before)
                throw new ArgumentException("Lower bound is greater that upper bound.", "since");
            if (since.Year < 1970 && since != ImapSearchParameter.min_date)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("since", since, "Argument is out of range of valid values.");
            if (before.Year < 1970)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("before", before, "Argument is out of range of valid values.");
            if (since == before)
                return Sent(since);
            // Same mapping as Arrived, using the sent-date keys.
            if (since > ImapSearchParameter.min_date)
            {
                if (before < ImapSearchParameter.max_date)
                    return And(CreateParameter("SENTSINCE", since), CreateParameter("SENTBEFORE", before.AddDays(1)));
                return CreateParameter("SENTSINCE", since);
            }
            if (before < ImapSearchParameter.max_date)
            {
                return CreateParameter("SENTBEFORE", before.AddDays(1));
            }
            return All;
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which '[RFC-822]' size is between specified minimal and maximum values.
        /// </summary>
        /// <param name="min">The smallest value of '[RFC-822]' size of message.</param>
        /// <param name="max">The largest value of '[RFC-822]' size of message.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which '[RFC-822]' size is between specified minimal and maximum values.</returns>
        public static ImapSearchParameter Size(long min, long max)
        {
            if (min < 0)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("min", min, "Argument is out of range of valid values.");

            if (max < 0)
                throw ExceptionUtils.CreateArgumentOutOfRangeException("max", max, "Argument is out of range of valid values.");

            if (min > max)
                throw new ArgumentException("Lower bound is greater that upper bound.", "min");

            // RFC3501 LARGER and SMALLER - bound "n" is EXCLUDED.

            min--;
            // LARGER and SMALLER are strict, so the bounds are widened by one: 100..200 becomes
            // LARGER 99 SMALLER 201. max is not incremented at long.MaxValue, to avoid overflow.
            // That value means no upper bound, and so does long.MaxValue - 1 once incremented.
            if (max < long.MaxValue)
                max++;

            // After the decrement, a min of 0 or 1 is no longer positive, so no LARGER key is
            // emitted for it.
            if (min > 0)
            {
                if (max < long.MaxValue)
                    return And(CreateParameter("LARGER", min), CreateParameter("SMALLER", max));
                else
                    return CreateParameter("LARGER", min);
            }
            else
            {
                if (max < long.MaxValue)
                    return CreateParameter("SMALLER", max);
                else
                    return All;
            }
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Subject' header value contains a specified substring query term.
        /// </summary>
        /// <param name="queryTerm">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Subject' header value contains a specified substring query term.</returns>
        public static ImapSearchParameter Subject(string queryTerm)
        {
            if (queryTerm == null)
                throw new ArgumentNullException("queryTerm");

            if (queryTerm.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "queryTerm");

            return CreateParameter("SUBJECT", queryTerm);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which ('Header' + 'Body') value contains a specified substring query term.
        /// </summary>
        /// <param name="queryTerm">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which ('Header' + 'Body') value contains a specified substring query term.</returns>
        public static ImapSearchParameter FullText(string queryTerm)
        {
            if (queryTerm == null)
                throw new ArgumentNullException("queryTerm");

            if (queryTerm.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "queryTerm");

            return CreateParameter("TEXT", queryTerm);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which Message body contains a specified substring query term.
        /// </summary>
        /// <param name="queryTerm">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which Message body contains a specified substring query term.</returns>
        public static ImapSearchParameter Body(string queryTerm)
        {
            if (queryTerm == null)
                throw new ArgumentNullException("queryTerm");

            if (queryTerm.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "queryTerm");

            return CreateParameter("BODY", queryTerm);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which specified section of 'Header' value contains a specified substring query term.
        /// </summary>
        /// <param name="headerName">Section of 'Header' value; can be <see langword="null"/> or <see cref="String.Empty"/> to search for non-standard headers.</param>
        /// <param name="queryTerm">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which specified section of 'Header'
        /// value contains a specified substring query term.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "If header name is null replaced by an empty string before processing.")]
        public static ImapSearchParameter Header(string headerName, string queryTerm)
        {
            // A null header name is treated as empty, which passes the check below.
            if (headerName == null)
                headerName = "";

            // check the argument
            if (queryTerm == null)
                throw new ArgumentNullException("queryTerm");

            if (queryTerm.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "queryTerm");

            // check the content
            for (int i = 0; i < headerName.Length; i++)
            {
                // Header names are limited to ASCII letters, digits and '-'. Any other character,
                // including a space or ':', is rejected.
                char c = headerName[i];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-')
                    continue;
                throw new ArgumentException("Header name is invalid.", "headerName");
            }

            // Stored as keyword, name, term. Value returns the last two as a pair.
            return CreateParameter("HEADER", headerName, queryTerm);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'From' header value contains a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'From' header value contains a specified substring query term.</returns>
        public static ImapSearchParameter From(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            // FROM, TO, CC and BCC are the keys that SerializeTo may rewrite as HEADER keys.
            return CreateParameter("FROM", address);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'To' header value contains a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'To' header value contains a specified substring query term.</returns>
        public static ImapSearchParameter To(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return CreateParameter("TO", address);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Cc' header value contains a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Cc' header value contains a specified substring query term.</returns>
        public static ImapSearchParameter CC(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return CreateParameter("CC", address);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Bcc' header value contains a specified substring query term.
        /// </summary>
        /// <param name="address">Part of e-mail address.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Bcc' header value contains a specified substring query term.</returns>
        public static ImapSearchParameter Bcc(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return CreateParameter("BCC", address);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which has a specified keyword set.
        /// </summary>
        /// <param name="keyword">Keyword.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which has a specified keyword set.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter Keyword(string keyword)
        {
            if (keyword == null)
                throw new ArgumentNullException("keyword");

            if (keyword.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "keyword");

            lagni.ImapStringTools.CheckKeywords(new string[] { keyword });

            return CreateParameter("KEYWORD", keyword);
        }
        
        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which doesn't have a specified keyword set.
        /// </summary>
        /// <param name="keyword">Keyword.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which doesn't have a specified keyword set.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter NotKeyword(string keyword)
        {
            if (keyword == null)
                throw new ArgumentNullException("keyword");

            if (keyword.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "keyword");

            lagni.ImapStringTools.CheckKeywords(new string[] { keyword });

            return CreateParameter("UNKEYWORD", keyword);
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that select messages with specified unique message numbers.
        /// </summary>
        /// <param name="messageSet">Set of unique message numbers.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that select messages with specified unique message numbers.</returns>
        public static ImapSearchParameter MessageSet(ImapMessageSet messageSet)
        {
            if (messageSet == null)
                throw new ArgumentNullException("messageSet");

            if (messageSet.Count == 0)
                throw new ArgumentException("Message set cannot be empty.", "messageSet");

            // UID sets are sent after the UID keyword. Sequence-number sets are stored bare as the
            // only datum, which Name reports as "NUMBER".
            if (messageSet.IsUniqueIdSet)
            {
                return CreateParameter("UID", messageSet);
            }
            else
            {
                return CreateParameter(messageSet);
            }
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'From' header value doesn't contain a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'From' header value doesn't contain a specified substring query term.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="address"/> is <see langword="null"/>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter NotFrom(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            // The FROM leaf has an argument, so this serializes as NOT (FROM "address").
            return Not(CreateParameter("FROM", address));
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'To' header value doesn't contain a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'To' header value doesn't contain a specified substring query term.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="address"/> is <see langword="null"/>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter NotTo(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return Not(CreateParameter("TO", address));
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Cc' header value doesn't contain a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Cc' header value doesn't contain a specified substring query term.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="address"/> is <see langword="null"/>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter NotCC(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return Not(CreateParameter("CC", address));
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which 'Bcc' header value doesn't contain a specified substring query term.
        /// </summary>
        /// <param name="address">Cannot be <see langword="null"/> or empty <see cref="String"/>.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which 'Bcc' header value doesn't contain a specified substring query term.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="address"/> is <see langword="null"/>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "The parameter is checked for null.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
            Justification = "The parameter is checked for null.")]
        public static ImapSearchParameter NotBcc(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");

            if (address.Length == 0)
                throw new ArgumentException("String cannot have zero length.", "address");

            return Not(CreateParameter("BCC", address));
        }
        
        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which has all of a series of specified flags (equal or more set) set.
        /// </summary>
        /// <param name="flags">Flags that need to be set for a message to be a match.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which has all of a series of specified flags (equal or more set) set.</returns>
        public static ImapSearchParameter HasFlagsAllOf(ImapMessageFlags flags)
        {
            // Only the six listed flags are checked, and other bits in flags are ignored. No
            // matching flag gives ALL. One flag gives that single leaf, because And returns a lone
            // operand unwrapped.
            List<ImapSearchParameter> parameters = new List<ImapSearchParameter>();

            if ((flags & ImapMessageFlags.Answered) != 0)
                parameters.Add(CreateParameter("ANSWERED"));

            if ((flags & ImapMessageFlags.Deleted) != 0)
                parameters.Add(CreateParameter("DELETED"));

            if ((flags & ImapMessageFlags.Draft) != 0)
                parameters.Add(CreateParameter("DRAFT"));

            if ((flags & ImapMessageFlags.Flagged) != 0)
                parameters.Add(CreateParameter("FLAGGED"));

            if ((flags & ImapMessageFlags.Seen) != 0)
                parameters.Add(CreateParameter("SEEN"));

            if ((flags & ImapMessageFlags.Recent) != 0)
                parameters.Add(CreateParameter("RECENT"));

            if (parameters.Count == 0)
                return All;
            return And(parameters.ToArray());
        }

        /// <summary>
        /// Creates new instance of <see cref="ImapSearchParameter"/> that match messages which has all of a series of specified flags (equal or more set) unset.
        /// </summary>
        /// <param name="flags">Flags that need to be unset for a message to be a match.</param>
        /// <returns>New instance of <see cref="ImapSearchParameter"/> that match messages which has all of a series of specified flags (equal or more set) unset.</returns>
        public static ImapSearchParameter HasFlagsNoneOf(ImapMessageFlags flags)
        {
            List<ImapSearchParameter> parameters = new List<ImapSearchParameter>();

            if ((flags & ImapMessageFlags.Answered) != 0)
                parameters.Add(CreateParameter("UNANSWERED"));

            if ((flags & ImapMessageFlags.Deleted) != 0)
                parameters.Add(CreateParameter("UNDELETED"));

            if ((flags & ImapMessageFlags.Draft) != 0)
                parameters.Add(CreateParameter("UNDRAFT"));

            if ((flags & ImapMessageFlags.Flagged) != 0)
                parameters.Add(CreateParameter("UNFLAGGED"));

            if ((flags & ImapMessageFlags.Seen) != 0)
                parameters.Add(CreateParameter("UNSEEN"));

            // There is no negated RECENT key, so OLD stands for "Recent not set".
            if ((flags & ImapMessageFlags.Recent) != 0)
                parameters.Add(CreateParameter("OLD"));

            if (parameters.Count == 0)
                return All;
            return And(parameters.ToArray());
        }

        /// <summary>
        /// Gets primitive parameter that matches messages which has their IMAP 'Recent' flag set.
        /// </summary>
        /// <value>Instance of primitive parameter that matches messages which has their IMAP 'Recent' flag set.</value>
        public static ImapSearchParameter Recent
        {
            // Each get builds a new leaf.
            get { return CreateParameter("RECENT"); }
        }

        /// <summary>
        /// Gets primitive parameter that matches messages which has their IMAP 'Deleted' flag set.
        /// </summary>
        /// <value>Instance of primitive parameter that matches messages which has their IMAP 'Deleted' flag set.</value>
        public static ImapSearchParameter Deleted
        {
            get { return CreateParameter("DELETED"); }
        }

        /// <summary>
        /// Gets primitive parameter that matches messages which has their IMAP 'Recent' flag set and are not seen yet.
        /// </summary>
        /// <value>Instance of primitive parameter that matches new messages.</value>
        public static ImapSearchParameter New
        {
            get { return CreateParameter("NEW"); }
        }

        /// <summary>
        /// Gets primitive parameter that match messages which doesn't have their IMAP 'Recent' flag set.
        /// </summary>
        /// <value>Instance of primitive parameter that matches messages which doesn't have their IMAP 'Recent' flag set.</value>
        public static ImapSearchParameter NotRecent
        {
            get { return CreateParameter("OLD"); }
        }

        /// <summary>
        /// Gets primitive parameter that match messages which doesn't have their IMAP 'Seen' flag set.
        /// </summary>
        /// <value>Instance of primitive parameter that matches messages which doesn't have their IMAP 'Seen' flag set.</value>
        public static ImapSearchParameter NotSeen
        {
            get { return CreateParameter("UNSEEN"); }
        }

        /// <summary>
        /// Gets primitive parameter that match messages which doesn't have their IMAP 'Seen' flag set.
        /// </summary>
        /// <value>Instance of primitive parameter that match messages which doesn't have their IMAP 'Seen' flag set.</value>
        public static ImapSearchParameter Unread
        {
            // Same key as NotSeen.
            get { return ImapSearchParameter.NotSeen; }
        }

        /// <summary>
        /// Gets primitive parameter that match all messages in a folder.
        /// </summary>
        /// <value>Instance of primitive parameter that match all messages in a folder.</value>
        public static ImapSearchParameter All
        {
            get { return CreateParameter("ALL"); }
        }

        private static string SerializeDateTime(DateTime date)
        {
            // Month runs 1..12, hence the -1 index. 5 March 2021 gives "05-Mar-2021", with the day
            // padded to two digits and the year to four.
            string month = ImapSearchParameter.months[date.Month - 1];
            // dd-MMM-yyyy
            return lagni.adgom.hapyi("{0:00}-{1}-{2:0000}", date.Day, month, date.Year);
        }
    }
}
