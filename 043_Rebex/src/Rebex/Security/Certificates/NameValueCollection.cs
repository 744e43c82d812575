/*
 * A name with an optional value, and an ordered list of such pairs that permits repeated names.
 */
using System.Collections.Generic;

namespace Rebex.Security.Certificates
{
	public struct NameValuePair
	{
		string _name;
		string _value;

		public string Name
		{
			get { return _name; }
		}

		public string Value
		{
			get { return _value; }
		}

		public NameValuePair(string name, string value)
		{
			// Name is required but value may be null, in which case ToString prints the name
			// followed by '=' and nothing after it.
			_name = name ?? throw new System.ArgumentNullException("name");
			_value = value;
		}

		public override string ToString()
		{
			return string.Format("{0}={1}", _name, _value);
		}
	}

	public class NameValueCollection : List<NameValuePair>
	{
		public NameValueCollection()
		{
		}
	}
}
