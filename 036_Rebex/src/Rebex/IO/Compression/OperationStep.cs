/*
 * Progress steps of a running operation, mostly in pairs of a starting step and its finished step,
 * numbered 1 to 19 with Completed last.
 */
namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies step of a running operation.
	/// </summary>
	public enum OperationStep
	{
		HierarchyRetrieving = 1,
		HierarchyRetrieved = 2,
		ItemProcessing = 3,
		ItemProcessed = 4,
		ItemSkipped = 5,
		DirectoryProcessing = 6,
		DirectoryProcessed = 7,
		FileProcessing = 8,
		FileProcessed = 9,
		DataBlockProcessed = 10,
		ItemDeleting = 11,
		ItemDeleted = 12,
		ItemMoving = 13,
		ItemMoved = 14,
		ArchiveSaving = 15,
		ArchiveSaved = 16,
		ArchiveShrinking = 17,
		ArchiveShrunk = 18,
		Completed = 19,
	}
}
