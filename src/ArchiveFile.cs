namespace Archive_Tool
{
	/// <summary>
	/// One entry of an opened archive, as ParseArchive reads it and SwapFile and ResetSwap change it.
	/// </summary>
	public class ArchiveFile
	{
		/// <summary>The real name, or the coded name when the database has none.</summary>
		public string Name { get; set; }
		/// <summary>Eight hex digits; the first says how the entry is stored.</summary>
		public string Flags { get; set; }
		public long Size { get; set; }
		/// <summary>The coded name is not in the database.</summary>
		public bool Unknown { get; set; }
		/// <summary>The coded name stands below end_flag in the database.</summary>
		public bool Unused { get; set; }
		/// <summary>Null, or the name the index holds for a swapped entry.</summary>
		public string SwapName { get; set; }

		// Where the entry lies and what the database says of it, for ExtractFile and ResetSwap.
		internal string BinPath { get; set; }
		internal int Index { get; set; }
		internal uint Offset { get; set; }
		internal uint StoredSize { get; set; }
		internal string DBFlags { get; set; }
	}
}
