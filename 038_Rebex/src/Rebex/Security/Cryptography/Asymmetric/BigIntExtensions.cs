/*
 * Extension helpers for BigInt: an integer power by repeated multiplication, an odd test, copying
 * the value's bytes into an array in reversed order, decimal parsing of unsigned digit strings,
 * and format dispatch to a digit-by-digit decimal formatter.
 */
namespace Rebex.Security.Cryptography.Asymmetric
{
    internal static class BigIntExtensions
    {
        public static Rebex.Utils.Numeric.BigInt Pow(
            this Rebex.Utils.Numeric.BigInt a,
            Rebex.Utils.Numeric.BigInt e)
        {
            // The zero-base check runs before the zero-exponent check, so 0 raised to 0 returns 0
            // here.
            if (a == 0)
            {
                return 0;
            }

            if (e == 0)
            {
                return 1;
            }

            Rebex.Utils.Numeric.BigInt result = 1;
            // Multiplies by a once per unit of e, so the work grows linearly with e; for a=3 and
            // e=2, result goes 3 then 9 as e steps from 2 to 1.
            while (true)
            {
                result *= a;
                if (e == 1)
                    break;

                e -= 1;
            }

            return result;
        }

        public static bool IsOdd(this Rebex.Utils.Numeric.BigInt value)
        {
            return !value.IsEven;
        }

        public static void CopyTo(this Rebex.Utils.Numeric.BigInt value, byte[] target)
        {
            CopyTo(value, target, 0);
        }

        public static void CopyTo(this Rebex.Utils.Numeric.BigInt value, byte[] target, int index)
        {
            byte[] beValue = value.ToArrayBE(false);
            int be = beValue.Length - 1;
            int ti = index;

            // Walks the big-endian array from its end, so target receives the bytes in reverse
            // order starting at index; target needs room for every byte or indexing throws, and
            // slots past the copied bytes are left untouched.
            while (be >= 0)
            {
                target[ti++] = beValue[be--];
            }
        }

        public static Rebex.Utils.Numeric.BigInt Parse_Base10(string value)
        {
            Rebex.Utils.Numeric.BigInt result = 0;
            foreach (char c in value)
            {
                // Signs and whitespace are rejected as well, so only unsigned digit strings parse.
                if (c < '0' || c > '9')
                {
                    throw new System.FormatException("Not a base10 number.");
                }

                // For "42": 0*10+4 gives 4, then 4*10+2 gives 42.
                result = result * 10 + (c - '0');
            }

            return result;
        }

        public static string ToString(this Rebex.Utils.Numeric.BigInt value, string format)
        {
            return format switch
            {
                "x" => value.ToString().ToLower(),
                "X" => value.ToString().ToUpper(),
                "d" or "D" => value.ToString_Base10(),
                _ => value.ToString()
            };
        }

        private static string ToString_Base10(this Rebex.Utils.Numeric.BigInt value)
        {
            if (value == 0)
            {
                return "0";
            }

            var sb = new System.Text.StringBuilder();

            bool isNegative = value < 0;
            if (isNegative)
            {
                value = value.Negate();
            }

            // Each DivRem takes off the lowest decimal digit and prepends it, so 123 builds "3",
            // "23", then "123"; the sign is added only after the loop.
            while (value > 0)
            {
                Rebex.Utils.Numeric.BigInt.DivRem(value, 10, out value, out var remainder);
                sb.Insert(0, remainder.ToString());
            }

            if (isNegative)
            {
                sb.Insert(0, "-");
            }

            return sb.ToString();
        }
    }
}
