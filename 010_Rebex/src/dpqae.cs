/*
 * Represents a virtual file system drive as drive information rooted at a normalized path. The
 * public constructor checks and normalizes the drive name before keeping it. The static
 * enumeration builds instances through the private trusted constructor, which skips every check
 * because it takes its names from whgbj.hxajz().
 */
using System;using System.Linq;using System.IO;namespace grcdc{using z=k;public sealed class
dpqae{private const string FileSystemName="Rebex VFS - virtual file system";private const string InvalidDriveFormatMessage="Argument driveName is invalid. Drive should have format 'VfsProtocolName:/'";private const string DriveNotFoundMessage="Argument driveName is invalid. VFS drive {0} not found.";private const long UnknownSize=-1L;private readonly string rootPath;public
dpqae(string driveName):this(driveName,false){}private dpqae(string driveName,bool trusted){if(trusted){rootPath=driveName;return;}
// Checks run in this order: null, then empty, then the path gets tpxuw.vbetj appended once if it
// lacks it, then tpxuw.cnvwx must accept the format, and last whgbj.tfdmx must resolve the drive,
// or an ArgumentException naming the path is thrown.
if(driveName==null)throw new
ArgumentNullException(z.z(8083));if(driveName.Equals(string.Empty,StringComparison.OrdinalIgnoreCase))
throw new
ArgumentException(z.z(8083));var path=tpxuw.qkchj(driveName);if(!
path.EndsWith(tpxuw.vbetj,StringComparison.OrdinalIgnoreCase))path+=tpxuw.vbetj;if(!tpxuw.cnvwx(path))
throw new ArgumentException(z.z(8083),z.z(8169));if(
whgbj.tfdmx(tpxuw.waxsj(path))==null)throw new ArgumentException(z.z(8083),xtexa.pygjj(z.z(7997),path));
// The size properties return -1 to mean the size is unknown, the drive type is Unknown, the drive
// always reports ready, and the root directory is built as a new fcolf on each access.
rootPath=path;}public long kfotc=>UnknownSize;public string
zneyx=>z.z(8037);public DriveType qsevd=>DriveType.Unknown;public bool kdulz=>true;public string comtc=>rootPath
;public fcolf eenmx=>new fcolf(rootPath);public long bggwc=>UnknownSize;public long vmlwt=>UnknownSize;public string mwjwf=>
string.Empty;public static dpqae[]wktks(){try{return
whgbj.hxajz().Select(name=>new dpqae(name+tpxuw.vbetj,true)).ToArray();}catch(fzvds e){
// An fzvds failure is converted by hekse, and the converted exception is thrown in its place.
var h=e.hekse();throw h;}}public override string ToString()=>comtc;}}
