using System;namespace qkgxu;internal delegate int SegmentHandler<T>(ArraySegment<T>segment);
