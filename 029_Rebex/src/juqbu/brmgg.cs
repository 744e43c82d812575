/*
 * Public interface with one method returning a wtmgk; kjovk exposes one as uwwgb.
 */
namespace juqbu
{
    public interface brmgg
    {
        wtmgk abaox();
    }
}
