namespace Rebex.Net
{
	/// <summary>
	/// Defines the possible file types used within <see cref="SftpItem"/> and
	/// <see cref="SftpListItemReceivedEventArgs"/>.
	/// </summary>
	public enum SftpItemType : int
	{
		/// <summary>
		/// Unknown item type.
		/// </summary>
		Unknown			= 0,
		/// <summary>
		/// Character device.
		/// </summary>
		/// <remarks>
		/// Character devices are the terminal that a user is logged in on, 
		/// the keyboard input stream, the output to the console, 
		/// null devices etc.
		/// </remarks>
		CharacterDevice	= /*S_IFCHR*/0x2000,
		/// <summary>
		/// Directory.
		/// </summary>
		Directory		= /*S_IFDIR*/0x4000,
		/// <summary>
		/// Block device (e.g. CD-ROM drive, tape drive).
		/// </summary>
		BlockDevice		= /*S_IFBLK*/0x6000,
		/// <summary>
		/// Regular file.
		/// </summary>
		RegularFile		= /*S_IFREG*/0x8000,
		/// <summary>
		/// Symbolic link.
		/// </summary>
		Symlink			= /*S_IFLNK*/0xA000,
		/// <summary>
		/// Socket.
		/// </summary>
		/// <remarks>
		/// Sockets are e.g. an X11 server, a chat socket, or a squid cache register.
		/// </remarks>
		Socket			= /*S_IFSOCK*/0xC000,
	}
}
