/*
 * Exposes a string property, a method that returns a string and a method that returns a kfdsl.
 */
namespace belreno
{
    interface enjug
    {
        string zfiak { get; }

        string eyxgs();

        kfdsl uuxnm();
    }
}
