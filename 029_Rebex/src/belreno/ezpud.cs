/*
 * Disposable both synchronously and asynchronously. It exposes a Task, returns an esueg, answers
 * an fwkjt request with jipqd flags, and takes fhbng messages together with soymp state.
 */
using System;
using System.Threading.Tasks;

namespace belreno
{
     interface ezpud : IAsyncDisposable, IDisposable
    {
        Task yjlxt { get; }

        Task<esueg> frgau();

        Task<ofnxv<jipqd>> czdvv(fwkjt request);

        Task aqkzi(ofnxv<fhbng> messages, soymp state);

        Task urhlv();
    }
}
