/*
 * Sealed record holding a required string and a nullable one, and passing bpbmn to zinsk.
 */
namespace bhchn;
public sealed record aoacm(string ydcyh, string? slpqu, fsslv bpbmn) : zinsk(bpbmn);
