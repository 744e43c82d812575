using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace aymjo
{
	/// <summary>
	/// Storage of recursion breakers.
	/// </summary>
	internal class stfyc : IDisposable
	{
		private readonly rijrq breakerFactory;
		/// <summary>
		/// Set to null on Dispose; any later lookup or add then throws NullReferenceException.
		/// </summary>
		private ConcurrentDictionary<object, bmodj> breakers;

		/// <summary>
		/// Initializes a new instance of the <see cref="stfyc"/> class.
		/// </summary>
		/// <param name="recurseBreakFac">Factory for creating recursion breakers.</param>
		public stfyc(rijrq recurseBreakFac)
		{
			if (recurseBreakFac == null)
				throw new ArgumentNullException("recursionBreakerFactory");

			breakerFactory = recurseBreakFac;
			breakers = new ConcurrentDictionary<object, bmodj>();
		}

		/// <summary>
		/// Find a recursion storage item in dictionary based on key.
		/// </summary>
		/// <param name="breakerKey"></param>
		public vtgxn<TA, TR> FindBreaker<TA, TR>(object breakerKey)
		{
			bmodj item;
			breakers.TryGetValue(breakerKey, out item);
			// A stored breaker of other type arguments makes this cast throw InvalidCastException.
			return (vtgxn<TA, TR>)item;
		}

		/// <summary>
		/// Remove a breaker from the list because we're about to dispose it.
		/// </summary>
		/// <param name="breakerKey"></param>
		public void RemoveBreaker(object breakerKey)
		{
			bmodj iem;
			breakers.TryRemove(breakerKey, out iem);
		}

		/// <summary>
		/// Obtain a new recursion storage item associated with <paramref name="breakerKey"/>.
		/// Returns a new instance of the item with already associated recursion breaker.
		/// </summary>
		public vtgxn<TA, TR> GetOrCreateBreaker<TA, TR>(object breakerKey, Func<TA, TR> recursionBrFunc)
		{
			vtgxn<TA, TR> newStorItem;

			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");

			// does the breaker instance already exists?
			{
                // A breaker found here is returned as is, so recursionBrFunc is ignored for an
                // existing key.
                var item = this.FindBreaker<TA, TR>(breakerKey);
                if (item != null)
                {
                    return item;
                }
            }

			// no, we need to create it and add it
			if (recursionBrFunc == null)
				recursionBrFunc = ta =>
				{
					// throw meaningful exception (yet monotonous)
					// to quickly find out where's the recursion
					throw new FileSystemUnboundedRecursiveCallException(breakerKey.ToString());
				};

			newStorItem = breakerFactory.CreateBreaker(recursionBrFunc);
            // When two threads race, TryAdd keeps the first, but each thread still uses the
            // breaker it created.
            breakers.TryAdd(breakerKey, (bmodj)newStorItem);
			return newStorItem;
		}

		/// <summary>
		/// Create/access storage item.
		/// </summary>
		public vtgxn<TA, TR> GetOrCreateBreaker<TA, TR>(object breakerKey)
		{
			// Passing null selects the break function that throws with the key text.
			return this.GetOrCreateBreaker<TA, TR>(breakerKey, null);
		}

		/// <inheritdoc />
		public void Dispose()
		{
			var expandos = breakers;

			breakers = null;
			expandos?.Clear();
		}
	}

	internal static class duyzj
	{
		#region Storages

		/// <summary>
		/// Get a storage global to a whole CLR app domain.
		/// Unlike instantiated wrapper <see cref="wrijy"/>,
		/// this PropertyStore is global to a whole CLR app domain.
		/// </summary>
		public static stfyc Global
		{
			get
			{
				// Shared by every caller in the app domain; keys must be unique across all users.
				return globalStorage;
			}
		}

		private static readonly stfyc globalStorage = new stfyc(new rijrq());

		#endregion
		#region Wrap user function into a function that breaks recursive calls

		/// <summary>
		/// Wrap a routine with 1 agument into a recursion breaking routine.
		/// </summary>
		/// <typeparam name="TA">Type of the argument.</typeparam>
		/// <typeparam name="TR">Type of the return value.</typeparam>
		/// <param name="func">The routine to wrap.</param>
		/// <param name="storage">
		/// Storage to store recursion infromations into.
		/// </param>
		/// <param name="breakerKey">Key to access infromations with.</param>
		/// <returns>Wrapped function with recursion breaking support.</returns>
		public static Func<vtgxn<TA, TR>, TA, TR> WrapWithBreaker<TA, TR>(this Func<TA, TR> func, stfyc storage, object breakerKey)
		{
			if (func == null)
				throw new ArgumentNullException("func");
			if (storage == null)
				throw new ArgumentNullException("storage");
			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");

			// The breaker is supplied on each call, not looked up by breakerKey; the key is used
			// only to remove the entry afterwards.
			return (breaker, var) => InvokeWithBreaker(func, storage, breakerKey, breaker, var);
		}

		/// <summary>
		/// Wrap a routine with 1 agument and one optional arguemnt into a recursion breaking routine.
		/// </summary>
		/// <typeparam name="TA">Type of the argument.</typeparam>
		/// <typeparam name="TR">Type of the return value.</typeparam>
		/// <param name="func">The routine to wrap.</param>
		/// <param name="storage">
		/// Storage to store recursion infromations into.
		/// </param>
		/// <returns>Wrapped function with recursion breaking support.</returns>
		public static Func<vtgxn<TA, TR>, TA, object, TR> pmvuo<TA, TR>(this Func<TA, TR> func, stfyc storage)
		{
			if (func == null)
				throw new ArgumentNullException("func");
			if (storage == null)
				throw new ArgumentNullException("storage");

			// The key comes per call here, so one wrapper can serve many keys.
			return (breaker, var, breakKey) => InvokeWithBreaker(func, storage, breakKey, breaker, var);
		}

		/// <summary>
		/// Wrap a routine with two agument into a recursion breaking routine.
		/// </summary>
		/// <typeparam name="TA">Type of the first argument.</typeparam>
		/// <typeparam name="TA2">Type of the second argument.</typeparam>
		/// <typeparam name="TR">Type of the return value.</typeparam>
		/// <param name="func">The routine to wrap.</param>
		/// <param name="storage">
		/// Storage to store recursion infromations into.
		/// </param>
		/// <returns>Wrapped function with recursion breaking support.</returns>
		public static Func<vtgxn<TA, TR>, TA, TA2, object, TR> pckas<TA, TA2, TR>(this Func<TA, TA2, TR> func, stfyc storage)
		{
			if (func == null)
				throw new ArgumentNullException("func");
			if (storage == null)
				throw new ArgumentNullException("storage");

			return (breaker, var, var2, breakKey) => InvokeWithBreaker2(func, storage, breakKey, breaker, var, var2);
		}

		private static TR InvokeWithBreaker<TA, TR>(Func<TA, TR> func, stfyc storage, object breakerKey, vtgxn<TA, TR> breaker, TA var)
		{
			bool b;
			TR r;
			// Returns early without decrementing the count, and nothing in these wrappers ever
			// calls Leave.
			if (EnterBreaker(breaker, var, out b, out r))
				return r;

			try
			{
				var result = func(var);
				return result;
			}
			finally
			{
				// Only the outermost call removes the entry; nested calls leave it for the outer
				// one.
				if (b == false)
				{
					// we're leaving uppermost recursive call...
					storage.RemoveBreaker(breakerKey);
				}
			}
		}

		#endregion
		#region Wrap user anonymous function into a function that breaks recursive calls

		/// <summary>
		/// Wrap an anonymous function and create a recursion breaking anonymous function.
		/// </summary>
		/// <typeparam name="T0">The argument of the wrapped user function.</typeparam>
		/// <typeparam name="T1">The return type of the wrapped user function.</typeparam>
		/// <param name="originalFunc">The wrapped user function.</param>
		/// <param name="breakerKey">Reference to the recursion breaker storage for a particular function.</param>
		/// <returns>The user function wrapped in recursion breaker.</returns>
		public static Func<T0, T1> WithRecursionBreaker<T0, T1>(this Func<T0, T1> originalFunc, object breakerKey)
		{
			// Recursive calls return default(T1) rather than throwing.
			Func<T0, T1> breakRecursionFunc = var => default(T1);

			return originalFunc.WithRecursionBreaker(breakerKey, breakRecursionFunc);
		}

		/// <summary>
		/// Wrap an anonymous function and create a recursion breaking anonymous function.
		/// </summary>
		/// <typeparam name="T0">The argument of the wrapped user function.</typeparam>
		/// <typeparam name="T1">The return type of the wrapped user function.</typeparam>
		/// <param name="originalFunc">The wrapped user function.</param>
		/// <param name="breakerKey">Reference to the recursion breaker storage for a particular function.</param>
		/// <param name="breakRecursionFunc">Function to use when recursion is detected.</param>
		/// <returns>The user function wrapped in recursion breaker.</returns>
		public static Func<T0, T1> WithRecursionBreaker<T0, T1>(this Func<T0, T1> originalFunc, object breakerKey, Func<T0, T1> breakRecursionFunc)
		{
			if (originalFunc == null)
				throw new ArgumentNullException("originalFunc");

			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");

			if (breakRecursionFunc == null)
				throw new ArgumentNullException("breakRecursionFunc");

			// Created or found once, when wrapping, and reused by every call of the returned
			// function.
			var breaker = Global.GetOrCreateBreaker(breakerKey, breakRecursionFunc);

			// After the outermost call removes the key, later calls keep using this breaker
			// without it being stored.
			return var => originalFunc.WrapWithBreaker(Global, breakerKey)(breaker, var);
		}

		private static TR InvokeWithBreaker2<TA, TA2, TR>(Func<TA, TA2, TR> func, stfyc storage, object breakerKey, vtgxn<TA, TR> breaker, TA var, TA2 var2)
		{
			bool b;
			TR r;
			if (EnterBreaker(breaker, var, out b, out r))
				return r;

			try
			{
				return func(var, var2);
			}
			finally
			{
				if (b == false)
				{
					// we're leaving uppermost recursive call...
					storage.RemoveBreaker(breakerKey);
				}
			}
		}

		#endregion
		#region Core logic

		/// <summary>
		/// Initialize function recursion breaking logic.
		/// </summary>
		/// <typeparam name="TA">Function argument type.</typeparam>
		/// <typeparam name="TR">Function return type.</typeparam>
		/// <param name="breaker">Recursion breaking item.</param>
		/// <param name="arg">Function argument.</param>
		/// <param name="unwind">Set to TRUE when inside a recursive call.</param>
		/// <param name="result">The result of the breaking function when TRUE is returned.</param>
		/// <returns>TRUE if the function should return <paramref name="result"/> immediately.</returns>
		private static bool EnterBreaker<TA, TR>(vtgxn<TA, TR> breaker, TA arg, out bool unwind, out TR result)
		{
			if (breaker == null)
				throw new ArgumentNullException("breaker");

			breaker.Enter();

			// are we in the recursion?
			unwind = breaker.IsRecursive();

			var r = breaker.Call(arg);
			// When marked, the real function is skipped and the break result returned in its
			// place.
			if (r.IsSuccessful)
			{
				result = r.Result;
				return true; // unwind
			}

			result = default(TR);
			return false; // call original
		}

		#endregion
	}
}
