/*
 * Exposes a bool and a cyhwq; gmlte takes an ullbi connection.
 */
namespace belreno
{
    interface pdbia
    {
        bool icxrg { get; }

        void gmlte(ullbi connection);

        cyhwq xudkf { get; }
    }
}
