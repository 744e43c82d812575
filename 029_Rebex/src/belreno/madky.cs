/*
 * Two values, 0 and 1; rclrh is the default.
 */
namespace belreno
{
    enum madky
    {
        rclrh = 0,

        afjxu = 1
    }
}
