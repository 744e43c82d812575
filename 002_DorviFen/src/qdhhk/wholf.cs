/*
 * Checks that chosen properties of an options object are set, or left unset, by comparing each
 * property's value with its type's default. Properties are passed as lambda expressions. Each
 * expression is compiled and run against the target, and its member is read for an rxkrc attribute
 * that supplies long and short option names for the error log. The public overloads take one to
 * ten properties and check all of them before throwing. Every failing property therefore logs its
 * own error, and the caller then gets a single wrapped ArgumentException.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Serilog;

namespace qdhhk
{
    public static class wholf
    {
        /// <summary>
        /// True when the value differs from default(TProp).
        /// </summary>
        private static bool IsSet<TObj, TProp>(TObj target, Expression<Func<TObj, TProp>> property)
        {
            return CheckValue(target, true, property);
        }

        /// <summary>
        /// True when the value equals default(TProp).
        /// </summary>
        private static bool IsUnset<TObj, TProp>(TObj target, Expression<Func<TObj, TProp>> property)
        {
            return CheckValue(target, false, property);
        }

        private static bool CheckValue<TObj, TProp>(TObj target, bool mustBeSet, Expression<Func<TObj, TProp>> property)
        {
            // A null expression counts as passing, whichever check is asked for.
            if (property == null)
                return true;

            var value = property.Compile().Invoke(target);
            // Passes when "differs from default" matches mustBeSet. For example, with mustBeSet
            // true, an int of 0 or a null string fails, while 5 passes. With mustBeSet false,
            // false or 0 passes. So for value types, zero or false cannot be told apart from "not
            // given".
            if (!object.Equals(value, default(TProp)) == mustBeSet)
                return true;

            // The body must be a plain member access such as x => x.Name; any other body makes
            // this cast throw InvalidCastException. Reaching this line requires the check to have
            // failed.
            var member = ((MemberExpression)property.Body).Member;
            // A failing member without the rxkrc attribute is treated as a programming error
            // rather than a user error.
            var option = member.GetCustomAttribute<rxkrc>() ?? throw new InvalidOperationException(m.ae(30542));
            // The long form is built only from a non-blank rumul, and the short form only from a
            // non-zero uzdjn; either may end up null.
            var longOption = string.IsNullOrWhiteSpace(option.rumul) ? null : m.ae(30498) + option.rumul;
            var shortOption = option.uzdjn == 0 ? null : m.ae(30497) + option.uzdjn.ToString();

            // The two branches log different message templates for "must not be set" and "must be
            // set". Each names both option forms when both exist. Otherwise it names whichever
            // exists, falling back to the member's own name.
            if (!mustBeSet)
            {
                if (longOption != null && shortOption != null)
                    Log.Error(m.ae(30511), longOption, shortOption);
                else
                    Log.Error(m.ae(30445), longOption ?? shortOption ?? member.Name);
                return false;
            }

            if (longOption != null && shortOption != null)
                Log.Error(m.ae(30431), longOption, shortOption);
            else
                Log.Error(m.ae(30367), longOption ?? shortOption ?? member.Name);
            return false;
        }

        public static void lugoh<TObj, TProp1>(TObj target, Expression<Func<TObj, TProp1>> property)
        {
            RequireAllSet(IsSet(target, property));
        }

        public static void jkzam<TObj, TProp1, TProp2>(TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2)
        {
            RequireAllSet(IsSet(target, property1), IsSet(target, property2));
        }

        public static void ynuoq<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(
            TObj target,
            Expression<Func<TObj, TProp1>> property1,
            Expression<Func<TObj, TProp2>> property2,
            Expression<Func<TObj, TProp3>> property3,
            Expression<Func<TObj, TProp4>> property4,
            Expression<Func<TObj, TProp5>> property5,
            Expression<Func<TObj, TProp6>> property6,
            Expression<Func<TObj, TProp7>> property7,
            Expression<Func<TObj, TProp8>> property8,
            Expression<Func<TObj, TProp9>> property9,
            Expression<Func<TObj, TProp10>> property10)
        {
            // Params arguments are evaluated before the call, so all ten checks run and log before
            // RequireAllSet looks at the results.
            RequireAllSet(
                IsSet(target, property1), IsSet(target, property2), IsSet(target, property3), IsSet(target, property4), IsSet(target, property5),
                IsSet(target, property6), IsSet(target, property7), IsSet(target, property8), IsSet(target, property9), IsSet(target, property10));
        }

        private static void RequireAllSet(params bool[] results)
        {
            // One false result is enough to throw. The exception is passed through tcgzy, and its
            // result is what gets thrown.
            if (results.Any(result => !result))
                throw xtxzb.tcgzy(new ArgumentException(m.ae(30286)));
        }

        public static void iirsw<TObj, TProp1>(TObj target, Expression<Func<TObj, TProp1>> property)
        {
            RequireAllUnset(IsUnset(target, property));
        }

        public static void tryef<TObj, TProp1, TProp2>(TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2)
        {
            RequireAllUnset(IsUnset(target, property1), IsUnset(target, property2));
        }

        public static void aokzc<TObj, TProp1, TProp2, TProp3>(TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3)
        {
            RequireAllUnset(IsUnset(target, property1), IsUnset(target, property2), IsUnset(target, property3));
        }

        public static void kkvib<TObj, TProp1, TProp2, TProp3, TProp4>(TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4)
        {
            RequireAllUnset(IsUnset(target, property1), IsUnset(target, property2), IsUnset(target, property3), IsUnset(target, property4));
        }

        public static void mcuwn<TObj, TProp1, TProp2, TProp3, TProp4, TProp5>(TObj target, Expression<Func<TObj, TProp1>> property1, Expression<Func<TObj, TProp2>> property2, Expression<Func<TObj, TProp3>> property3, Expression<Func<TObj, TProp4>> property4, Expression<Func<TObj, TProp5>> property5)
        {
            RequireAllUnset(IsUnset(target, property1), IsUnset(target, property2), IsUnset(target, property3), IsUnset(target, property4), IsUnset(target, property5));
        }

        public static void bzwov<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(
            TObj target,
            Expression<Func<TObj, TProp1>> property1,
            Expression<Func<TObj, TProp2>> property2,
            Expression<Func<TObj, TProp3>> property3,
            Expression<Func<TObj, TProp4>> property4,
            Expression<Func<TObj, TProp5>> property5,
            Expression<Func<TObj, TProp6>> property6,
            Expression<Func<TObj, TProp7>> property7,
            Expression<Func<TObj, TProp8>> property8,
            Expression<Func<TObj, TProp9>> property9,
            Expression<Func<TObj, TProp10>> property10)
        {
            // As with the set checks, all ten checks run and log before any exception is raised.
            RequireAllUnset(
                IsUnset(target, property1), IsUnset(target, property2), IsUnset(target, property3), IsUnset(target, property4), IsUnset(target, property5),
                IsUnset(target, property6), IsUnset(target, property7), IsUnset(target, property8), IsUnset(target, property9), IsUnset(target, property10));
        }

        private static void RequireAllUnset(params bool[] results)
        {
            // Throws the same way as RequireAllSet, but with its own message.
            if (results.Any(result => !result))
                throw xtxzb.tcgzy(new ArgumentException(m.ae(30296)));
        }
    }
}
