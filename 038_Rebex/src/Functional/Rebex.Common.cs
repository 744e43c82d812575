/*
 * Declares assembly metadata and defines a value type with one meaningful value, where every
 * instance equals every other: equality always holds, hashing returns zero, ordering compares
 * equal, and text renders a fixed label.
 */
[assembly: System.Reflection.AssemblyTitle("Rebex.Common.dll")]
[assembly: System.Reflection.AssemblyCopyright("© 2005-2020 Rebex, All rights reserved")]
[assembly: System.Reflection.AssemblyTrademark("Rebex")]
[assembly: System.Reflection.AssemblyCompany("Rebex")]
[assembly: System.Reflection.AssemblyProduct("Rebex.Common")]
[assembly: System.Reflection.AssemblyFileVersion("5.0.7900.0")]
[assembly: System.Reflection.AssemblyVersion("5.0.7900.0")]
[assembly: System.Reflection.AssemblyDescription("Rebex .NET Common - read-time product version: 5.0.7900.0 / 2020-06-22")]
[assembly: System.Runtime.Versioning.TargetFramework(".NETStandard,Version=v2.1", FrameworkDisplayName="")]
[assembly: System.Runtime.InteropServices.ComVisible(false)]
namespace Functional
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal struct Unit: System.IEquatable<Functional.Unit>, System.IComparable<Functional.Unit>
    {
        /// <summary>
        /// Shared instance set by the static constructor; since the struct holds no instance
        /// fields, it is indistinguishable from default(Unit).
        /// </summary>
        public static readonly Functional.Unit Value;
        private const string UnitText = "Unit";
        /// <summary>
        /// Zero for every instance, consistent with Equals treating all Units as equal.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Any boxed Unit matches; null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) => obj is Functional.Unit;

        public bool Equals(Functional.Unit other) => true;

        public int CompareTo(Functional.Unit other) => 0;

        public override string ToString() => Functional.Unit.UnitText;

        static Unit()
        {
            Functional.Unit.Value = new Functional.Unit();
        }

        public static bool operator==(Functional.Unit lhs, Functional.Unit rhs) => true;

        public static bool operator!=(Functional.Unit lhs, Functional.Unit rhs) => false;

        /// <summary>
        /// These operators agree with CompareTo returning 0: strict comparisons are false and
        /// inclusive ones are true.
        /// </summary>
        public static bool operator>(Functional.Unit lhs, Functional.Unit rhs) => false;

        public static bool operator>=(Functional.Unit lhs, Functional.Unit rhs) => true;

        public static bool operator<(Functional.Unit lhs, Functional.Unit rhs) => false;

        public static bool operator<=(Functional.Unit lhs, Functional.Unit rhs) => true;
    }
}
