/*
 * Declares a vxbgp subtype that is itself an lpmsu and can be enumerated as a sequence of lpmsu
 * items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Xml.Schema;

namespace sqjia
{
internal class cyrwk: vxbgp, ejnkf, lpmsu, System.Collections.Generic.IEnumerable<lpmsu>, System.Collections.IEnumerable
{
    /// <summary>
    /// Forwards every argument unchanged to the base constructor; an omitted options argument
    /// arrives as default(annhd).
    /// </summary>
    public cyrwk(ejnkf parent, ppckw context, lpmsu node, annhd options = default(annhd)): base(parent, context, node, options)
    {
    }
}
}
