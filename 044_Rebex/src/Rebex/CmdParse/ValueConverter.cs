using System.Collections.Generic;
using System;
using System.Linq;
using Rebex.CmdParse.Tokens;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Net;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Converts value tokens popped from the stack into the requested type; each branch consumes at
	/// most the tokens it needs and leaves the rest on the stack.
	/// </summary>
	internal static class ValueConverter
	{
		/// <summary>
		/// Throws NotSupportedException for a null or unhandled target type; a bad value yields
		/// Failed and an empty stack yields NoTokenLeft.
		/// </summary>
		public static ConvertResult Convert(Stack<Token> tokens, PropertyInfo targetProperty, Type targetType, out object result)
		{
			// Read from the property, not from targetType, so arrays, lists and nullables of bool
			// inherit the attribute of the outer property.
			var explicitBool = targetProperty.GetCustomAttribute<ExplicitBoolAttribute>();
			result = null;
			if (targetType is null)
				throw new NotSupportedException();

			// unconditionally convertible types
			if (_convertibleTypes.Contains(targetType))
				return Convert(s => System.Convert.ChangeType(s, targetType, CultureInfo.InvariantCulture), tokens, out result);

			// enums
			// Enum names match case-insensitively, so "Red" and "red" give the same value.
			if (targetType.IsEnum)
				return Convert(s => Enum.Parse(targetType, s, true), tokens, out result);

			// booleans
			if (targetType == typeof(bool))
			{
				// if [ExplicitBool] attribute is not present, just use presence of a switch
				if (explicitBool is null)
				{
					// A plain bool switch consumes no token; its presence alone means true.
					result = true;
					return ConvertResult.Ok;
				}

				// otherwise require explicit value (conversion fails if ambiguous)
				return Convert(s =>
				{
					// The patterns are anchored, so "yes" matches but "yess" falls through and the
					// conversion fails.
					if (rxExplicitBoolTrue.IsMatch(s))
						return true;
					if (rxExplicitBoolFalse.IsMatch(s))
						return false;
					throw new ArgumentException("Valid arguments are true/false, on/off, 1/0 or yes/no");
				}, tokens, out result);
			}

			// version
			if (targetType == typeof(Version))
				return Convert(Version.Parse, tokens, out result);

			// ip addr
			if(targetType==typeof(IPAddress))
				return Convert(IPAddress.Parse, tokens, out result);

			// array
			if (targetType.IsArray)
			{
				Type elementType = targetType.GetElementType();

				// handle char[] as string
				if (elementType == typeof(char))
				{
					// A char array takes a whole single value as its characters; with no value
					// left it becomes empty and still reports Ok.
					if (tokens.TryPopOfType(out ValueToken v))
						result = v.Value.ToCharArray();
					else
						result = new char[] { };
					return ConvertResult.Ok;
				}

				// all others as array of elementType
				// we don't know the array size
				// so just read values until we run out
				// and then convert the list to an array of correct type
				List<object> elements = new List<object>();
				while (true)
				{
					// Reads elements until no value token is left; a Failed element fails the whole
					// array, and an element that pops no token (a plain bool) ends the loop.
					int countBefore = tokens.Count;
					ConvertResult elemResult = Convert(tokens, targetProperty, elementType, out object element);
					if (elemResult == ConvertResult.NoTokenLeft)
						break;
					if (elemResult == ConvertResult.Failed)
						return ConvertResult.Failed;
					elements.Add(element);
					if (tokens.Count == countBefore)
						break;
				}

				// convert to array of element type
				Array resultArray = Array.CreateInstance(elementType ?? throw new InvalidOperationException($"Element type of {targetType} is null"), elements.Count);
				for (int i = 0; i < resultArray.Length; i++)
					resultArray.SetValue(elements[i], i);
				result = resultArray;
				return ConvertResult.Ok;
			}

			// collections and interfaces
			if (targetType.IsGenericType && _listTypes.Contains(targetType.GetGenericTypeDefinition()))
			{
				// Every supported interface is satisfied by a List<T> built from the converted
				// array, for example IEnumerable<int> from int[].
				Type listType = typeof(List<>).MakeGenericType(targetType.GenericTypeArguments);
				// Reports Ok even when no value was present, giving an empty list; a Failed element
				// fails the list as it fails the array.
				if (Convert(tokens, targetProperty, targetType.GenericTypeArguments[0].MakeArrayType(), out object values)
					== ConvertResult.Failed)
					return ConvertResult.Failed;
				result = Activator.CreateInstance(listType, values);
				return ConvertResult.Ok;
			}

			// optional arguments: present with or without a value. A value is taken only when another token follows
			// it, as a verb's own values come last on the command line ("--lock 2h alice", "--lock alice").
			if (targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(OptionalArg<>))
			{
				if (tokens.Count > 1 && tokens.Peek() is ValueToken)
				{
					ConvertResult res = Convert(tokens, targetProperty, targetType.GenericTypeArguments[0], out object argument);
					if (res == ConvertResult.Ok)
						result = targetType.GetMethod(nameof(OptionalArg<object>.FromArgument)).Invoke(null, new[] { argument });
					return res;
				}
				result = targetType.GetProperty(nameof(OptionalArg<object>.WithoutValue)).GetValue(null);
				return ConvertResult.Ok;
			}

			// nullables
			Type nullableValueType = Nullable.GetUnderlyingType(targetType);
			if (nullableValueType is object)
			{
				ConvertResult res = Convert(tokens, targetProperty, nullableValueType, out object nullableValue);
				if (res== ConvertResult.Ok)
					result = Activator.CreateInstance(targetType, nullableValue);
				return res;
			}


			throw new NotSupportedException();
		}

		// unconditionally convertible valuetypes types
		private static readonly Type[] _convertibleValueTypes = new Type[] {
			typeof(byte),
			typeof(sbyte),
			typeof(short),
			typeof(ushort),
			typeof(int),
			typeof(uint),
			typeof(long),
			typeof(ulong),
			typeof(float),
			typeof(double),
			typeof(decimal),
			typeof(DateTime)
		};

		// unconditionally convertible string and char types
		private static readonly Type[] _convertibleReferenceTypes = new Type[]
		{
			typeof(string),
			typeof(char),
		};

		// all unconditionally convertible types
		private static readonly Type[] _convertibleTypes = _convertibleValueTypes.Union(_convertibleReferenceTypes).ToArray();

		// collection types
		private static readonly Type[] _listTypes = new Type[]
		{
			typeof(List<>),
			typeof(IList<>),
			typeof(IEnumerable<>),
			typeof(ICollection<>)
		};

		/// <summary>
		/// enable[d]? accepts both "enable" and "enabled"; IgnoreCase accepts "TRUE" or "On".
		/// </summary>
		private static readonly Regex rxExplicitBoolTrue = new Regex("^(true|1|on|yes|enable[d]?)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		private static readonly Regex rxExplicitBoolFalse = new Regex("^(false|0|off|no|disable[d]?)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		/// <summary>
		/// Tries to read one token from the token stack and convert it to a type that equals
		/// the return type of convertor
		/// </summary>
		private static ConvertResult Convert<T>(Func<string, T> convertor, Stack<Token> tokens, out T res)
		{
			// Only a value token is consumed; an option or double dash on top stops the read and
			// reads as NoTokenLeft.
			if (tokens.TryPopOfType(out ValueToken tok))
			{
				try
				{
					res = convertor(tok.Value);
					return ConvertResult.Ok;
				}
				catch
				{
					res = default(T);
					return ConvertResult.Failed;
				}
			}
			else
			{
				res = default(T);
				return ConvertResult.NoTokenLeft;
			}
		}

	}
}
