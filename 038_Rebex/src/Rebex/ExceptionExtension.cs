/*
 * Provides exception helpers that reach members of System.Exception by reflection. The static
 * constructor looks up an HResult getter and two runtime-specific methods by name, then turns each
 * into a delegate with a harmless fallback when the member is not found. On Mono the delegates
 * call MethodInfo.Invoke each time; elsewhere they are compiled expression trees. Rethrow runs the
 * immutability check and the preparation delegate before throwing, and GetHResult reads through
 * the HResult delegate.
 */
#region

using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

#endregion

namespace Rebex
{
	/// <summary>ThrowHelper</summary>
	[DebuggerStepThrough]
	/// <exclude />
	internal static class ExceptionExtension
	{
		/// <summary>
		/// Each of these is null when its lookup finds no matching member; the delegates below are
		/// built from them once.
		/// </summary>
		private static readonly MethodInfo _hResult;
		private static readonly MethodInfo _isImmutable;
		private static readonly MethodInfo _prepareForForeignRaise;

		private static readonly Func<Exception, Int32> _hResultFunc;
		private static readonly ParameterExpression _exceptionParameterExpression;
		private static readonly Func<Exception, Boolean> _isImmutableFunc;
		private static readonly Action<Exception> _prepareForForeignRaiseFunc;

		/// <summary>
		/// Runs once before first use. The HResult and preparation lookups each try a second name
		/// or visibility when the first returns null, so a runtime lacking one of them still gets a
		/// member.
		/// </summary>
		static ExceptionExtension()
		{
			// grab internal methods for Exceptions
			_hResult = GetGetProperty("HResult", BindingFlags.Instance | BindingFlags.NonPublic)
				?? GetGetProperty("HResult", BindingFlags.Instance | BindingFlags.Public);
			_isImmutable = GetMethod("IsImmutableAgileException", BindingFlags.Static | BindingFlags.NonPublic);
			_prepareForForeignRaise = GetMethod("PrepareForForeignExceptionRaise", BindingFlags.Static | BindingFlags.NonPublic)
				?? GetMethod("PrepForRemoting", BindingFlags.Instance | BindingFlags.NonPublic);

			// A single parameter expression is shared as the lambda parameter of every compiled
			// delegate below.
			_exceptionParameterExpression = Expression.Parameter(typeof(Exception), "exception");

			// A missing getter yields 0 for every exception; otherwise the getter is called on the
			// exception passed in.
			_hResultFunc = Common.IsMono ? (
				_hResult == null
					? (Func<Exception, Int32>)(exception => 0)
					: (exception => (Int32)_hResult.Invoke(exception, new object[0])))
				: (
				_hResult == null
					? (_ => 0)
					: Expression.Lambda<Func<Exception, Int32>>(Expression.Call(_exceptionParameterExpression, _hResult), _exceptionParameterExpression).Compile());
			// When the method is absent, every exception counts as not immutable, so Rethrow
			// always attempts the preparation step. The compiled form passes the exception as the
			// argument of a static method, or calls an instance method on it.
			_isImmutableFunc = Common.IsMono ? (
				_isImmutable == null
					? (Func<Exception, Boolean>)(exception => false)
					: (exception => (Boolean)_isImmutable.Invoke(null, new object[] { exception })))
				: (
				_isImmutable == null
					? (_ => false)
					: _isImmutable.IsStatic
						? Expression.Lambda<Func<Exception, Boolean>>(Expression.Call(_isImmutable, _exceptionParameterExpression), _exceptionParameterExpression).Compile()
						: Expression.Lambda<Func<Exception, Boolean>>(Expression.Call(_exceptionParameterExpression, _isImmutable), _exceptionParameterExpression).Compile());
			// When absent, preparation is a no-op. The static form is called with no arguments,
			// and the instance form is called on the exception itself.
			_prepareForForeignRaiseFunc = Common.IsMono ? (
				_prepareForForeignRaise == null
					? (Action<Exception>)(exception => { })
					: (exception => _prepareForForeignRaise.Invoke(null, null)))
				: (
				_prepareForForeignRaise == null
					? (_ => { })
					: _prepareForForeignRaise.IsStatic
						? Expression.Lambda<Action<Exception>>(Expression.Call(_prepareForForeignRaise), _exceptionParameterExpression).Compile()
						: Expression.Lambda<Action<Exception>>(Expression.Call(_exceptionParameterExpression, _prepareForForeignRaise), _exceptionParameterExpression).Compile());
		}

		/// <summary>Throws an exception without resetting its call stack.</summary>
		/// <param name="exception">Exception.</param>
		/// <exclude />
		public static void Rethrow(this Exception exception)
		{
			RethrowInternal(exception);
		}

		/// <summary>Returns the Win32 HRESULT associated with the specified exception.</summary>
		/// <param name="exception">Exception.</param>
		/// <returns>Win32 HRESULT.</returns>
		/// <exclude />
		public static int GetHResult(this Exception exception)
		{
			return GetHResultInternal(exception);
		}

		#region API

		[SecuritySafeCritical]
		private static void RethrowInternal(Exception exception)
		{
			// Only exceptions not reported as immutable are prepared, and this must happen before
			// the throw statement below.
			if (!IsImmutable(exception))
			{
				PrepareForForeignRaise(exception);
			}

			throw exception;
		}

		#endregion API

		#region private methods

		/// <summary>
		/// Returns the public getter if there is one, else the non-public getter. Returns null when
		/// the property is missing or reflection throws.
		/// </summary>
		private static MethodInfo GetGetProperty(string name, BindingFlags bindingAttr)
		{
			try
			{
				var propertyInfo = typeof(Exception).GetProperty(name, bindingAttr);
				if (propertyInfo == null)
				{
					return null;
				}
				return propertyInfo.GetGetMethod(nonPublic: false)
					?? propertyInfo.GetGetMethod(nonPublic: true);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Any reflection failure, such as an ambiguous match, becomes null so the static
		/// constructor can fall back to another name.
		/// </summary>
		private static MethodInfo GetMethod(string name, BindingFlags bindingAttr)
		{
			try
			{
				return typeof(Exception).GetMethod(name, bindingAttr);
			}
			catch
			{
				return null;
			}
		}

		private static int GetHResultInternal(Exception e)
		{
			return _hResultFunc(e);
		}

		private static bool IsImmutable(Exception e)
		{
			return _isImmutableFunc(e);
		}

		private static void PrepareForForeignRaise(Exception ex)
		{
			try
			{
				_prepareForForeignRaiseFunc(ex);
			}
			catch
			{
				// ignore any error, as this is really optional functionality
			}
		}

		#endregion private methods

		/// <summary>
		/// Creates <see cref="ArgumentOutOfRangeException"/> and formats its message.
		/// </summary>
		/// <param name="paramName">The name of parameter or property.</param>
		/// <param name="value">The value of parameter or property.</param>
		/// <param name="message">The message formatted by <see cref="StringUtil.Format(string, object[])"/>.</param>
		/// <exclude />
		public static void ThrowArgumentOutOfRangeException(string paramName, object value, string message)
		{
			// The value is stored as the exception's ActualValue and is also passed as the single
			// format argument for the message.
			throw new ArgumentOutOfRangeException(paramName, value, StringUtil.Format(message, value));
		}
	}
}
