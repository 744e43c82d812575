/*
 * Public; nsbhg returns a tgbex, and ouhnx exposes this type through jxmiq.
 */
namespace belreno
{
    public interface mwraz
    {
        tgbex nsbhg();
    }
}
