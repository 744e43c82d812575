using System.Linq;namespace qkgxu;internal struct KeyMaterial{public string Name;public byte[]Key;public byte[]Iv;public byte[]MacKey;}
