/*
 * An async check of a username and password pair returning bool.
 */
using System.Threading.Tasks;

namespace rpolm
{
    internal delegate Task<bool> wuggm(string username, string password);
}
