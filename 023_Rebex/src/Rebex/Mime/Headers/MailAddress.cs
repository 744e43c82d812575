using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Rebex.Mime.Headers
{
	/// <summary>
	/// A mailbox: an address (local-part@domain) with an optional display name.
	/// </summary>
	public class MailAddress
	{
		private string address;
		private string displayName;

		/// <summary>
		/// Parses "Display Name &lt;user@host&gt;", "user@host (comment)" or a bare address.
		/// </summary>
		public MailAddress(string address)
		{
			MailAddressCollection list = MailAddressCollection.Parse(address);
			if (list.Count == 0)
				throw new MimeException("Invalid mail address.");
			this.address = list[0].address;
			this.displayName = list[0].displayName;
		}

		public MailAddress(string address, string displayName)
		{
			this.address = address ?? "";
			this.displayName = displayName ?? "";
		}

		public string Address
		{
			get { return address; }
		}

		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value ?? ""; }
		}

		public string User
		{
			get { int at = address.LastIndexOf('@'); return at < 0 ? address : address.Substring(0, at); }
		}

		public string Host
		{
			get { int at = address.LastIndexOf('@'); return at < 0 ? "" : address.Substring(at + 1); }
		}

		public override string ToString()
		{
			if (displayName.Length == 0)
				return address;
			if (address.Length == 0)
				return displayName;
			return MimeCoding.QuotePhrase(displayName) + " <" + address + ">";
		}

		/// <summary>The header form: the display name as an encoded word where it is not plain ASCII.</summary>
		internal string Encode()
		{
			if (displayName.Length == 0)
				return address;
			string name = MimeCoding.IsAscii(displayName) ? MimeCoding.QuotePhrase(displayName) : MimeCoding.EncodeWord(displayName);
			return address.Length == 0 ? name : name + " <" + address + ">";
		}

		public override bool Equals(object obj)
		{
			MailAddress other = obj as MailAddress;
			return other != null && string.Equals(other.address, address, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return address.ToLowerInvariant().GetHashCode();
		}
	}

	/// <summary>
	/// The addresses of an address header (From, To, Cc, Bcc, Reply-To); groups are flattened into their members.
	/// </summary>
	public class MailAddressCollection : IEnumerable<MailAddress>
	{
		private readonly List<MailAddress> list = new List<MailAddress>();

		public MailAddressCollection()
		{
		}

		public MailAddressCollection(string addresses)
		{
			list.AddRange(Parse(addresses).list);
		}

		public int Count
		{
			get { return list.Count; }
		}

		public MailAddress this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		public void Add(MailAddress address)
		{
			if (address == null)
				throw new ArgumentNullException("address");
			list.Add(address);
		}

		public void Add(string addresses)
		{
			list.AddRange(Parse(addresses).list);
		}

		public void AddRange(IEnumerable<MailAddress> addresses)
		{
			list.AddRange(addresses);
		}

		public void Insert(int index, MailAddress address)
		{
			list.Insert(index, address);
		}

		public bool Remove(MailAddress address)
		{
			return list.Remove(address);
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public void Clear()
		{
			list.Clear();
		}

		public bool Contains(MailAddress address)
		{
			return list.Contains(address);
		}

		public int IndexOf(MailAddress address)
		{
			return list.IndexOf(address);
		}

		public IEnumerator<MailAddress> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Join(", ", list.ConvertAll(a => a.ToString()));
		}

		internal string Encode()
		{
			return string.Join(", ", list.ConvertAll(a => a.Encode()));
		}

		/// <summary>A collection of the one address.</summary>
		public static implicit operator MailAddressCollection(MailAddress address)
		{
			MailAddressCollection list = new MailAddressCollection();
			if (address != null)
				list.Add(address);
			return list;
		}

		/// <summary>
		/// Parses an address list (RFC 5322 3.4): mailboxes and groups, separated by commas, with quoted
		/// display names, comments and encoded words.
		/// </summary>
		internal static MailAddressCollection Parse(string value)
		{
			MailAddressCollection result = new MailAddressCollection();
			if (value == null)
				return result;
			StringBuilder phrase = new StringBuilder();
			StringBuilder comment = new StringBuilder();
			string angle = null;
			bool hadEncoded = false;
			int i = 0;
			while (true)
			{
				char c = i < value.Length ? value[i] : ',';
				if (c == '"')
				{
					int end = i + 1;
					StringBuilder q = new StringBuilder();
					while (end < value.Length && value[end] != '"')
					{
						if (value[end] == '\\' && end + 1 < value.Length)
							end++;
						q.Append(value[end++]);
					}
					phrase.Append(MimeCoding.DecodeWords(q.ToString()));
					i = end + 1;
				}
				else if (c == '(')
				{
					int depth = 1, end = i + 1;
					StringBuilder q = new StringBuilder();
					while (end < value.Length && depth > 0)
					{
						if (value[end] == '(') depth++;
						else if (value[end] == ')') { depth--; if (depth == 0) break; }
						q.Append(value[end++]);
					}
					comment.Append(MimeCoding.DecodeWords(q.ToString()).Trim());
					i = end + 1;
				}
				else if (c == '<')
				{
					int end = value.IndexOf('>', i + 1);
					if (end < 0) end = value.Length;
					angle = value.Substring(i + 1, end - i - 1).Trim();
					int colon = angle.LastIndexOf(':');
					if (angle.StartsWith("@") && colon > 0)
						angle = angle.Substring(colon + 1);
					i = end + 1;
				}
				else if (c == ':' && angle == null)
				{
					// a group's display name: its members follow
					phrase.Length = 0;
					i++;
				}
				else if (c == ',' || c == ';')
				{
					string text = phrase.ToString().Trim();
					if (angle != null)
					{
						result.Add(new MailAddress(angle, text.Length > 0 ? text : comment.ToString()));
					}
					else if (text.Length > 0)
					{
						string addr = hadEncoded ? text : text.Replace(" ", "");
						result.Add(new MailAddress(addr, comment.ToString()));
					}
					phrase.Length = 0;
					comment.Length = 0;
					angle = null;
					hadEncoded = false;
					if (i >= value.Length)
						break;
					i++;
				}
				else
				{
					int end = i;
					while (end < value.Length && "\"(<,;:".IndexOf(value[end]) < 0)
						end++;
					string word = value.Substring(i, end - i);
					string decoded = MimeCoding.DecodeWords(word);
					hadEncoded |= decoded != word;
					if (phrase.Length > 0 && word.Length > 0 && char.IsWhiteSpace(word[0]) && !char.IsWhiteSpace(phrase[phrase.Length - 1]))
						phrase.Append(' ');
					phrase.Append(MimeCoding.Collapse(decoded));
					i = end;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// A date and time of a message header, kept with the time zone offset it was written in.
	/// </summary>
	public class MailDateTime
	{
		private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
		private static readonly string[] Days = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

		private readonly DateTimeOffset value;

		public MailDateTime(DateTime dateTime)
		{
			value = dateTime.Kind == DateTimeKind.Utc ? new DateTimeOffset(dateTime) : new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Local));
		}

		public MailDateTime(DateTimeOffset dateTime)
		{
			value = dateTime;
		}

		public MailDateTime(DateTime dateTime, TimeSpan offset)
		{
			value = new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), offset);
		}

		public DateTime UniversalTime
		{
			get { return value.UtcDateTime; }
		}

		public DateTime LocalTime
		{
			get { return value.LocalDateTime; }
		}

		/// <summary>The time as written, in its own zone.</summary>
		public DateTime OriginalTime
		{
			get { return value.DateTime; }
		}

		/// <summary>The offset of the zone the time was written in.</summary>
		public TimeSpan TimeZone
		{
			get { return value.Offset; }
		}

		public DateTimeOffset ToDateTimeOffset()
		{
			return value;
		}

		/// <summary>RFC 5322 date-time, as "Mon, 14 Dec 2026 04:03:07 +0100".</summary>
		public override string ToString()
		{
			TimeSpan o = value.Offset;
			string zone = (o < TimeSpan.Zero ? "-" : "+") + Math.Abs(o.Hours).ToString("00") + Math.Abs(o.Minutes).ToString("00");
			DateTime t = value.DateTime;
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1} {2} {3:0000} {4:00}:{5:00}:{6:00} {7}",
				Days[(int)t.DayOfWeek], t.Day, Months[t.Month - 1], t.Year, t.Hour, t.Minute, t.Second, zone);
		}

		public override bool Equals(object obj)
		{
			MailDateTime other = obj as MailDateTime;
			return other != null && other.value.Equals(value);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		/// <summary>
		/// Parses an RFC 5322 date (day of week and seconds optional, two-digit years, named zones of RFC 822).
		/// </summary>
		public static MailDateTime Parse(string text)
		{
			MailDateTime result;
			if (!TryParse(text, out result))
				throw new MimeException("Invalid date: " + text);
			return result;
		}

		internal static bool TryParse(string text, out MailDateTime result)
		{
			result = null;
			if (text == null)
				return false;
			int paren = text.IndexOf('(');
			if (paren >= 0)
				text = text.Substring(0, paren);
			string[] tokens = text.Replace(",", " ").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			int k = 0;
			if (k < tokens.Length && !char.IsDigit(tokens[k][0]))
				k++;
			if (tokens.Length - k < 4)
				return false;
			int day, year, month = -1;
			if (!int.TryParse(tokens[k], out day))
				return false;
			for (int m = 0; m < 12; m++)
				if (tokens[k + 1].StartsWith(Months[m], StringComparison.OrdinalIgnoreCase))
					month = m + 1;
			if (month < 0 || !int.TryParse(tokens[k + 2], out year))
				return false;
			if (tokens[k + 2].Length <= 2)
				year += year < 50 ? 2000 : 1900;
			string[] hms = tokens[k + 3].Split(':');
			int h, mi, s = 0;
			if (hms.Length < 2 || !int.TryParse(hms[0], out h) || !int.TryParse(hms[1], out mi) || (hms.Length > 2 && !int.TryParse(hms[2], out s)))
				return false;
			TimeSpan offset = TimeSpan.Zero;
			if (tokens.Length > k + 4)
			{
				string z = tokens[k + 4];
				int n;
				if ((z[0] == '+' || z[0] == '-') && z.Length == 5 && int.TryParse(z.Substring(1), out n))
				{
					offset = new TimeSpan(n / 100, n % 100, 0);
					if (z[0] == '-')
						offset = -offset;
				}
				else
				{
					switch (z.ToUpperInvariant())
					{
						case "EST": offset = TimeSpan.FromHours(-5); break;
						case "EDT": offset = TimeSpan.FromHours(-4); break;
						case "CST": offset = TimeSpan.FromHours(-6); break;
						case "CDT": offset = TimeSpan.FromHours(-5); break;
						case "MST": offset = TimeSpan.FromHours(-7); break;
						case "MDT": offset = TimeSpan.FromHours(-6); break;
						case "PST": offset = TimeSpan.FromHours(-8); break;
						case "PDT": offset = TimeSpan.FromHours(-7); break;
					}
				}
			}
			try
			{
				result = new MailDateTime(new DateTimeOffset(year, month, day, h, mi, Math.Min(s, 59), offset));
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}
	}

	/// <summary>The message identifiers of an In-Reply-To or References header.</summary>
	public class MessageIdCollection : List<MessageId>
	{
		internal static MessageIdCollection Parse(string value)
		{
			MessageIdCollection list = new MessageIdCollection();
			int pos = 0;
			while (true)
			{
				int start = value.IndexOf('<', pos);
				int end = start < 0 ? -1 : value.IndexOf('>', start);
				if (end < 0)
					break;
				list.Add(new MessageId(value.Substring(start, end - start + 1)));
				pos = end + 1;
			}
			return list;
		}

		public override string ToString()
		{
			return string.Join(" ", ConvertAll(id => id.ToString()));
		}
	}

	/// <summary>
	/// A message or content identifier (RFC 5322 msg-id), held without its angle brackets.
	/// </summary>
	public class MessageId
	{
		private readonly string id;

		/// <summary>A new unique identifier.</summary>
		public MessageId()
		{
			string host = System.Net.Dns.GetHostName();
			if (host.Length == 0 || !MimeCoding.IsAscii(host) || host.IndexOf(' ') >= 0)
				host = "localhost";
			id = Guid.NewGuid().ToString("N") + "@" + host;
		}

		public MessageId(string id)
		{
			if (id == null)
				throw new ArgumentNullException("id");
			id = id.Trim();
			if (id.StartsWith("<") && id.EndsWith(">"))
				id = id.Substring(1, id.Length - 2);
			this.id = id;
		}

		public string Id
		{
			get { return id; }
		}

		public override string ToString()
		{
			return "<" + id + ">";
		}

		public override bool Equals(object obj)
		{
			MessageId other = obj as MessageId;
			return other != null && other.id == id;
		}

		public override int GetHashCode()
		{
			return id.GetHashCode();
		}
	}
}
