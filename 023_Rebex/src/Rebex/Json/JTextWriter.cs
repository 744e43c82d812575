using System;
using System.IO;
using System.Text;

namespace Rebex.Json
{
	/// <summary>
	///		Class that represents JSON text writer based on <see cref="TextWriter" />.
	/// </summary>
	internal class JTextWriter : TextWriter
	{
		#region Private fields

		/// <summary>
		/// All output, the encoding, the format provider and the newline string go through this
		/// writer. It is null after DetachInnerWriter or Dispose(true), and any member that
		/// forwards to it then throws NullReferenceException.
		/// </summary>
		private TextWriter _innerTextWriter;
		/// <summary>
		/// Set only by Dispose(true). Once it is set, ReInit and ExchangeInnerTextWriter refuse to
		/// attach another inner writer.
		/// </summary>
		private bool _isDisposed;

		#endregion

		#region Constructors

		/// <summary>
		///		Initializes a new instance of the <see cref="JTextWriter" /> class.
		/// </summary>
		/// <param name="innerTextWriter">Text writer for write JSON directly.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="innerTextWriter"/> is null.
		/// </exception>
		public JTextWriter(TextWriter innerTextWriter)
		{
			// Must be false before ReInit runs, because ReInit rejects a disposed instance.
			_isDisposed = false;
			// Uses the same null check as later reattachment, so a null argument throws
			// ArgumentNullException here as well.
			ReInit(innerTextWriter);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the character encoding in which the output is written.
		/// </summary>
		/// <value>
		/// The character encoding in which the output is written.
		/// </value>
		public override Encoding Encoding
		{
			// Taken from the inner writer, because this class has no encoder or buffer of its own.
			get { return _innerTextWriter.Encoding; }
		}

		#endregion

		#region InternalWriteJ* methods

		/// <summary>
		/// Writes the start of the JSON document to the stream.
		/// </summary>
		public virtual void WriteStartJDocument()
		{
		}

		/// <summary>
		/// Writes the end of the JSON document to the stream.
		/// </summary>
		public virtual void WriteEndJDocument()
		{
		}

		/// <summary>
		/// Writes the start of the <see cref="JObject"/> to the stream.
		/// </summary>
		public virtual void WriteStartJObject()
		{
			// The structural writers emit only the bare token. Line breaks and indentation come
			// from the caller (JWriterVisitor), so one writer can serve any layout.
			this.Write('{');
		}

		/// <summary>
		/// Writes the end of the <see cref="JObject" /> to the stream.
		/// </summary>
		public virtual void WriteEndJObject()
		{
			this.Write('}');
		}

		/// <summary>
		/// Writes the <see cref="JObject" /> member separator to the stream.
		/// </summary>
		public virtual void WriteJObjectMemberSeparator()
		{
			this.Write(',');
		}

		/// <summary>
		/// Writes the start of the <see cref="JArray" /> to the stream.
		/// </summary>
		public virtual void WriteStartJArray()
		{
			this.Write('[');
		}

		/// <summary>
		/// Writes the <see cref="JArray" /> item separator to the stream.
		/// </summary>
		public virtual void WriteJArrayItemSeparator()
		{
			this.Write(',');
		}

		/// <summary>
		/// Writes the end of the <see cref="JArray" /> to the stream.
		/// </summary>
		public virtual void WriteEndJArray()
		{
			this.Write(']');
		}

		/// <summary>
		/// Writes the start of the <see cref="JObjectMember" /> to the stream.
		/// </summary>
		public virtual void WriteStartJObjectProperty(string propertyName)
		{
			// The name goes between quotes exactly as passed, and the colon follows at once. Any
			// space after the colon is added by the caller.
			this.Write(StringUtil.Format("\"{0}\":", propertyName));
		}

		/// <summary>
		/// Writes the end of the <see cref="JObjectMember" /> to the stream.
		/// </summary>
		public virtual void WriteEndJObjectProperty()
		{
		}

		#endregion

		#region WriteJValue methods

		/// <summary>
		/// Writes the <see cref="JValue" /> with specified property and type to the stream.
		/// </summary>
		/// <param name="propertyValue">
		/// <see cref="JValue" /> property value to write the text representation of. Must not null.
		/// </param>
		/// <param name="jValueType">
		/// <see cref="JValue" /> property value type (bool, number, string, null).
		/// </param>
		public virtual void WriteJValue(string propertyValue, JValueType jValueType)
		{
			// Only String values get quotes. Number, Boolean and Null text is written bare, so the
			// caller must pass text that is already formatted and, for strings, already escaped.
			// For example, ("abc", String) writes "abc" with quotes, and ("12", Number) writes 12.
			if (jValueType == JValueType.String) this.Write('"');
			this.Write(propertyValue);
			if (jValueType == JValueType.String) this.Write('"');
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(byte value)
		{
			// Formats with the explicit JConstants.DEFAULT_CULTURE provider, so the digits do not
			// depend on the current thread culture. The other numeric overloads follow the same
			// rule.
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(sbyte value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(short value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(ushort value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(int value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(uint value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(long value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(ulong value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(float value)
		{
			// Uses the default general format, so large magnitudes come out in exponent form; for
			// example, 1e20f is written as 1E+20.
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(double value)
		{
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents number with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// Number to write the text representation of.
		/// </param>
		public virtual void WriteJValue(decimal value)
		{
			// A decimal keeps the trailing zeros of its scale, so 1.50m is written as 1.50, not
			// 1.5.
			var tempValue = Convert.ToString(value, JConstants.DEFAULT_CULTURE);
			this.WriteJValue(tempValue, JValueType.Number);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents string with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// String to write the text representation of.
		/// </param>
		public virtual void WriteJValue(string value)
		{
			// Null is rejected here rather than turned into a JSON null; WriteNullJValue is the
			// way to write that.
			if (null == value)
			{
				throw new ArgumentNullException("value");
			}

			// The value is escaped first, and WriteJValue(string, JValueType) adds the surrounding
			// quotes afterwards, so the quotes themselves are never escaped.
			string escapedValue = value.ToJEscapedString();
			this.WriteJValue(escapedValue, JValueType.String);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue"/> that represents string with specified value to the stream
		/// without escaping.
		/// </summary>
		/// <param name="value">String to write the text representation of.</param>
		public virtual void WriteRawStringJValue(string value)
		{
			// The text is quoted but not escaped, so the caller must pass text that is already
			// escaped. Anything else reaches the output verbatim.
			if (null == value)
			{
				throw new ArgumentNullException("value");
			}

			this.WriteJValue(value, JValueType.String);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents logical operator with specified value to the stream.
		/// </summary>
		/// <param name="value">
		/// String to write the text representation of.
		/// </param>
		public virtual void WriteJValue(bool value)
		{
			// JSON accepts only these lowercase literals; bool.ToString would give "True" or
			// "False".
			string boolString = value ? "true" : "false";
			this.WriteJValue(boolString, JValueType.Boolean);
		}

		/// <summary>
		///		Writes the text representation of <see cref="JValue" /> that represents <see cref="DateTime" /> with specified value to the stream.
		/// </summary>
		/// <param name="dateTime">
		///		<see cref="DateTime" /> to write the text representation of.
		/// </param>
		/// <param name="dateTimeFormat">
		///		Format which is wriiten to the stream.
		///		Default value is "O". (ISO 8601)
		/// </param>
		public virtual void WriteJValue(DateTime dateTime, string dateTimeFormat = "O")
		{
			// Converted to UTC before formatting, so the default "O" format ends in "Z". A
			// DateTime of Unspecified kind is treated as local time by ToUniversalTime.
			string valueString = dateTime.ToUniversalTime().ToString(dateTimeFormat);
			this.WriteJValue(valueString, JValueType.String);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" /> that represents byte[] with specified value to the stream.
		/// </summary>
		/// <param name="data">
		/// Byte[] to write the text representation of.
		/// </param>
		public virtual void WriteJValue(byte[] data)
		{
			if (null == data)
			{
				throw new ArgumentNullException("data");
			}

			// Base64 text uses only letters, digits, '+', '/' and '=', so it is written without
			// escaping. For example, bytes {1, 2, 3} become "AQID".
			string valueString = Convert.ToBase64String(data);
			this.WriteJValue(valueString, JValueType.String);
		}

		/// <summary>
		///		Writes the text representation of <see cref="JValue" /> that represents <see cref="Guid" /> with specified value to the stream.
		/// </summary>
		/// <param name="guid">
		///		<see cref="Guid" /> to write the text representation of.
		/// </param>
		/// <param name="guidFormat">
		///		Format which is wriiten to the stream.
		///		Default value is "D".
		/// </param>
		public virtual void WriteJValue(Guid guid, string guidFormat = "D")
		{
			// "D" gives 32 hex digits in 8-4-4-4-12 groups with hyphens and no braces. That is a
			// form Guid.Parse accepts in the Guid? cast back.
			string valueString = guid.ToString(guidFormat);
			this.WriteJValue(valueString, JValueType.String);
		}

		/// <summary>
		/// Writes the text representation of <see cref="JValue" />
		/// that represents special "null" JSON value to the stream.
		/// Use this method to write a NULL value. Do not use JValue.Write(null) for that.
		/// </summary>
		public virtual void WriteNullJValue()
		{
			// Goes through the unquoted path, so the literal null is written without quotes.
			this.WriteJValue("null", JValueType.Null);
		}

		#endregion

		#region Detach/Attach inner writer

		/// <summary>
		/// Detach internal <see cref="TextWriter"/> and set it to null.
		/// </summary>
		/// <returns>
		/// Inner <see cref="TextWriter"/>.
		/// </returns>
		public TextWriter DetachInnerWriter()
		{
			// Ownership passes to the caller; this instance no longer flushes, closes or disposes
			// it.
			TextWriter result = _innerTextWriter;
			// Until ReInit attaches another writer, every forwarding member throws
			// NullReferenceException.
			_innerTextWriter = null;

			return result;
		}

		/// <summary>
		///		Reinitialize <see cref="JTextWriter" /> (actually detach/attach internal reader).
		///		Can be used for begin write new object using the same <see cref="JTextWriter" /> without disposing previous object (which causes internal <see cref="TextWriter" /> dispose too).
		/// </summary>
		/// <param name="innerTextWriter">Text writer for write JSON directly.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="innerTextWriter"/> is null.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// if <see cref="JTextWriter" /> is already disposed.
		/// </exception>
		public void ReInit(TextWriter innerTextWriter)
		{
			// The disposed check runs first, so a disposed instance reports
			// ObjectDisposedException even when the argument is also null.
			if (_isDisposed)
			{
				throw new ObjectDisposedException("JTextWriter");
			}

			if (null == innerTextWriter)
			{
				throw new ArgumentNullException("innerTextWriter");
			}

			// Any writer attached before is dropped without being flushed or disposed. Call
			// DetachInnerWriter first if it has to be released.
			_innerTextWriter = innerTextWriter;
		}

		/// <summary>
		///		Exchanges the internal text reader with specified one.
		///		Does nothing, if specified reader is null.
		///		Reader which used as internal is not disposed.
		/// </summary>
		/// <param name="newInnerTextWriter">New JSON text writer.</param>
		/// <returns>Old value of inner text writer.</returns>
		/// <exception cref="ObjectDisposedException">
		/// If reader is already disposed.
		/// </exception>
		public TextWriter ExchangeInnerTextWriter(TextWriter newInnerTextWriter)
		{
			// Checked before detaching. Otherwise ReInit would throw after the old writer was
			// already detached, and the caller would never get it back.
			if (_isDisposed)
			{
				throw new ObjectDisposedException("JTextWriter");
			}

			// A null newInnerTextWriter leaves the current inner writer attached.
			if (null == newInnerTextWriter)
			{
				return null;
			}

			TextWriter result = DetachInnerWriter();
			ReInit(newInnerTextWriter);

			return result;
		}

		#endregion

		#region TextWriter implementation

		/// <summary>
		/// Closes the current <see cref="JTextWriter"/> and the underlying stream.
		/// </summary>
		public override void Close()
		{
			// Close disposes the inner writer too; use DetachInnerWriter beforehand to keep it
			// open.
			Dispose(true);
		}

		#region Flush method

		/// <summary>
		/// Clears all buffers for the current writer and causes any buffered data to be written to the inner text writer.
		/// </summary>
		public override void Flush()
		{
			// Only forwarded, because this class buffers nothing itself.
			_innerTextWriter.Flush();
		}

		#endregion

		/// <summary>
		/// Gets an object that controls formatting.
		/// </summary>
		/// <value>
		/// An <see cref="IFormatProvider"/> object for a specific culture, or the formatting of the current culture if no other culture is specified.
		/// </value>
		public override IFormatProvider FormatProvider
		{
			get { return _innerTextWriter.FormatProvider; }
		}

		/// <summary>
		/// Gets or sets the line terminator string used by the current <see cref="JTextWriter"/>.
		/// </summary>
		/// <value>
		/// The line terminator string for the current <see cref="JTextWriter"/>.
		/// </value>
		/// <exception cref="T:System.ArgumentNullException">
		/// The value in a set operation is null.
		/// </exception>
		public override string NewLine
		{
			get { return _innerTextWriter.NewLine; }
			// The change is made on the inner writer itself, so it stays in effect after that
			// writer is detached.
			set { _innerTextWriter.NewLine = value; }
		}

		#region write implementation

		/// <summary>
		/// Writes the text representation of a Boolean value to the text stream.
		/// </summary>
		/// <param name="value">A Boolean value to write to the stream.</param>
		public override void Write(bool value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes a character to the text stream.
		/// </summary>
		/// <param name="value">The character to write to the text stream.</param>
		public override void Write(char value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes a subarray of characters to the text stream.
		/// </summary>
		/// <param name="buffer">The character array to write data from.</param>
		/// <param name="index">Starting index in the buffer.</param>
		/// <param name="count">The number of characters to write.</param>
		/// <exception cref="T:System.InvalidOperationException">
		/// The writer is currently in a closed state.
		/// </exception>
		/// <exception cref="T:System.ArgumentNullException">
		/// The buffer parameter is null.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException">
		/// The index parameter is either negative or greater than or equal to the length of the buffer or count is greater than the length of the buffer minus index.
		/// </exception>
		public override void Write(char[] buffer, int index, int count)
		{
			_innerTextWriter.Write(buffer, index, count);
		}

		/// <summary>
		/// Writes out a formatted string, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg">An object array that contains zero or more objects to format and write.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// A string or object is passed in as null.
		/// </exception>
		/// <exception cref="T:System.FormatException">
		/// The format specification in format is invalid.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		public override void Write(string format, params object[] arg)
		{
			_innerTextWriter.Write(format, arg);
		}

		/// <summary>
		/// Writes a character array to the text stream.
		/// </summary>
		/// <param name="buffer">A character array to write to the text stream.</param>
		public override void Write(char[] buffer)
		{
			_innerTextWriter.Write(buffer);
		}

		/// <summary>
		/// Writes out a formatted string, using the same semantics as the specified method.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">object to format and write.</param>
		/// <param name="arg1">object to format and write.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// A string or object is passed in as null.
		/// </exception>
		/// <exception cref="T:System.FormatException">
		/// The <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		public override void Write(string format, object arg0, object arg1)
		{
			_innerTextWriter.Write(format, arg0, arg1);
		}

		/// <summary>
		/// Writes out a formatted string, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">An object to format and write.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// A string or object is passed in as null.
		/// </exception>
		/// <exception cref="T:System.FormatException">
		/// The format specification in format is invalid.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		public override void Write(string format, object arg0)
		{
			_innerTextWriter.Write(format, arg0);
		}

		/// <summary>
		/// Writes the text representation of an object to the text stream by calling the ToString method on that object.
		/// </summary>
		/// <param name="value">The object to write to the stream.</param>
		public override void Write(object value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes out a formatted string, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">The first object to format and write.</param>
		/// <param name="arg1">The second object to format and write.</param>
		/// <param name="arg2">The third object to format and write.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// A string or object is passed in as null.
		/// </exception>
		/// <exception cref="T:System.FormatException">
		/// The format specification in format is invalid.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		public override void Write(string format, object arg0, object arg1, object arg2)
		{
			_innerTextWriter.Write(format, arg0, arg1, arg2);
		}

		/// <summary>
		/// Writes the text representation of a decimal value to the text stream.
		/// </summary>
		/// <param name="value">A decimal value to write to the stream.</param>
		public override void Write(decimal value)
		{
			// These raw overloads format with the inner writer's FormatProvider, not
			// JConstants.DEFAULT_CULTURE. Use WriteJValue for JSON numbers.
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of a double-precision floating-point value to the text stream.
		/// </summary>
		/// <param name="value">A double-precision floating-point value to write to the stream.</param>
		public override void Write(double value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte floating-point value to the text stream.
		/// </summary>
		/// <param name="value">A 4-byte floating-point value to write to the stream.</param>
		public override void Write(float value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of an 8-byte unsigned integer to the text stream.
		/// </summary>
		/// <param name="value">An 8-byte unsigned integer to write to the text stream.</param>
		public override void Write(ulong value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of an 8-byte signed integer to the text stream.
		/// </summary>
		/// <param name="value">An 8-byte signed integer to write to the text stream.</param>
		public override void Write(long value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte signed integer to the text stream.
		/// </summary>
		/// <param name="value">A 4-byte signed integer to write to the text stream.</param>
		public override void Write(int value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte unsigned integer to the text stream.
		/// </summary>
		/// <param name="value">A 4-byte unsigned integer to write to the text stream.</param>
		public override void Write(uint value)
		{
			_innerTextWriter.Write(value);
		}

		/// <summary>
		/// Writes a string to the text stream.
		/// </summary>
		/// <param name="value">The string to write to the text stream.
		/// If <paramref name="value"/> is null, nothing is written to the text stream.</param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		public override void Write(string value)
		{
			_innerTextWriter.Write(value);
		}

		#endregion

		#region writeline implementation

		/// <summary>
		/// Writes out a formatted string and a new line, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg">An object array that contains zero or more objects to format and write.</param>
		public override void WriteLine(string format, params object[] arg)
		{
			_innerTextWriter.WriteLine(format, arg);
		}

		/// <summary>
		/// Writes out a formatted string and a new line, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">The first object to format and write.</param>
		/// <param name="arg1">The second object to format and write.</param>
		/// <param name="arg2">The third object to format and write.</param>
		public override void WriteLine(string format, object arg0, object arg1, object arg2)
		{
			_innerTextWriter.WriteLine(format, arg0, arg1, arg2);
		}

		/// <summary>
		/// Writes out a formatted string and a new line, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">The first object to format and write.</param>
		/// <param name="arg1">The second object to format and write.</param>
		public override void WriteLine(string format, object arg0, object arg1)
		{
			_innerTextWriter.WriteLine(format, arg0, arg1);
		}

		/// <summary>
		/// Writes out a formatted string and a new line, using the same semantics as specified, to the text stream.
		/// </summary>
		/// <param name="format">The formatting string.</param>
		/// <param name="arg0">The object to format and write.</param>
		public override void WriteLine(string format, object arg0)
		{
			_innerTextWriter.WriteLine(format, arg0);
		}

		/// <summary>
		/// Writes the text representation of an object by calling the ToString method on this object, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The object to write. If value is null, only the line termination characters are written.</param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The StreamWriter is closed. 
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs. 
		/// </exception>
		public override void WriteLine(object value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes a string, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The string to write. If value is null, only the line termination characters are written.</param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// The StreamWriter is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs. 
		/// </exception>
		public override void WriteLine(string value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of a decimal value, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The decimal value to write.</param>
		public override void WriteLine(decimal value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of an 8-byte signed integer, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The 8-byte signed integer to write.</param>
		public override void WriteLine(long value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte floating-point value, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The 4-byte floating-point value to write.</param>
		public override void WriteLine(float value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of an 8-byte unsigned integer, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The 8-byte unsigned integer to write.</param>
		public override void WriteLine(ulong value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte unsigned integer, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The 4-byte unsigned integer to write.</param>
		public override void WriteLine(uint value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of a 4-byte signed integer, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The 4-byte signed integer to write.</param>
		public override void WriteLine(int value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes the text representation of a Boolean value, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The Boolean value to write.</param>
		public override void WriteLine(bool value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes a character array, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="buffer">A character array that contains the data to write. If buffer is null, only the line termination characters are written.</param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// <see cref="StreamWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs. 
		/// </exception>
		public override void WriteLine(char[] buffer)
		{
			_innerTextWriter.WriteLine(buffer);
		}

		/// <summary>
		/// Writes a character, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The character to write to the text stream.</param>
		public override void WriteLine(char value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes a line terminator to the text stream.
		/// </summary>
		public override void WriteLine()
		{
			_innerTextWriter.WriteLine();
		}

		/// <summary>
		/// Writes the text representation of a Double, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="value">The double-precision floating-point value to write.</param>
		public override void WriteLine(double value)
		{
			_innerTextWriter.WriteLine(value);
		}

		/// <summary>
		/// Writes a subarray of characters, followed by a line terminator, to the text stream.
		/// </summary>
		/// <param name="buffer">The character array to write data from.</param>
		/// <param name="index">Starting index in the buffer.</param>
		/// <param name="count">The number of characters to write.</param>
		/// <exception cref="T:System.InvalidOperationException">
		/// <see cref="JTextWriter"/> is closed.
		/// </exception>
		/// <exception cref="T:System.ArgumentNullException">
		/// The buffer parameter is null.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// An I/O error occurs.
		/// </exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException">
		/// The index parameter is either negative or greater than or equal to the length of the buffer or count is greater than the length of the buffer minus index.
		/// </exception>
		public override void WriteLine(char[] buffer, int index, int count)
		{
			_innerTextWriter.WriteLine(buffer, index, count);
		}

		#endregion

		#region IDisposable support

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="JTextWriter"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Only explicit disposal touches the inner writer. When disposing is false, the inner
			// writer is left to its own lifetime.
			if (disposing)
			{
				var innertextwriter = _innerTextWriter;
				// Cleared before disposing it, so a second Dispose or Close finds null and does
				// not dispose it twice.
				_innerTextWriter = null;
				// Inner text writer is not dispose only when "outer" one is disposing
				// If "outer" is finalizing, inner text reader must be finalized and disposed independently
				if (null != innertextwriter)
				{
					innertextwriter.Dispose();
				}

				// Set even when no inner writer was attached, so ReInit cannot bring this instance
				// back into use.
				_isDisposed = true;
			}

			// The base class disposal runs last, after the inner writer has been released.
			base.Dispose(disposing);
		}

		#endregion

		#endregion
	}
}
