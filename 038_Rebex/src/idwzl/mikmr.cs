/*
 * Both static methods accept object arguments and have empty bodies, so a call only evaluates its
 * arguments.
 */
namespace idwzl {
internal class mikmr
{
    public static void kfkoz(object value)
    {
    }

    public static void pqckh(params object[] values)
    {
    }
}
}
