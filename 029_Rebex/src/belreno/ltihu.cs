/*
 * Three public values from 0 to 2; swijx is the default.
 */
namespace belreno
{
    public enum ltihu
    {
        swijx = 0,

        qtpdg = 1,

        sahyd = 2
    }
}
