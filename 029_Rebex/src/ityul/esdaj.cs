/*
 * Settable int, string and DecompressionMethods values, read-only fitpf and vedye parts, and three
 * void operations.
 */
using System.Net;

namespace ityul
{
    internal interface esdaj
    {
        int twvtn { get; set; }
        fitpf hjchq { get; }

        string voncw { get; set; }

        /// <summary>
        /// DecompressionMethods is a flags enum, so several methods can be combined with |.
        /// </summary>
        DecompressionMethods wzylt { get; set; }

        vedye gocvz { get; }

        void ltyby();

        void cgook(bool force);

        void nlqay(string actionDescription, System.Exception reportedError);
    }
}
