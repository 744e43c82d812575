using System;using System.Threading.Tasks;namespace qkgxu;internal delegate Task<int>AsyncSegmentHandler<T>(ArraySegment<T>segment);
