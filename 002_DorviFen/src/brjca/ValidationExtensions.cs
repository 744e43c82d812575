/*
 * Checks a set of member-access lambdas over one object. Require expects each member to hold a
 * non-default value, and RequireUnset expects each to hold its default. An error is logged for
 * every member that fails, then ArgumentException is thrown if any failed. Each public overload
 * evaluates all of its lambdas through Check before Validate or IsNullOrWs sees the results, so
 * every failure is logged, not only the first. Messages name the member by the texts from its
 * extnq attribute, falling back to the member name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Serilog;

// ReSharper disable once CheckNamespace
namespace brjca
{
    public static class ValidationExtensions
    {
        private static bool IsSet<TObj, TProp>(TObj obj, Expression<Func<TObj, TProp>> prop) => Check(obj, true, prop);

        private static bool IsUnset<TObj, TProp>(TObj obj, Expression<Func<TObj, TProp>> prop) => Check(obj, false, prop);

        /// <summary>
        /// Returns true when the member's state matches mustBeSet; otherwise it logs and returns
        /// false. A null lambda counts as passing.
        /// </summary>
        private static bool Check<TObj, TProp>(TObj obj, bool mustBeSet, Expression<Func<TObj, TProp>> prop)
        {
            if (prop == null)
                return true;

            // The expression is compiled again on every call and then run against obj.
            var value = prop.Compile().Invoke(obj);
            // Set means not equal to default(TProp). For an int, 0 is unset and 5 is set. For a
            // string, null is unset but an empty string counts as set.
            if (!Equals(value, default(TProp)) == mustBeSet)
                return true;

            // This point is reached only on failure. The lambda body must be a plain member access
            // such as x => x.Name, and the member is expected to carry extnq, whose htidh and
            // uqeie supply the texts for the message.
            var expr = (MemberExpression)prop.Body;
            var memberInfo = expr.Member;
            var att = memberInfo.GetCustomAttribute<extnq>();
            // Each part is used only when present: a whitespace htidh or a zero uqeie leaves that
            // part null.
            var from = string.IsNullOrWhiteSpace(att.htidh) ? null : vudio.sojij + att.htidh;
            var to = att.uqeie == 0 ? null : vudio.jegig + att.uqeie;
            // A value found where none is allowed is reported with its own pair of templates.
            if (!mustBeSet)
            {
                // When both parts exist the two-argument template is used. Otherwise the single
                // argument is from, else to, else the member's name.
                if (from != null && to != null)
                    Log.Error(vudio.unditp, from, to);
                else
                    Log.Error(vudio.numef, from ?? to ?? memberInfo.Name);
                return false;
            }

            if (from != null && to != null)
            {
                Log.Error(vudio.nowfm, from, to);
                return false;
            }

            // A required member that is missing and has at most one part is logged with from, else
            // to, else the member's name.
            Log.Error(vudio.lyrgj, from ?? to ?? memberInfo.Name);
            return false;
        }

        public static void Require<TObj, TProp1>(TObj target, Expression<Func<TObj, TProp1>> prop1)
            => Validate(IsSet(target, prop1));

        /// <summary>
        /// Example: Require(opts, o =&gt; o.Port, o =&gt; o.Host) with Port 0 and Host "a" logs one
        /// error for Port, and Validate then throws.
        /// </summary>
        public static void Require<TObj, TProp1, TProp2>(TObj target, Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2)
            => Validate(IsSet(target, prop1), IsSet(target, prop2));

        /// <summary>
        /// The ten-member form works the same way: all ten lambdas are evaluated and logged before
        /// Validate runs.
        /// </summary>
        public static void Require<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(TObj target,
            Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2, Expression<Func<TObj, TProp3>> prop3, Expression<Func<TObj, TProp4>> prop4,
            Expression<Func<TObj, TProp5>> prop5, Expression<Func<TObj, TProp6>> prop6, Expression<Func<TObj, TProp7>> prop7, Expression<Func<TObj, TProp8>> prop8,
            Expression<Func<TObj, TProp9>> prop9, Expression<Func<TObj, TProp10>> prop10)
            => Validate(IsSet(target, prop1), IsSet(target, prop2), IsSet(target, prop3), IsSet(target, prop4), IsSet(target, prop5), IsSet(target, prop6),
                IsSet(target, prop7), IsSet(target, prop8), IsSet(target, prop9), IsSet(target, prop10));

        /// <summary>
        /// Throws one ArgumentException if any result is false, and does nothing when every member
        /// passed.
        /// </summary>
        private static void Validate(params bool[] result)
        {
            if (result.Any(x => !x))
                throw pmefo.ehyzm<ArgumentException>(new ArgumentException(vudio.cdixj));
        }

        /// <summary>
        /// RequireUnset mirrors Require with the opposite test, and its overloads take 1, 2, 3, 4,
        /// 5 or 10 members.
        /// </summary>
        public static void RequireUnset<TObj, TProp1>(TObj target, Expression<Func<TObj, TProp1>> prop1)
            => IsNullOrWs(IsUnset(target, prop1));

        public static void RequireUnset<TObj, TProp1, TProp2>(TObj target, Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2)
            => IsNullOrWs(IsUnset(target, prop1), IsUnset(target, prop2));

        public static void RequireUnset<TObj, TProp1, TProp2, TProp3>(TObj target, Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2, Expression<Func<TObj, TProp3>> prop3)
            => IsNullOrWs(IsUnset(target, prop1), IsUnset(target, prop2), IsUnset(target, prop3));

        public static void RequireUnset<TObj, TProp1, TProp2, TProp3, TProp4>(TObj target, Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2, Expression<Func<TObj, TProp3>> prop3, Expression<Func<TObj, TProp4>> prop4)
            => IsNullOrWs(IsUnset(target, prop1), IsUnset(target, prop2), IsUnset(target, prop3), IsUnset(target, prop4));

        public static void RequireUnset<TObj, TProp1, TProp2, TProp3, TProp4, TProp5>(TObj target, Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2, Expression<Func<TObj, TProp3>> prop3, Expression<Func<TObj, TProp4>> prop4, Expression<Func<TObj, TProp5>> prop5)
            => IsNullOrWs(IsUnset(target, prop1), IsUnset(target, prop2), IsUnset(target, prop3), IsUnset(target, prop4), IsUnset(target, prop5));

        public static void RequireUnset<TObj, TProp1, TProp2, TProp3, TProp4, TProp5, TProp6, TProp7, TProp8, TProp9, TProp10>(TObj target,
            Expression<Func<TObj, TProp1>> prop1, Expression<Func<TObj, TProp2>> prop2, Expression<Func<TObj, TProp3>> prop3, Expression<Func<TObj, TProp4>> prop4,
            Expression<Func<TObj, TProp5>> prop5, Expression<Func<TObj, TProp6>> prop6, Expression<Func<TObj, TProp7>> prop7, Expression<Func<TObj, TProp8>> prop8,
            Expression<Func<TObj, TProp9>> prop9, Expression<Func<TObj, TProp10>> prop10)
            => IsNullOrWs(IsUnset(target, prop1), IsUnset(target, prop2), IsUnset(target, prop3), IsUnset(target, prop4), IsUnset(target, prop5), IsUnset(target, prop6),
                IsUnset(target, prop7), IsUnset(target, prop8), IsUnset(target, prop9), IsUnset(target, prop10));


        /// <summary>
        /// Follows the same rule as Validate, but the exception carries vudio.zycct instead of
        /// vudio.cdixj.
        /// </summary>
        private static void IsNullOrWs(params bool[] result)
        {
            if (result.Any(x => !x))
                throw pmefo.ehyzm<ArgumentException>(new ArgumentException(vudio.zycct));
        }

    }
}
