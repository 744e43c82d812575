/*
 * Lists three session states; Initial is zero, so an unassigned field starts as Initial.
 */
namespace piiqy
{
    internal enum SshSessionState
    {
        Initial,
        Active,
        Closed,
    }
}
