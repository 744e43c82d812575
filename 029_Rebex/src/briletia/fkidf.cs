/*
 * Tests whether a ticket-creation behavior value lacks the ilswq flag.
 */
namespace briletia
{
    internal static class fkidf
    {
        public static bool jxaxj(this auhww behavior) => (behavior & auhww.ilswq) == 0;
    }
}
