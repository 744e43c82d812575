/*
 * Extends ccxxr with a qilol value and an int property.
 */
namespace belreno
{
    interface hfimn : ccxxr
    {
        qilol vsyiw { get; }

        int amtqs { get; }
    }
}
