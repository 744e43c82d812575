using System;

namespace Rebex.Json
{
	/// <summary>
	///		Class that represents JSON value.
	/// </summary>
	internal class JValue : JToken, IEquatable<JValue>
	{
		/// <summary>
		///		Initializes a new instance of the <see cref="JValue" /> class. 
		/// </summary>
		/// <param name="valueType">
		///		<see cref="JValueType" /> that represents type of the value.
		/// </param>
		/// <param name="value">
		///		String that represents value.
		/// </param>
		/// <param name="startPosition">Start position in JSON document, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.</param>
		/// <param name="endPosition">End position in JSON document, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.</param>
		public JValue(JValueType valueType, string value, long startPosition = UNDEFINED_POSITION_IN_TEXT, long endPosition = UNDEFINED_POSITION_IN_TEXT)
			: base(JTokenType.Value, startPosition, endPosition)
		{
			// The text is not checked against the kind, so callers must pass the JSON text form,
			// for example "true" for Boolean or "12" for Number.
			if (JValueType.Undefined == valueType) throw new ArgumentException("valueType");
			this.ValueType = valueType;
			this.Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">String value.</param>
		public JValue(string value)
			: base(JTokenType.Value)
		{
			// Null maps to the Null kind with text "null", the same result as the implicit string
			// conversion, so values built either way compare equal.
			if (null == value)
			{
				this.ValueType = JValueType.Null;
				this.Value = "null";
			}
			else
			{
				this.ValueType = JValueType.String;
				this.Value = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Boolean value.</param>
		public JValue(bool value)
			: this(JValueType.Boolean, value ? "true" : "false")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Int32 value.</param>
		public JValue(int value)
			: this(JValueType.Number, Convert.ToString(value, JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Int64 value.</param>
		public JValue(long value)
			: this(JValueType.Number, Convert.ToString(value, JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Double value.</param>
		public JValue(double value)
			: this(JValueType.Number, Convert.ToString(value, JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Single value.</param>
		public JValue(float value)
			: this(JValueType.Number, Convert.ToString(value, JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue"/> class.
		/// </summary>
		/// <param name="value">Decimal value.</param>
		public JValue(decimal value)
			: this(JValueType.Number, Convert.ToString(value, JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue" /> class.
		/// </summary>
		/// <param name="value"><see cref="System.DateTime"/> value.</param>
		public JValue(DateTime value)
			: this(JValueType.String, value.ToString("O", JConstants.DEFAULT_CULTURE))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JValue" /> class.
		/// </summary>
		/// <param name="value">Unique identifier value.</param>
		public JValue(Guid value)
			: this(JValueType.String, value.ToString("D", JConstants.DEFAULT_CULTURE))
		{
		}

		#region Public properties

		/// <summary>
		///		Type of the value.
		/// </summary>
		public JValueType ValueType { get; private set; }

		/// <summary>
		///		Value.
		/// </summary>
		public string Value { get; private set; }

		/// <summary>
		///		Gets a value indicating whether this instance is defined as int.
		/// </summary>
		/// <value>
		///		<c>true</c> if this instance is int; otherwise, <c>false</c>.
		/// </value>
		public bool IsInt
		{
			// A '.' or a negative exponent decides. "12" and "1E+20" both count as int, while "12.0" and "1E-05" do not.
			get { return this.ValueType == JValueType.Number && !this.Value.Contains(".") && this.Value.IndexOf("E-", StringComparison.OrdinalIgnoreCase) < 0; }
		}

		#endregion

		#region Value escaping

		/// <summary>
		///	Gets the escaped version of raw value string (according to JSON standards).
		/// </summary>
		/// <returns>
		///		Escaped version of raw value.
		/// </returns>
		public string GetEscapedValue()
		{
			// Returns the escaped text without surrounding quotes.
			return this.Value.ToJEscapedString();
		}

		#endregion

		#region Value comparison

		/// <summary>
		///		Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		///		true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(JValue other)
		{
			if (null == other)
			{
				return false;
			}

			// Reference comparison; JValue defines no == operator.
			if (this == other)
			{
				return true;
			}

			// The stored text is compared ordinally. Numbers equal in value but written
			// differently, such as "1.0" and "1", are therefore unequal.
			return this.ValueType == other.ValueType && this.Value == other.Value;
		}

		/// <summary>
		/// Determines whether the current <see cref="JToken"/> and the specified <see cref="JToken"/>
		/// are equal in means of value by recursively comparing all values in <see cref="JToken">JTokens</see>.
		/// </summary>
		/// <param name="other">The <see cref="JToken"/> to compare with this <see cref="JToken"/>.</param>
		/// <returns>
		///   <c>true</c> if this <see cref="JToken"/> and the specified <see cref="JToken"/>
		/// are equal in means of value by recursively comparing all values in <see cref="JToken">JTokens</see>; otherwise, <c>false</c>.
		/// </returns>
		public override bool ValueEquals(JToken other)
		{
			// Because other is typed JToken, this resolves to Equals(object), whose exact-type
			// check makes every non-JValue token unequal.
			return this.Equals(other);
		}

		#endregion

		#region Object overrides

		/// <summary>
		///		Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <returns>
		///		true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">The object to compare with the current object. </param>
		public override bool Equals(object obj)
		{
			if (null == obj)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			// An exact type match is required, so an instance of a subclass never equals a plain
			// JValue.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}

			return this.Equals((JValue)obj);
		}

		/// <summary>
		///		Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>
		///		A hash code for the current <see cref="System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			unchecked
			{
				// Combines the same two fields Equals compares, so equal values give equal hashes.
				// For example, Number 12 hashes as ((int)Number * 397) ^ "12".GetHashCode().
				return (((((int)this.ValueType * 397) ^ ((this.Value != null) ? this.Value.GetHashCode() : 0))));
			}
		}

		/// <summary>
		///		Returns a String that represents the current Object.
		/// </summary>
		/// <returns>
		///		A String that represents the current Object.
		/// </returns>
		public override string ToString()
		{
			// Meant for debugging; the output is not JSON text.
			return StringUtil.Format("ValueType: {0}, Value: {1}", this.ValueType, this.Value);
		}

		#endregion

		#region Parsing methods

		/// <summary>
		///		Parses the json text into <see cref="JValue" /> object.
		/// </summary>
		/// <param name="json">The JSON text to parse.</param>
		/// <returns>
		///		<see cref="JValue" /> object.
		/// </returns>
		/// <exception cref="System.FormatException">
		/// If the parsed object is not a <see cref="JValue" />.
		/// </exception>
		public static JValue Parse(System.IO.Stream json)
		{
			return JParser.Parse<JValue>(json);
		}

		/// <summary>
		///		Parses the json text into <see cref="JValue" /> object.
		/// </summary>
		/// <param name="json">The JSON text to parse.</param>
		/// <returns>
		///		<see cref="JValue" /> object.
		/// </returns>
		/// <exception cref="System.FormatException">
		/// If the parsed object is not a <see cref="JValue" />.
		/// </exception>
		public static JValue Parse(string json)
		{
			return JParser.Parse<JValue>(json);
		}

		#endregion

		/// <summary>
		/// Defines <see cref="JValue"/> that represents special Null value.
		/// </summary>
		public static JValue Null = new JValue(JValueType.Null, "null");
	}
}
