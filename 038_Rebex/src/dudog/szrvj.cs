/*
 * Declares a mutable value type that groups one string with three byte arrays; copying the struct
 * copies the array references, not the array contents.
 */
using System.Security.Cryptography;

namespace dudog {

    internal struct szrvj {
        public string sykei;
        public byte[] xxxsw;
        public byte[] wrbvo;
        public byte[] hmlzu;
    }

    
    /***************************************************************************
    * End of namespace.
    ****************************************************************************/
}
