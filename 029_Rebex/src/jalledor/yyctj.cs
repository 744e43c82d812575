/*
 * Declares contracts and enumerations with no executable code: a disposable interface, a public
 * socket-shaped interface built on System.Net endpoints and socket enums, and several enums, some
 * stored as bytes.
 */
using System;
using System.Net;
using System.Net.Sockets;

#pragma warning disable 1591

namespace jalledor
{
    /// <summary>
    /// Disposable contract with one read-only property and three methods; nothing here fixes an
    /// order for calling them.
    /// </summary>
    internal interface yyctj : IDisposable
    {
        #region properties

        fowdl rbzez { get; }

        #endregion

        #region methods

     void emvkq(lnmah p0);
     rvwun sptda();
    int vwvmo(izxdm<byte> p0, izxdm<byte> p1);

        #endregion
    }

    internal enum yyuij
    {
        rfhbn,

        mplji,

        oiago
    }

   /// <summary>
   /// Public contract shaped around System.Net.Sockets types: two read-only EndPoint properties,
   /// buffer methods taking SocketFlags, and a method taking SocketShutdown alongside Close.
   /// </summary>
   public interface zajyu
    {
        #region properties

        int ovoqp
        {
            get; set;
        }

        bool tgmwd
        {
            get;
        }

        EndPoint gmghc
        {
            get;
        }

        EndPoint kjgne
        {
            get;
        }

    #endregion

        #region methods
       bool jrlah(int p0, dtjfd p1);
        void iavlf(EndPoint p0);
        void kcvrt(string p0, int p1);
/// <summary>
/// Mirrors the buffer, offset, count, SocketFlags shape of Socket.Send and Socket.Receive,
/// returning an int.
/// </summary>
int kujds(byte[] p0, int p1, int p2, SocketFlags p3);
int xjcdm(byte[] buffer, int offset, int count, SocketFlags flags);
      void wvvhc(SocketShutdown p0);
void Close();
        #endregion
    }

    /// <summary>
    /// Byte-backed values are explicit and non-contiguous, so gap values still cast to this type
    /// but match no named member.
    /// </summary>
    internal enum zrlxu : byte
    {
        gjldz = 0,

        zykwf = 10,

        txqlw = 20,

        ldcxp = 22,

        pgdqq = 40,

        ubnle = 42,

        vasjh = 43,

        eloko = 44,

        xevur = 45,

        jffqn = 46,

        wrbev = 47,

        ijbph = 48,

        wioty = 49,

        aseki = 50,

        ovkzg = 51,

        zptrn = 70,

        mxbtk = 71,

        pnxwm = 80,

        fyrzt = 86,

        nxtvz = 90,

        dfita = 109,

        ouhue = 110,

        vtpjp = 112,

        wgxgg = 113,

        wdrwx = 115,

        jruvr = 116,

        ndnmh = 120,
    }

   public enum zkaam
    {
        ghimj, yfdrp, qxfkm
    }

    /// <summary>
    /// Hash algorithm.
    /// </summary>
    internal enum zwudu : byte
    { 
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order, stored as a byte.
        /// </summary>
        dtnhe,
        vgjmc,
        oobgs,
    }

    /// <summary>
    /// Signature algorithm.
    /// </summary>
    internal enum zalod : byte
    { 
        tcnqw,
        hijhw,
    }

    internal enum yyqhj
    {
        xauko,
        dngma,
        rfrco,
        ihdoh
    }
}
