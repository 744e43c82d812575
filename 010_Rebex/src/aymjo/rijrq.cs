using System;
using System.Collections.Concurrent;
using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace aymjo
{
	/// <summary>
	/// Factory of recursion breakers.
	/// They work by counting the calls (there's some risk if the callers don't cooperate properly).
	/// </summary>
	internal class rijrq
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="rijrq"/> class.
		/// </summary>
		public rijrq()
		{
		}

		/// <summary>
		/// Create a new recursion breaker using provided function.
		/// </summary>
		/// <typeparam name="TA">Argument type of the original function.</typeparam>
		/// <typeparam name="TR">Return type of the original function.</typeparam>
		/// <param name="recurseBreakFn">User function to use when recursion is detected.</param>
		/// <returns>New instance of recursion breaker.</returns>
		public vtgxn<TA, TR> CreateBreaker<TA, TR>(Func<TA, TR> recurseBreakFn)
		{
			if (recurseBreakFn == null)
			{
				// ReSharper disable once IntroduceOptionalParameters.Global
				return CreateThrowingBreaker<TA, TR>();
			}

			// A null recurseBreakFn gives a breaker that throws on recursion.
			return new rcspa<TA, TR>(recurseBreakFn);
		}

		/// <summary>
		/// Create a new recursion breaker that throws an exception on breaking recursion.
		/// </summary>
		/// <typeparam name="TA">Argument type of the original function.</typeparam>
		/// <typeparam name="TR">Return type of the original function.</typeparam>
		/// <returns>New instance of recursion breaker.</returns>
		public vtgxn<TA, TR> CreateThrowingBreaker<TA, TR>()
		{
			return new rcspa<TA, TR>();
		}

		/// <summary>
		/// Tracks recursive calls to a function so that it can warn about unlimited call stack.
		/// </summary>
		/// <typeparam name="T0">The argument type of the called function.</typeparam>
		/// <typeparam name="T1">The return type of the called function.</typeparam>
		private class rcspa<T0, T1> :
			vtgxn<T0, T1>,
			bmodj,
			IDisposable
		{
			private const int FalseValue = 0;    // false
			private const int TrueValue = 1;    // true

			private readonly Func<T0, Rebex.FileSystem.OperationResult<T1>> breakingFunc;

			/// <summary>
			/// Not interlocked; the count is correct only if each breaker is entered from one
			/// thread at a time.
			/// </summary>
			private int callCount;

			private static Func<T0, Rebex.FileSystem.OperationResult<T1>> normalFunc;

			/// <summary>
			/// Initializes a new instance of the <see cref="rcspa{T0,T1}"/> class.
			/// </summary>
			/// <param name="recurseBreakFn">
			/// The function that will be called
			/// when recursive call is detected.
			/// If null, internal one allways throws an exception.
			/// </param>
			public rcspa(Func<T0, T1> recurseBreakFn)
			{
				// The default break throws when more than one call is active and otherwise returns
				// default(T1).
				recurseBreakFn = recurseBreakFn ?? (argument =>
					{
						Break();

						return default(T1);
					});

				// A static field shared by every instance of the same T0, T1; each constructor
				// rewrites it with the same value.
				normalFunc = callOriginalFunc;
				callCount = 0;
				breakingFunc = argument => new Rebex.FileSystem.OperationResult<T1>(true, recurseBreakFn(argument));
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="rcspa{T0,T1}"/> class.
			/// Internal function throws an exception if recursion is detected.
			/// </summary>
			public rcspa() : this(null)
			{
			}

			/// <summary>
			/// After entering a recursive call.
			/// </summary>
			public void Enter()
			{
				// Callers must pair each Enter with Leave; only calls with both keep IsRecursive
				// accurate.
				callCount++;
			}

			/// <summary>
			/// Before leaving a recursive call.
			/// </summary>
			public void Leave()
			{
				callCount--;
			}

			/// <summary>
			/// Get number of recursive calls to a breaking routine.
			/// </summary>
			/// <returns>Number of recursive calls.</returns>
			public int GetCallCount()
			{
				return callCount;
			}

			/// <summary>
			/// Check if the routine is called recursively.
			/// If the result is marked to unwind, the routine should avoid doing any avoidable
			/// calls to the routine Enter is breaking.
			/// </summary>
			public Rebex.FileSystem.OperationResult<T1> Call(T0 argument)
			{
				// we're in the recursion, run the breaking func
				if (IsRecursive())
				{
					// The returned sgudh is marked to unwind, carrying the break function's
					// result.
					return breakingFunc(argument);
				}

				// execute original function in normal operation
				return normalFunc(argument);
			}

			/// <summary>
			/// Break recursion by throwing the exception.
			/// </summary>
			public void Break()
			{
				Break(string.Empty);
			}

			/// <summary>
			/// Break recursion by throwing the exception.
			/// </summary>
			/// <param name="description">Optional exception description.</param>
			public void Break(string description)
			{
				description = description ?? string.Empty;

				// throw meaningful exception (yet monotonous) to quickly find
				// out where's the recursion
				if (IsRecursive())
				{
					// Thrown only while inside recursion; at depth one this is a no-op.
					throw new FileSystemUnboundedRecursiveCallException(description);
				}
			}

			/// <summary>
			/// Check if inside recursive call.
			/// </summary>
			/// <returns>TRUE if inside the recursial call.</returns>
			public bool IsRecursive()
			{
				// One active call is normal; a second nested call counts as recursion, e.g. counts
				// 1 gives false, 2 gives true.
				return callCount > 1;
			}

			/// <inheritdoc />
			public void Dispose()
			{
			}

			/// <summary>
			/// Not marked to unwind, so the caller goes on to run the real function.
			/// </summary>
			private static readonly Func<T0, Rebex.FileSystem.OperationResult<T1>> callOriginalFunc = argument => new Rebex.FileSystem.OperationResult<T1>(false, default(T1));
		}
	}
}
