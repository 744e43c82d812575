using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Sequence helpers called in static form. Each call is deferred exactly as its LINQ
	/// counterpart is; ForEach runs at once, Apply only while the result is enumerated.
	/// </summary>
	internal static class EnumerableHelper
	{
		public static T[] ToArray<T>(IEnumerable<T> source) { return source.ToArray(); }

		public static Dictionary<TKey, TValue> ToDictionary<T, TKey, TValue>(IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector) { return source.ToDictionary(keySelector, valueSelector); }

		public static IEnumerable<T> Empty<T>() { return Enumerable.Empty<T>(); }

		public static bool Any<T>(IEnumerable<T> source) { return source.Any(); }

		public static bool Any<T>(IEnumerable<T> source, Func<T, bool> predicate) { return source.Any(predicate); }

		public static int Count<T>(IEnumerable<T> source) { return source.Count(); }

		public static T First<T>(IEnumerable<T> source) { return source.First(); }

		public static T LastOrDefault<T>(IEnumerable<T> source) { return source.LastOrDefault(); }

		public static T LastOrDefault<T>(IEnumerable<T> source, Func<T, bool> predicate) { return source.LastOrDefault(predicate); }

		public static IEnumerable<T> Where<T>(IEnumerable<T> source, Func<T, bool> predicate) { return source.Where(predicate); }

		public static IEnumerable<TResult> Select<T, TResult>(IEnumerable<T> source, Func<T, TResult> selector) { return source.Select(selector); }

		public static IEnumerable<TResult> SelectIndexed<T, TResult>(IEnumerable<T> source, Func<T, int, TResult> selector) { return source.Select(selector); }

		public static IEnumerable<TResult> SelectMany<T, TCollection, TResult>(IEnumerable<T> source, Func<T, IEnumerable<TCollection>> collectionSelector, Func<T, TCollection, TResult> resultSelector) { return source.SelectMany(collectionSelector, resultSelector); }

		public static IEnumerable<IGrouping<TKey, T>> GroupBy<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector) { return source.GroupBy(keySelector); }

		public static TResult Aggregate<T, TAccumulate, TResult>(IEnumerable<T> source, TAccumulate seed, Func<TAccumulate, T, TAccumulate> func, Func<TAccumulate, TResult> resultSelector) { return source.Aggregate(seed, func, resultSelector); }

		public static IEnumerable<T> Concat<T>(IEnumerable<T> first, IEnumerable<T> second) { return first.Concat(second); }

		public static IEnumerable<T> Distinct<T>(IEnumerable<T> source) { return source.Distinct(); }

		public static IEnumerable<T> Skip<T>(IEnumerable<T> source, int count) { return source.Skip(count); }

		public static IEnumerable<T> Cast<T>(IEnumerable source) { return source.Cast<T>(); }

		public static void ForEach<T>(IEnumerable<T> source, Action<T> action)
		{
			foreach (T item in source)
				action(item);
		}

		public static IEnumerable<T> Apply<T>(IEnumerable<T> source, Action<T> action)
		{
			foreach (T item in source)
			{
				action(item);
				yield return item;
			}
		}
	}
}
