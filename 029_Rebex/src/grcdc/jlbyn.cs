/*
 * Exchanges requests with a Pageant window through a shared memory-mapped file. nnori finds the
 * window and creates a 256 KiB map named after the calling thread id. abfvz writes the request
 * into a view of that map and sends the window a structure that points at the map name. jpicd then
 * reads the reply from that same view. The calls must come in that order, since abfvz needs
 * mapName and mappedFile and jpicd needs viewStream. vzszk, also run by Dispose, frees the
 * unmanaged buffers and disposes the view and the map.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using static grcdc.wklcz;

namespace grcdc;

/// <summary>
/// Pageant agent.
/// </summary>
internal struct jlbyn : pvyzf, IDisposable
{
    private const string WindowNotFoundMessage = "Unable to find Pageant window.";
    private const string MapNameFormat = "PageantRequest{0:x8}";
    private const string SendFailedMessage = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";
    private MemoryMappedFile? mappedFile;
    private string? mapName;
    private nint mapNamePointer;
    private MemoryMappedViewStream? viewStream;
    private nint windowHandle;
    private nint copyDataPointer;
    public void Dispose()
    {
        vzszk();
    }
    public void nnori(eygai context, int timeout)
    {
        // The same decoded string serves as both class and window name; a zero handle means no
        // such window exists, so setup fails before any map is created.
        windowHandle = FindWindowW(global::gp.he(443), global::gp.he(443));
        if (windowHandle == IntPtr.Zero)
        {
            throw new vkoxz(global::gp.he(323));
        }

        uint threadId = GetCurrentThreadId();
        mapName = xtexa.pygjj(global::gp.he(354), threadId);
        mappedFile = MemoryMappedFile.CreateNew(mapName, 262144L, MemoryMappedFileAccess.ReadWrite);
    }
    public void vzszk()
    {
        if (mapNamePointer != nint.Zero)
        {
            Marshal.ZeroFreeGlobalAllocAnsi(mapNamePointer);
        }

        mapNamePointer = nint.Zero;
        if (copyDataPointer != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(copyDataPointer);
            copyDataPointer = IntPtr.Zero;
        }

        if (viewStream != null)
        {
            viewStream.Dispose();
            viewStream = null;
        }

        if (mappedFile != null)
        {
            mappedFile.Dispose();
            mappedFile = null;
        }
    }
    public int abfvz(hguki<byte> buffer)
    {
        nzrpb copyData = default;

        mapNamePointer = Marshal.StringToHGlobalAnsi(mapName);
        copyData.rdaos = new UIntPtr(2152616122u);
        // The length counts the terminating null byte that StringToHGlobalAnsi appends after the
        // name.
        copyData.qzktw = mapName.Length + 1;
        copyData.vjfxj = mapNamePointer;
        copyDataPointer = Marshal.AllocHGlobal(bkzsf);
        Marshal.StructureToPtr(copyData, copyDataPointer, fDeleteOld: false);
        viewStream = mappedFile.CreateViewStream(0L, 262144L);
        viewStream.Write(buffer.vypak, buffer.ndnai, buffer.hgufa);
        // Rewinding makes jpicd read the reply from offset 0, where the request was just written.
        viewStream.Position = 0L;
        nint result = SendMessageW(windowHandle, 74u, nint.Zero, copyDataPointer);
        // A zero or negative result from SendMessageW is taken as the window refusing or not
        // handling the request.
        if (result.ToInt64() <= 0)
        {
            throw new vkoxz(global::gp.he(375));
        }

        return buffer.hgufa;
    }
    public int jpicd(hguki<byte> buffer)
    {
        return viewStream.Read(buffer.vypak, buffer.ndnai, buffer.hgufa);
    }
}
