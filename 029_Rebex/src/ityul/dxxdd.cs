/*
 * Returns vhtus from an lvhze source and a kfemm secret, with an optional bzmer overload; hupij
 * and odovo return wrapped vhtus from byte data.
 */
namespace ityul
{
    using Rebex.Security.Cryptography;

    internal interface dxxdd : yewua, System.IDisposable
    {
        vhtus njdic(lvhze source, kfemm secret);

        vhtus swnqj(lvhze source, kfemm secret, bzmer options);

        ujybb<vhtus> hupij(pwext<byte> data);

        ujybb<vhtus> odovo(pwext<byte> data);
    }
}
