/*
 * Disposable; nbnme takes a vyhgf source and an index, and two methods take mtyfy<byte> buffers
 * and return an int.
 */
using System;

namespace belreno
{
     interface prkkk : IDisposable
    {
        void nbnme(vyhgf source, int index);

        void lwnmk();

        int bsxxe(mtyfy<byte> buffer);

        int bgdhl(mtyfy<byte> buffer);
    }
}
