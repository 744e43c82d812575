using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.Utils
{
	/// <summary>
	/// Lazy sequence helpers. Validation in the public wrappers runs at call time; the per-item
	/// work runs only when the result is enumerated, and again on each new enumeration.
	/// </summary>
	internal static class LinqExtensions
	{
		/// <summary>
		/// "Prepends" a value before a sequence.<para/>
		/// In other words, it creates a new sequence with the specified value as its first element and concatenates the original sequence to it.<para/>
		/// It is similar to <see cref="Enumerable.Concat{TSource}(IEnumerable{TSource},IEnumerable{TSource})"/> but creates a new sequence from a single value instead of a value and a sequence.
		/// </summary>
		/// <typeparam name="T">Type of the values in the sequence.</typeparam>
		/// <param name="values">Sequence of the values.</param>
		/// <param name="prependValue">Value to prepend.</param>
		/// <returns>Concatenates a new sequence that contains a provided value at its head, followed by elements of the original sequence.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="values"/> is a <see langword="null" /> reference.</exception>
		public static IEnumerable<T> Prepend<T>(this IEnumerable<T> values, T prependValue)
		{
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}

			// The iterator is in a separate method so the null check fires here, at the call, and
			// not on the first MoveNext.
			return prependInternal(values, prependValue);

		}

		/// <summary>
		/// Each element is cast to TReturn as it is reached, so a mismatched element throws
		/// InvalidCastException during enumeration. Because this method is itself an iterator, the
		/// null check also runs only when enumeration begins.
		/// </summary>
		public static IEnumerable<TReturn> SafeCast<TReturn>(this IEnumerable source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			foreach (TReturn item in source)
			{
				yield return item;
			}
		}

		/// <summary>
		/// "Appends" a value to a sequence.<para/>
		/// In other words, it creates a new sequence with the specified value at its end and concatenates the original sequence in front of it.<para/>
		/// It is similar to <see cref="Enumerable.Concat{TSource}(IEnumerable{TSource},IEnumerable{TSource})"/> but creates a new sequence from a single value instead of a value and a sequence.
		/// </summary>
		/// <typeparam name="T">Type of the values in the sequence.</typeparam>
		/// <param name="source">Sequence of values.</param>
		/// <param name="appendValue">Value to append.</param>
		/// <returns>Concatenates the original sequence in front of a new sequence that contains a provided value at its end.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> is a <see langword="null" /> reference.</exception>
		public static IEnumerable<T> Append<T>(this IEnumerable<T> source, T appendValue)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			return appendInternal(source, appendValue);

		}

		/// <summary>
		/// Evaluates a sequence and logs every processed element using <paramref name="logWriter"/> with log level <see cref="LogLevel.Info"/>.<para/>
		/// Suitable for debugging.
		/// </summary>
		/// <typeparam name="T">Type of the values in the sequence.</typeparam>
		/// <param name="source">Sequence to trace.</param>
		/// <param name="logWriter">Where to log.</param>
		/// <returns>Enumerates original sequence.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> is a <see langword="null" /> reference.</exception>
		public static IEnumerable<T> WithLog<T>(this IEnumerable<T> source, ILogWriter logWriter)
		{

			// Null checks are in the three-argument overload, so they still run at call time.
			return WithLog(source, logWriter, string.Empty);

		}

		/// <summary>
		/// Evaluates a sequence and logs every processed element along with a prefix using <paramref name="logWriter"/> with log level <see cref="LogLevel.Info"/>.<para/>
		/// Suitable for debugging.
		/// </summary>
		/// <typeparam name="T">Type of the values in the sequence.</typeparam>
		/// <param name="source">Sequence to trace.</param>
		/// <param name="logWriter">Where to log.</param>
		/// <param name="prefix">Prefix that is used when logging.</param>
		/// <returns>Enumerates original sequence.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> or <paramref name="logWriter"/> is a <see langword="null" /> reference.</exception>
		public static IEnumerable<T> WithLog<T>(this IEnumerable<T> source, ILogWriter logWriter, string prefix)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (logWriter == null)
			{
				throw new ArgumentNullException("logWriter");
			}

			// A null prefix is treated as no prefix.
			string usedPrefix = prefix ?? string.Empty;
			// This line only wraps the sequence. Nothing is logged until the result is enumerated,
			// and then once per element per enumeration.
			return source.Do(obj => logWriter.Write(LogLevel.Info, typeof(LinqExtensions), -1, "LINQEXTENSIONS", usedPrefix + obj));

		}


		/// <summary>
		/// Evaluates a sequence and calls a given action on each of its elements, without saving the results.<para/>
		/// Note that if the source is an iterator over certain data or just an iterator that generates values (as it can come from <c>yield return</c>), it will not be stored.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> or <paramref name="action"/> are null.</exception>
		public static void Run<TSource>(this IEnumerable<TSource> source, Action<TSource> action)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			// This runs the whole sequence immediately. An exception from the action stops it at
			// that element.
			runInternal(source, action);

		}

		/// <summary>
		/// Evaluates a sequence and calls a given action with its results, and returns the same sequence.<para/>
		/// Note that if the source is an iterator over certain data or just an iterator that generates values (as it can come from <c>yield return</c>), it will not be stored.
		/// </summary>
		/// <returns>Sequence that is identical to the input.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> or <paramref name="action"/> are null.</exception>
		public static IEnumerable<TSource> Do<TSource>(this IEnumerable<TSource> source, Action<TSource> action)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			// The iterator is separate so the null checks run at call time, not at first MoveNext.
			return doInternal(source, action);

		}

		/// <summary>
		/// As an iterator, this method checks its arguments only when enumeration begins. The func
		/// is called once per element on every enumeration.
		/// </summary>
		public static IEnumerable<TReturn> Transform<TSource, TReturn>(this IEnumerable<TSource> source, Func<TSource, TReturn> func)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (func == null)
			{
				throw new ArgumentNullException("func");
			}

			foreach (TSource original in source)
			{
				TReturn transformed = func(original);
				yield return transformed;
			}
		}

		private static IEnumerable<T> appendInternal<T>(IEnumerable<T> values, T appendValue)
		{
			foreach (var item in values)
			{
				yield return item;
			}

			// The appended value comes only after the source is exhausted. If the source throws,
			// it is never yielded.
			yield return appendValue;
		}

		private static IEnumerable<TSource> doInternal<TSource>(IEnumerable<TSource> source, Action<TSource> action)
		{
			foreach (TSource item in source)
			{
				// The action runs before the element reaches the consumer. If the action throws,
				// that element is never yielded.
				action(item);
				yield return item;
			}
		}

		private static void runInternal<TSource>(IEnumerable<TSource> source, Action<TSource> action)
		{
			foreach (TSource item in source)
			{
				action(item);
			}
		}

		private static IEnumerable<T> prependInternal<T>(IEnumerable<T> values, T prependValue)
		{
			// The prepended value is yielded even when values is empty. The source is not touched
			// until the second MoveNext.
			yield return prependValue;
			foreach (var item in values)
			{
				yield return item;
			}
		}
	}
}
