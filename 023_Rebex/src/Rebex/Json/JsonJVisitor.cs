using System;
using System.IO;

namespace Rebex.Json
{
	/// <summary>
	/// Abstract class that provides the base of all visitors.
	/// </summary>
	internal abstract class JVisitorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JVisitorBase"/> class.
		/// </summary>
		protected JVisitorBase()
		{
		}
	}

	/// <summary>
	/// Generic abstract class that provides the base for all visitors.
	/// <see cref="https://en.wikipedia.org/wiki/Visitor_pattern"/>,
	/// <see cref="http://www.dofactory.com/Patterns/PatternVisitor.aspx"/>
	/// </summary>
	/// <typeparam name="TContext"></typeparam>
	internal abstract class JVisitorBase<TContext> : JVisitorBase
	{
		/// <summary>
		/// Visits the <see cref="JObject" /> instance.
		/// </summary>
		/// <param name="jObject"><see cref="JObject"/> to visit.</param>
		/// <param name="context">Context.</param>
		public abstract void VisitJObject(JObject jObject, TContext context);

		/// <summary>
		/// Visits the <see cref="JArray" /> instance.
		/// </summary>
		/// <param name="jArray"><see cref="JArray"/> to visit.</param>
		/// <param name="context">Context.</param>
		public abstract void VisitJArray(JArray jArray, TContext context);

		/// <summary>
		/// Visits the <see cref="JObjectMember" /> instance.
		/// </summary>
		/// <param name="objectMember"><see cref="JObjectMember"/> to visit.</param>
		/// <param name="context">Context.</param>
		public abstract void VisitJObjectMember(JObjectMember objectMember, TContext context);

		/// <summary>
		/// Visits the <see cref="JValue" /> instance.
		/// </summary>
		/// <param name="jValue"><see cref="JValue"/> to visit.</param>
		/// <param name="context">Context.</param>
		public abstract void VisitJValue(JValue jValue, TContext context);
	}

	/// <summary>
	/// Class for writing <see cref="JToken"/> as JSON-string into <see cref="TextWriter" /> with <see cref="JFormattingSettings"/>.
	/// </summary>
	internal class JWriterVisitor : JVisitorBase<JWriterVisitorContext>
	{
		/// <summary>
		/// Visits the <see cref="JObject" /> instance.
		/// </summary>
		/// <param name="jObject"><see cref="JObject"/> to visit.</param>
		/// <param name="context">Context - <see cref="JWriterVisitorContext"/>.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="context"/> is null.</exception>
		public override void VisitJObject(JObject jObject, JWriterVisitorContext context)
		{
			if (null == context)
			{
				throw new ArgumentNullException("context");
			}

			var jTextWriter = context.JWriter;

			// The opening brace continues the current line, after either the indentation or a
			// member name, so no indentation is written here.
			jTextWriter.WriteStartJObject();
			int objectPropertiesCount = jObject.PropertiesCount;
			// An empty object is written as {} on one line, with no line break or indentation.
			if (0 == objectPropertiesCount)
			{
				jTextWriter.WriteEndJObject();
				return;
			}

			jTextWriter.WriteLine();

			// Members sit one level deeper. Each member writes its own indentation in
			// VisitJObjectMember, so none is written here.
			context.CurrentIndentLevel++;
			int currentPropertyIndex = 0;

			foreach (JToken jToken in jObject)
			{
				jToken.AcceptVisitor(this, context);

				currentPropertyIndex++;

				// A separator follows every member but the last; three members get two commas.
				if (currentPropertyIndex != objectPropertiesCount)
				{
					jTextWriter.WriteJObjectMemberSeparator();
					jTextWriter.WriteLine();
				}
			}

			// The level is decreased before the closing line, so the brace lines up with the line
			// that opened the object.
			context.CurrentIndentLevel--;

			jTextWriter.WriteLine();

			writeIndentation(context);

			jTextWriter.WriteEndJObject();
		}

		/// <summary>
		/// Visits the <see cref="JArray" /> instance.
		/// </summary>
		/// <param name="jArray"><see cref="JArray"/> to visit.</param>
		/// <param name="context">Context - <see cref="JWriterVisitorContext"/>.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="context"/> is null.</exception>
		public override void VisitJArray(JArray jArray, JWriterVisitorContext context)
		{
			if (null == context)
			{
				throw new ArgumentNullException("context");
			}

			var jTextWriter = context.JWriter;

			jTextWriter.WriteStartJArray();

			// An empty array is written as [] on one line, with no line break or indentation.
			if (jArray.IsEmpty)
			{
				jTextWriter.WriteEndJArray();
				return;
			}

			jTextWriter.WriteLine();

			context.CurrentIndentLevel++;

			for (int i = 0; i < jArray.Count; i++)
			{
				JToken item = jArray[i];

				// Array items get their indentation here, because values and nested containers do
				// not indent their first line themselves.
				writeIndentation(context);

				item.AcceptVisitor(this, context);
				// No separator after the last item, mirroring the member rule in VisitJObject.
				if ((jArray.Count - 1) != i)
				{
					jTextWriter.WriteJArrayItemSeparator();
					jTextWriter.WriteLine();
				}
			}

			context.CurrentIndentLevel--;

			jTextWriter.WriteLine();

			writeIndentation(context);

			jTextWriter.WriteEndJArray();
		}

		/// <summary>
		/// Visits the <see cref="JObjectMember" /> instance.
		/// </summary>
		/// <param name="jObjectMember"><see cref="JObjectMember"/> to visit.</param>
		/// <param name="context">Context - <see cref="JWriterVisitorContext"/>.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="context"/> is null.</exception>
		public override void VisitJObjectMember(JObjectMember jObjectMember, JWriterVisitorContext context)
		{
			if (null == context)
			{
				throw new ArgumentNullException("context");
			}

			var jTextWriter = context.JWriter;

			writeIndentation(context);

			jTextWriter.WriteStartJObjectProperty(jObjectMember.Name);
			if (context.FormattingSettings.AddSpaceAfterObjectMemberName)
			{
				// This setting decides between "name": 1 and "name":1.
				jTextWriter.Write(' ');
			}

			// The value follows the name on the same line, so a nested object or array opens right
			// after the colon.
			jObjectMember.Value.AcceptVisitor(this, context);

			jTextWriter.WriteEndJObjectProperty();
		}

		/// <summary>
		/// Visits the <see cref="JValue" /> instance.
		/// </summary>
		/// <param name="jValue"><see cref="JValue"/> to visit.</param>
		/// <param name="context">Context - <see cref="JWriterVisitorContext"/>.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="context"/> is null.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		public override void VisitJValue(JValue jValue, JWriterVisitorContext context)
		{
			if (null == context)
			{
				throw new ArgumentNullException("context");
			}

			var jTextWriter = context.JWriter;

			switch (jValue.ValueType)
			{
				case JValueType.Boolean:
					// Round-trips through the Boolean? cast, so stored text other than true or
					// false (in any case) throws FormatException. The output is always lowercase.
					jTextWriter.WriteJValue(((bool?)(JToken)jValue).Value ? "true" : "false", JValueType.Boolean);
					break;
				case JValueType.String:
					// Value holds unescaped text, and this overload escapes it and adds the
					// quotes.
					jTextWriter.WriteJValue(jValue.Value);
					break;
				case JValueType.Null:
					// The stored text is ignored; the literal null is always written.
					jTextWriter.WriteNullJValue();
					break;
				case JValueType.Number:
					// Number text is written exactly as stored, without reformatting.
					jTextWriter.WriteJValue(jValue.Value, JValueType.Number);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		#region Private methods

		private static void writeIndentation(JWriterVisitorContext context)
		{
			var jTextWriter = context.JWriter;
			var formattingSettings = context.FormattingSettings;

			// The width is level × Indentation characters; for example, level 2 with an
			// indentation of 4 gives 8 characters. Level 0 writes an empty string.
			jTextWriter.Write(new string(
				formattingSettings.IndentationChar, (context.CurrentIndentLevel * formattingSettings.Indentation)
			));
		}

		#endregion
	}

	/// <summary>
	/// Context used for <see cref="JWriterVisitor"/>
	/// </summary>
	internal class JWriterVisitorContext
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JWriterVisitorContext"/> class.
		/// </summary>
		/// <param name="jsonWriter">The json writer.</param>
		/// <param name="jFormattingSettings">The j formatting settings.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="jsonWriter"/> is null.</exception>
		public JWriterVisitorContext(JTextWriter jsonWriter, JFormattingSettings jFormattingSettings = null)
		{
			if (null == jsonWriter)
			{
				throw new ArgumentNullException("jsonWriter");
			}

			// A missing settings argument falls back to Indented, so FormattingSettings is never
			// null after construction.
			this.ReInit(jsonWriter, jFormattingSettings ?? JFormattingSettings.Indented);
		}

		/// <summary>
		/// Gets the json writer.
		/// </summary>
		public JTextWriter JWriter { get; private set; }

		/// <summary>
		/// Gets the formatting settings.
		/// </summary>
		public JFormattingSettings FormattingSettings { get; private set; }

		/// <summary>
		/// Gets or sets the current indent level.
		/// </summary>
		public int CurrentIndentLevel { get; set; }

		/// <summary>
		///		Reinitialize <see cref="JWriterVisitorContext" /> with new values.
		/// </summary>
		/// <param name="jsonWriter">The json writer.</param>
		/// <param name="jFormattingSettings">The j formatting settings.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="jsonWriter"/> is null.</exception>
		public void ReInit(JTextWriter jsonWriter, JFormattingSettings jFormattingSettings = null)
		{
			if (null == jsonWriter)
			{
				throw new ArgumentNullException("jsonWriter");
			}

			this.JWriter = jsonWriter;
			// A null argument keeps the current settings rather than resetting them to Indented.
			this.FormattingSettings = jFormattingSettings ?? this.FormattingSettings;
			// The level is reset so that a reused context starts the next document at level 0.
			this.CurrentIndentLevel = 0;
		}
	}
}
