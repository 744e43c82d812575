using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rebex.Json
{
	/// <summary>
	/// Provides the abstract base class for objects in the JSON schema hierarchy.
	/// </summary>
	internal abstract class JToken : IEnumerable<JToken>
	{
		/// <summary>
		/// Indicates that <see cref="JToken"/> has "undefined" position in JSON document.
		/// </summary>
		public const int UNDEFINED_POSITION_IN_TEXT = -1;

		/// <summary>
		/// An empty <see cref="JToken"/> array.
		/// </summary>
		public static readonly JToken[] EMPTY_JTOKEN_ARRAY = new JToken[] { };

		/// <summary>
		/// Thrown by the explicit casts when the value kind does not match the requested type.
		/// </summary>
		private const string CAST_IS_NOT_SUPPORTED_ERROR = "Cast is not supported.";
		/// <summary>
		/// The placeholder receives the runtime type name, for example "JValue does not support
		/// this operation."
		/// </summary>
		private const string METHOD_ON_TYPE_NOT_SUPPORTED_ERROR = "{0} does not support this operation.";

		/// <summary>
		/// Initializes a new instance of the <see cref="JToken"/> class with specified json token type.
		/// </summary>
		/// <param name="jTokenType">Type of the json token.</param>
		/// <param name="startPosition">Start position in JSON document, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.</param>
		/// <param name="endPosition">End position in JSON document, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.</param>
		protected JToken(JTokenType jTokenType, long startPosition = UNDEFINED_POSITION_IN_TEXT, long endPosition = UNDEFINED_POSITION_IN_TEXT)
		{
			// Undefined is rejected, so every token has a concrete kind that AcceptVisitor can
			// dispatch on.
			if (JTokenType.Undefined == jTokenType)
			{
				throw new ArgumentException("jTokenType");
			}

			// -1 is the only negative start allowed; it marks a token built in code rather than
			// read from text.
			if (startPosition != UNDEFINED_POSITION_IN_TEXT && startPosition < 0)
			{
				throw new ArgumentOutOfRangeException("startPosition");
			}

			// With a defined start, the end must be at least the start: start 5 with end 4 throws.
			// With an undefined start (-1), any end of -1 or more passes.
			if (endPosition < startPosition)
			{
				throw new ArgumentOutOfRangeException("endPosition");
			}

			this.Type = jTokenType;

			this.StartPosition = startPosition;
			this.EndPosition = endPosition;
		}

		/// <summary>
		/// Gets the type of the json token.
		/// </summary>
		public JTokenType Type { get; private set; }

		/// <summary>
		/// Gets the start position of the json token, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.
		/// </summary>
		public long StartPosition { get; private set; }

		/// <summary>
		/// Gets the end position of the json token, zero-based. If is <see cref="JNode.UNDEFINED_POSITION_IN_TEXT"/> (default), this instance has "undefined" position.
		/// </summary>
		public long EndPosition { get; private set; }

		/// <summary>
		/// Gets flag that indicates whether this <see cref="JToken"/> has the position
		/// in JSON document.
		/// </summary>
		public bool HasPositionInJDocument
		{
			// The end can never be below the start, so the start alone decides whether a position
			// exists.
			get { return this.StartPosition > -1; }
		}

		/// <summary>
		/// Gets the <see cref="JToken"/> with the specified property name.
		/// For more information see <see cref="JObject"/>
		/// and <see cref="JArray"/> documentation.
		/// </summary>
		public virtual JToken this[string propertyName]
		{
			// Throws for every type that does not override the indexer, naming the runtime type in
			// the message.
			get { throw new JException(StringUtil.Format(METHOD_ON_TYPE_NOT_SUPPORTED_ERROR, this.GetType().Name)); }
			set { throw new JException(StringUtil.Format(METHOD_ON_TYPE_NOT_SUPPORTED_ERROR, this.GetType().Name)); }
		}

		/// <summary>
		/// Performs an implicit conversion from a string value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(string value)
		{
			// A null string becomes a JSON null token rather than a string, so it serializes as
			// null without quotes.
			return (null != value)
				? new JValue(JValueType.String, value)
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Char"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Char? value)
		{
			// A char becomes a one-character String value; the Char? cast back accepts only values
			// of exactly that length.
			return (value.HasValue)
				? new JValue(JValueType.String, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Single"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Single? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Double"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Double? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Decimal"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Decimal? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Int32"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Int32? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Byte"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Byte? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Int64"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Int64? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Int16"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Int16? value)
		{
			return (value.HasValue)
				? new JValue(JValueType.Number, Convert.ToString(value.Value, JConstants.DEFAULT_CULTURE))
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Boolean"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Boolean? value)
		{
			// Stored as the lowercase JSON literal, the same text JValue(bool) produces.
			return (value.HasValue)
				? new JValue(JValueType.Boolean, value.Value ? "true" : "false")
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="DateTime"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(DateTime? value)
		{
			// Goes through JValue(DateTime), which formats with "O" and keeps the value's Kind
			// without converting it to UTC.
			return (value.HasValue)
				? new JValue(value.Value)
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an implicit conversion from a nullable <see cref="Guid"/> value to a <see cref="JToken"/>.
		/// </summary>
		/// <param name="value">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator JToken(Guid? value)
		{
			// Goes through JValue(Guid), which stores the "D" form.
			return (value.HasValue)
				? new JValue(value.Value)
				: new JValue(JValueType.Null, "null");
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a string value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static explicit operator string(JToken jToken)
		{
			// A null reference gives null rather than throwing, so casts can be applied directly
			// to lookups that found nothing.
			if (null == jToken)
			{
				return null;
			}

			// Any value kind is accepted: numbers and booleans return their stored text, such as
			// "12" or "true". Only a JSON null gives null, and tokens that are not values throw
			// JException.
			if (jToken.Type == JTokenType.Value)
			{
				var jValue = jToken as JValue;

				if (jValue.ValueType != JValueType.Null)
				{
					return ((JValue)jToken).Value;
				}

				return null;
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Single"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to single.</exception>
		public static explicit operator Single?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			// Only the Number kind converts. A String value such as "12" throws JException instead
			// of being parsed. The numeric casts below follow the same rule.
			if (jValue.ValueType == JValueType.Number)
			{
				// Parsing uses JConstants.DEFAULT_CULTURE. Text outside the target range surfaces
				// as OverflowException from Convert, not as JException.
				return Convert.ToSingle(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Double"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to double.</exception>
		public static explicit operator Double?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				return Convert.ToDouble(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Decimal"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to decimal.</exception>
		/// <exception cref="T:System.OverflowException">
		/// <paramref name="value" /> is less than <see cref="F:System.Decimal.MinValue" /> or greater than <see cref="F:System.Decimal.MaxValue" />.</exception>
		public static explicit operator Decimal?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				return Convert.ToDecimal(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken" /> to a nullable <see cref="int"/> value.
		/// If the <see cref="JToken" /> is not a of <see cref="JValue" /> type or has other than <see cref="JValueType.Number" />,
		/// <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to int32.</exception>
		public static explicit operator Int32?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				// Convert.ToInt32 on text accepts integer syntax only, so "1.5" or "1E+3" throws
				// FormatException even though the kind is Number.
				return Convert.ToInt32(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Byte"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to byte.</exception>
		/// <exception cref="T:System.OverflowException">
		/// <paramref name="value" /> is less than <see cref="F:System.Byte.MinValue" /> or greater than <see cref="F:System.Byte.MaxValue" />.
		/// </exception>
		public static explicit operator Byte?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				return Convert.ToByte(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Char"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to char.</exception>
		/// <exception cref="T:System.OverflowException">
		/// <paramref name="value" /> is not a valid Unicode character; that is, it is greater than <see cref="F:System.Char.MaxValue" /> or less than <see cref="F:System.Char.MinValue" />.
		/// </exception>
		public static explicit operator Char?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			// Exactly one character of stored, unescaped text is required; "" and "ab" both throw
			// JException.
			if (jValue.ValueType == JValueType.String
				&& jValue.Value.Length == 1)
			{
				return Convert.ToChar(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="long"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to int64.</exception>
		/// <exception cref="T:System.OverflowException">
		/// <paramref name="value" /> is less than <see cref="F:System.Int64.MinValue" /> or greater than <see cref="F:System.Int64.MaxValue" />.
		/// </exception>
		public static explicit operator Int64?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				return Convert.ToInt64(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="short"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to int16.</exception>
		/// <exception cref="T:System.OverflowException">
		/// <paramref name="value" /> is less than <see cref="Int16.MinValue" /> or greater than <see cref="Int16.MaxValue" />.
		/// </exception>
		public static explicit operator Int16?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Number)
			{
				return Convert.ToInt16(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="bool"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to bool.</exception>
		public static explicit operator Boolean?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.Boolean)
			{
				// Convert.ToBoolean parses "true" and "false" regardless of case; any other text
				// throws FormatException.
				return Convert.ToBoolean(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="DateTime"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="System.FormatException">Cannot convert to DateTime.</exception>
		public static explicit operator DateTime?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.String)
			{
				// Text with a UTC or offset designator, such as the "Z" ending of a UTC "O"
				// string, is parsed into local time with Kind Local.
				return Convert.ToDateTime(jValue.Value, JConstants.DEFAULT_CULTURE);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		/// <summary>
		/// Performs an explicit conversion from a <see cref="JToken"/> to a nullable <see cref="Guid"/> value.
		/// If the <see cref="JToken"/> is not a of <see cref="JValue"/>
		/// type, <see cref="JException"/> is thrown.
		/// </summary>
		/// <param name="jToken">Value to convert from.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="input" /> is null.
		/// </exception>
		/// <exception cref="T:System.FormatException">
		///   <paramref name="input" /> does not consist of 32 hexadecimal digits.</exception>
		/// <exception cref="System.FormatException">Cannot convert to Guid.</exception>
		public static explicit operator Guid?(JToken jToken)
		{
			if (null == jToken)
			{
				return null;
			}

			var jValue = jToken as JValue;

			if (null == jValue)
			{
				throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
			}

			if (jValue.ValueType == JValueType.Null)
			{
				return null;
			}

			if (jValue.ValueType == JValueType.String)
			{
				// Guid.Parse accepts the "D" form stored by JValue(Guid), as well as the other
				// standard Guid forms.
				return Guid.Parse(jValue.Value);
			}

			throw new JException(CAST_IS_NOT_SUPPORTED_ERROR);
		}

		#region IEnumerable implementation

		/// <summary>
		/// Returns an enumerator that iterates through the elements
		/// children(<see cref="JObjectMember"/> or <see cref="JToken"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.
		/// </returns>
		public virtual IEnumerator<JToken> GetEnumerator()
		{
			// ReSharper disable once RedundantEnumerableCastCall
			return Enumerable.Empty<JToken>().GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		#region Visitors

		/// <summary>
		/// Accepts the specified visitor.
		/// </summary>
		/// <typeparam name="TContext">The type of the context.</typeparam>
		/// <param name="visitor">The visitor.</param>
		/// <param name="context">The context.</param>
		public void AcceptVisitor<TContext>(JVisitorBase<TContext> visitor, TContext context)
		{
			// Dispatch follows Type, not the runtime class. If the two disagree, the cast throws
			// InvalidCastException.
			switch (this.Type)
			{
				case JTokenType.Value:
					visitor.VisitJValue((JValue)this, context);
					return;

				case JTokenType.Object:
					visitor.VisitJObject((JObject)this, context);
					return;

				case JTokenType.Array:
					visitor.VisitJArray((JArray)this, context);
					return;

				case JTokenType.ObjectMember:
					visitor.VisitJObjectMember((JObjectMember)this, context);
					return;

				default:
					// Reached for any token kind that has no visit method.
					throw new ArgumentOutOfRangeException();
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Serializes the <see cref="JToken"/> into the specified <see cref="TextWriter "/>
		/// using default <see cref="JFormattingSettings"/> .
		/// </summary>
		/// <param name="textWriter">JSON-text writer.</param>
		public virtual void Serialize(TextWriter textWriter)
		{
			// The default layout is JFormattingSettings.Indented, the same one ToJsonString uses.
			this.Serialize(textWriter, JFormattingSettings.Indented);
		}

		/// <summary>
		/// Serializes the <see cref="JToken"/> into the specified <see cref="TextWriter "/>
		/// using specified <see cref="JFormattingSettings"/>.
		/// </summary>
		/// <param name="textWriter">JSON-text writer.</param>
		/// <param name="formattingSettings">Formatting settings.</param>
		public virtual void Serialize(TextWriter textWriter, JFormattingSettings formattingSettings)
		{
			JSerializer.Serialize(this, formattingSettings, textWriter);
		}

		/// <summary>
		/// Exports the <see cref="JToken"/> as a JSON string with default <see cref="JFormattingSettings"/>.
		/// </summary>
		/// <returns>
		/// <see cref="JToken"/> as JSON string.
		/// </returns>
		public virtual string ToJsonString()
		{
			return JSerializer.Serialize(this, JFormattingSettings.Indented);
		}

		/// <summary>
		/// Determines whether the current <see cref="JToken" /> and the specified <see cref="JToken" />
		/// are equal in means of value by recursively comparing all values in <see cref="JToken" />s.
		/// </summary>
		/// <param name="other">The <see cref="JToken" /> to compare with this <see cref="JToken" />.</param>
		/// <returns>
		///   <c>true</c> if this <see cref="JToken" /> and the specified <see cref="JToken" />
		/// are equal in means of value by recursively comparing all values in <see cref="JToken" />s; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool ValueEquals(JToken other)
		{
			// A null argument or a different token kind returns false before any visiting takes
			// place.
			if (null == other || other.Type != this.Type)
			{
				return false;
			}

			var deepEqualsVisitorContext = new DeepEqualsVisitorContext(other);
			// The visitor is a shared instance, so the comparison state and the result live in the
			// per-call context.
			this.AcceptVisitor(DeepEqualsVisitor.Default, deepEqualsVisitorContext);

			return deepEqualsVisitorContext.AreObjectEquals;
		}

		#endregion

		#region Parsing methods

		/// <summary>
		/// Parses entire JSON string into <see cref="JToken"/> object.
		/// </summary>
		/// <typeparam name="TJResult">The type of the expected result.</typeparam>
		/// <param name="json">JSON string.</param>
		/// <returns><see cref="JToken"/> object.</returns>
		/// <exception cref="FormatException">Result of the parsing is not expected type.</exception>
		public static TJResult Parse<TJResult>(Stream json)
			where TJResult : JToken
		{
			return JParser.Parse<TJResult>(json);
		}

		/// <summary>
		/// Parses entire JSON string into <see cref="JToken"/> object.
		/// </summary>
		/// <typeparam name="TJResult">The type of the expected result.</typeparam>
		/// <param name="json">JSON string.</param>
		/// <returns>
		/// <see cref="JToken"/> object.
		/// </returns>
		/// <exception cref="System.FormatException">Result of the parsing is not expected type.</exception>
		public static TJResult Parse<TJResult>(string json)
			where TJResult : JToken
		{
			return JParser.Parse<TJResult>(json);
		}

		/// <summary>
		/// Parses entire JSON string into <see cref="JToken"/> object.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns><see cref="JToken"/> object.</returns>
		public static JToken Parse(Stream json)
		{
			return JParser.Parse(json);
		}

		/// <summary>
		/// Parses entire JSON string into <see cref="JToken"/> object.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>
		/// <see cref="JToken"/> object.
		/// </returns>
		public static JToken Parse(string json)
		{
			return JParser.Parse(json);
		}

		#endregion
	}
}
