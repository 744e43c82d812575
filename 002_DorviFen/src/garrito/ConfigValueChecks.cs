using Rebex.CmdParse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace garrito
{
    /// <summary>
    /// Checks required and forbidden config values
    /// </summary>
    public static class ConfigValueChecks
    {
        /// <summary>
        /// Each overload of Require and Forbid evaluates all its expressions eagerly as arguments,
        /// so no check is skipped after an earlier failure.
        /// </summary>
        private static bool CheckRequired<TObj, TProp>(this TObj target, Expression<Func<TObj, TProp>> property) => target.CheckValue(true, property);

        private static bool CheckForbidden<TObj, TProp>(this TObj target, Expression<Func<TObj, TProp>> property) => target.CheckValue(false, property);

        /// <summary>
        /// Checks value null/default on incoming Object/Property args and returns a flag indicating that the value is as expected
        /// </summary>
        /// <param name="required">required</param>
        private static bool CheckValue<TObj, TProp>(this TObj target, bool required, Expression<Func<TObj, TProp>>? property)
        {
            // A null expression counts as satisfied, so callers can pass optional checks without
            // filtering them out.
            if (property is null)
                return true;
            // The expression is compiled on every call; these checks are meant for one-off startup
            // validation.
            TProp value = property.Compile().Invoke(target);
            // Required passes when the value differs from the type default; forbidden passes when
            // it equals the default. For value types this means 0 or false counts as unset, so a
            // required numeric option set to 0 fails.
            if (!EqualityComparer<TProp>.Default.Equals(value, default!) == required)
                return true;

            // The expression body must be a direct member access such as x => x.Port; a conversion
            // or method call makes this cast throw.
            var member = ((MemberExpression)property.Body).Member;
            // The member is expected to carry an OptionAttribute; its names are used to tell the
            // user which command-line option to fix.
            var option = member.GetCustomAttribute<OptionAttribute>();
            // A blank long name or a default short name is left out; with neither, the member name
            // is reported instead.
            string? longName = string.IsNullOrWhiteSpace(option.LongName) ? null : "long: --" + option.LongName;
            string? shortName = option.ShortName == default ? null : "short: -" + option.ShortName;
            if (required)
                if (longName is not null && shortName is not null)
                    Serilog.Log.Error("Required config value is not set ({0} | {1})", longName, shortName);
                else
                    Serilog.Log.Error("Required config value is not set ({0})", longName ?? shortName ?? member.Name);
            else
                if (longName is not null && shortName is not null)
                    Serilog.Log.Error("Not allowed config value is set ({0} | {1})", longName, shortName);
                else
                    Serilog.Log.Error("Not allowed config value is set ({0})", longName ?? shortName ?? member.Name);

            // The error is only logged here; the caller decides whether to throw after collecting
            // every result.
            return false;
        }

        /// <summary>
        /// Checks if required value is set on incoming target object properties
        /// </summary>
        public static void Require<TObj, TProp1>(this TObj target, Expression<Func<TObj, TProp1>> property1) => ThrowIfMissing(target.CheckRequired(property1));

        /// <summary>
        /// Checks if required values are set on incoming target object properties
        /// </summary>
        public static void Require<TObj, TProp1, TProp2>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2) => ThrowIfMissing(target.CheckRequired(property1), target.CheckRequired(property2));

        /// <summary>
        /// Checks if required values are set on incoming target object properties
        /// </summary>
        public static void Require<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4, Expression<Func<TObj, TProp5>> property5, Expression<Func<TObj, TProp6>> property6, Expression<Func<TObj, TProp7>> property7, Expression<Func<TObj, TProp8>> property8, Expression<Func<TObj, TProp9>> property9, Expression<Func<TObj, TProp10>> property10) => ThrowIfMissing(target.CheckRequired(property1), target.CheckRequired(property2), target.CheckRequired(property3), target.CheckRequired(property4), target.CheckRequired(property5), target.CheckRequired(property6), target.CheckRequired(property7), target.CheckRequired(property8), target.CheckRequired(property9), target.CheckRequired(property10));

        private static void ThrowIfMissing(params bool[] results)
        { 
            // Every check has already run and logged its own error before this throws, so the user
            // sees all missing values at once, not only the first.
            if (results.Any(static ok => !ok))
                throw ErrorHandler.Log(new ArgumentException("Missing required value has been set"));
        }

        /// <summary>
        /// Checks if forbidden value is set on incoming target object property
        /// </summary>
        public static void Forbid<TObj, TProp1>(this TObj target, Expression<Func<TObj, TProp1>> property1) => ThrowIfForbidden(target.CheckForbidden(property1));

        /// <summary>
        /// Checks if forbidden values are set on incoming target object properties
        /// </summary>
        public static void Forbid<TObj, TProp1, TProp2>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2) => ThrowIfForbidden(target.CheckForbidden(property1), target.CheckForbidden(property2));

        /// <summary>
        /// Checks if forbidden values are set on incoming target object properties
        /// </summary>
        public static void Forbid<TObj, TProp1, TProp2, TProp3>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3) => ThrowIfForbidden(target.CheckForbidden(property1), target.CheckForbidden(property2), target.CheckForbidden(property3));

        /// <summary>
        /// Checks if forbidden values are set on incoming target object properties
        /// </summary>
        public static void Forbid<TObj, TProp1, TProp2, TProp3, TProp4>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4) => ThrowIfForbidden(target.CheckForbidden(property1), target.CheckForbidden(property2), target.CheckForbidden(property3), target.CheckForbidden(property4));

        /// <summary>
        /// Checks if forbidden values are set on incoming target object properties
        /// </summary>
        public static void Forbid<TObj, TProp1, TProp2, TProp3, TProp4, TProp5>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4, Expression<Func<TObj, TProp5>> property5) => ThrowIfForbidden(target.CheckForbidden(property1), target.CheckForbidden(property2), target.CheckForbidden(property3), target.CheckForbidden(property4), target.CheckForbidden(property5));

        /// <summary>
        /// Checks if forbidden values are set on incoming target object properties
        /// </summary>
        public static void Forbid<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(this TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4, Expression<Func<TObj, TProp5>> property5, Expression<Func<TObj, TProp6>> property6, Expression<Func<TObj, TProp7>> property7, Expression<Func<TObj, TProp8>> property8, Expression<Func<TObj, TProp9>> property9, Expression<Func<TObj, TProp10>> property10) => ThrowIfForbidden(target.CheckForbidden(property1), target.CheckForbidden(property2), target.CheckForbidden(property3), target.CheckForbidden(property4), target.CheckForbidden(property5), target.CheckForbidden(property6), target.CheckForbidden(property7), target.CheckForbidden(property8), target.CheckForbidden(property9), target.CheckForbidden(property10));

        private static void ThrowIfForbidden(params bool[] results)
        {
            // As with required values, all forbidden options are reported before the single
            // exception is thrown.
            if (results.Any(static ok => !ok))
                throw ErrorHandler.Log(new ArgumentException("Forbidden value has been set"));
        }
    }
}
