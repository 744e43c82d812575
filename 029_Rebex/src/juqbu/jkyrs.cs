/*
 * Enum with the values 0, 2 and 4.
 */
namespace juqbu
{
    enum jkyrs
    {
        dprip = 0,
        qtknh = 2,
        qdogl = 4,
    }
}
