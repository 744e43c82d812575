using System;using System.Threading.Tasks;namespace qkgxu;internal interface IAsyncChannel:rhwwq,IDisposable,IAsyncDisposable{Task<int>ReadAsync(ArraySegment<byte>buffer);Task FlushAsync();}
