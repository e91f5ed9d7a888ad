using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace Archive_Tool
{
	/// <summary>
	/// Starts MainForm, and reads and writes archives as ../shared/ARCHIVE-FORMAT.md lays them
	/// out: NAME.bin, the index, beside NAME.lnk, the data, and the name database file5lr.dat in
	/// the program's own folder.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// The running form, where every member but ExtractFile logs.
		/// </summary>
		internal static MainForm mainForm;
		private static readonly string dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "file5lr.dat");
		/// <summary>
		/// The 522-byte game key, read once from the embedded resource.
		/// </summary>
		private static readonly byte[] doaKey = ReadKey();

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			mainForm = new MainForm();
			Application.Run(mainForm);
		}

		private static byte[] ReadKey()
		{
			using (BinaryReader reader = new BinaryReader(typeof(Program).Assembly.GetManifestResourceStream("doaKey")))
				return reader.ReadBytes(522);
		}

		private static void LogError(string text)
		{
			mainForm.AddToLog("Error: " + text, Color.Red);
		}

		/// <summary>
		/// Entry i of the index lies at 0x28 + 12·i: field A, i, then the name offset.
		/// </summary>
		private static int IndexEntry(int index)
		{
			return 0x28 + 12 * index;
		}

		private static string ReadName(byte[] bin, uint offset)
		{
			int end = Array.IndexOf(bin, (byte)0, (int)offset);
			return Encoding.ASCII.GetString(bin, (int)offset, end - (int)offset);
		}

		/// <summary>
		/// A replacement file, or the swaps folder, taken from the archive's folder unless rooted.
		/// </summary>
		private static string ReplacementPath(string binPath, string swapName)
		{
			return Path.Combine(Path.GetDirectoryName(binPath), swapName);
		}

		public static ArchiveFile[] ParseArchive(string binPath)
		{
			try {
				byte[] bin = File.ReadAllBytes(binPath);
				if (bin.Length < 0x28 || Encoding.ASCII.GetString(bin, 0, 4) != "LFMO") {
					LogError("\"" + Path.GetFileName(binPath) + "\" is not an archive index.");
					return null;
				}
				
				string lnkPath = Path.ChangeExtension(binPath, ".lnk");
				if (!File.Exists(lnkPath)) {
					LogError("\"" + Path.GetFileName(lnkPath) + "\" not found beside the index.");
					return null;
				}
				
				// Coded name -> real name and flags; those below end_flag are unused.
				Dictionary<string, string[]> db = new Dictionary<string, string[]>();
				HashSet<string> unused = new HashSet<string>();
				bool belowEndFlag = false;
				foreach (string line in File.ReadAllLines(dbPath)) {
					if (line == "end_flag") {
						belowEndFlag = true;
						continue;
					}
					string[] parts = line.Split('\t');
					if (parts[0] == string.Empty)
						continue;
					db[parts[0]] = parts;
					if (belowEndFlag)
						unused.Add(parts[0]);
				}
				
				int count = BitConverter.ToInt32(bin, 8);
				ArchiveFile[] files = new ArchiveFile[count];
				using (BinaryReader lnk = new BinaryReader(File.OpenRead(lnkPath)))
				{
					lnk.BaseStream.Position = 8;
					if (lnk.ReadInt32() != count) {
						LogError("The entry counts of \"" + Path.GetFileName(binPath) + "\" and \"" + Path.GetFileName(lnkPath) + "\" differ.");
						return null;
					}
					
					for (int i = 0; i < count; i++) {
						ArchiveFile file = new ArchiveFile { BinPath = binPath, Index = i };
						lnk.BaseStream.Position = 0x20 + 32 * i;
						file.Offset = lnk.ReadUInt32();
						lnk.ReadUInt32();
						file.StoredSize = lnk.ReadUInt32();
						
						// A swapped entry's name is its replacement file; field A keeps the coded name.
						int entry = IndexEntry(i);
						string name = ReadName(bin, BitConverter.ToUInt32(bin, entry + 8));
						string codedName = name;
						if (!name.StartsWith("/")) {
							file.SwapName = name;
							codedName = ReadName(bin, BitConverter.ToUInt32(bin, entry));
						}
						codedName = codedName.TrimStart('/');
						
						string[] dbEntry;
						file.Unknown = !db.TryGetValue(codedName, out dbEntry);
						file.Unused = unused.Contains(codedName);
						file.Name = !file.Unknown && dbEntry.Length > 1 && dbEntry[1] != string.Empty ? dbEntry[1] : codedName;
						file.DBFlags = !file.Unknown && dbEntry.Length > 2 && dbEntry[2] != string.Empty ? dbEntry[2] : "00000000";
						if (file.SwapName == null) {
							file.Flags = file.DBFlags;
							file.Size = file.StoredSize;
						} else {
							file.Flags = "00000000";
							file.Size = new FileInfo(ReplacementPath(binPath, name)).Length;
						}
						files[i] = file;
					}
				}
				return files;
			} catch (Exception ex) {
				LogError(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Runs on worker threads, so it reports through its result and never touches the form:
		/// null on success, else a message and its colour.
		/// </summary>
		public static Tuple<string, Color> ExtractFile(ArchiveFile file, string path, bool[] userFlags)
		{
			try {
				byte[] data;
				if (file.SwapName != null)
					data = File.ReadAllBytes(ReplacementPath(file.BinPath, file.SwapName));
				else {
					using (BinaryReader lnk = new BinaryReader(File.OpenRead(Path.ChangeExtension(file.BinPath, ".lnk"))))
					{
						lnk.BaseStream.Position = file.Offset;
						data = lnk.ReadBytes((int)file.StoredSize);
					}
				}
				
				char storage = file.Flags[0];
				if ((storage == 'C' || storage == 'E' || userFlags[0]) && !userFlags[1])
					Crypt(data);
				
				string warning = null;
				if ((storage != '0' || userFlags[2]) && !userFlags[3]) {
					uint unpackedSize = BitConverter.ToUInt32(data, 0);
					data = Decompress(data, unpackedSize);
					if (data.Length != unpackedSize)
						warning = "Warning: \"" + file.Name + "\" unpacked to " + data.Length + " bytes instead of " + unpackedSize + ".";
				}
				
				File.WriteAllBytes(path, data);
				return warning == null ? null : new Tuple<string, Color>(warning, Color.DarkOrange);
			} catch (Exception ex) {
				return new Tuple<string, Color>("Error: \"" + file.Name + "\": " + ex.Message, Color.Red);
			}
		}

		/// <summary>
		/// Encrypts and decrypts alike, every byte from the fifth on. The first four hold the
		/// unpacked size, from which the dynamic key is made.
		/// </summary>
		private static void Crypt(byte[] data)
		{
			uint size = BitConverter.ToUInt32(data, 0);
			uint value = (size + 0x3E7) * 7 / 0xB + size % 0x11 + 0x1AC;
			List<byte> dynamicKey = new List<byte>();
			for (int shift = 24; shift >= 0; shift -= 8) {
				if ((byte)(value >> shift) != 0)
					dynamicKey.Add((byte)(value >> shift));
			}
			
			for (int i = 4; i < data.Length; i++) {
				byte k = (byte)(dynamicKey[(i - 4) % dynamicKey.Count] ^ doaKey[(i - 4) % doaKey.Length]);
				if (data[i] != 0 && data[i] != k)
					data[i] ^= k;
			}
		}

		/// <summary>
		/// Blocks follow the unpacked size: a u32 length L, then L−0x8000 bytes of one zlib stream
		/// when L > 0x8000, else L bytes as they are. Each block ends where p−4 is a multiple of 16.
		/// </summary>
		private static byte[] Decompress(byte[] data, uint unpackedSize)
		{
			MemoryStream output = new MemoryStream();
			long position = 4;
			while (output.Length < unpackedSize && position < data.Length) {
				if (position + 4 > data.Length)
					throw new InvalidDataException("A block header runs past the end of the data.");
				long length = BitConverter.ToUInt32(data, (int)position);
				position += 4;
				long stored = length > 0x8000 ? length - 0x8000 : length;
				if (position + stored > data.Length)
					throw new InvalidDataException("A block runs past the end of the data.");
				
				if (length > 0x8000) {
					// DeflateStream reads the raw stream behind the two-byte zlib header.
					using (DeflateStream zlib = new DeflateStream(new MemoryStream(data, (int)position + 2, (int)stored - 2), CompressionMode.Decompress))
						zlib.CopyTo(output);
				} else
					output.Write(data, (int)position, (int)stored);
				
				position += stored;
				position += (16 - (position - 4) % 16) % 16;
			}
			return output.ToArray();
		}

		public static bool SwapFile(ArchiveFile file, string swapDir, string fileName)
		{
			try {
				// Names are joined the way the game reads them, for example "mods\HAIR.TMC".
				string swapName = swapDir + Path.GetFileName(fileName);
				Directory.CreateDirectory(ReplacementPath(file.BinPath, swapDir));
				File.Copy(fileName, ReplacementPath(file.BinPath, swapName), true);
				
				// The new name is appended; field A keeps the first original name offset.
				byte[] bin = File.ReadAllBytes(file.BinPath);
				byte[] swapped = new byte[bin.Length + swapName.Length + 1];
				bin.CopyTo(swapped, 0);
				Encoding.ASCII.GetBytes(swapName).CopyTo(swapped, bin.Length);
				int entry = IndexEntry(file.Index);
				if (BitConverter.ToUInt32(swapped, entry) == 0)
					Array.Copy(swapped, entry + 8, swapped, entry, 4);
				BitConverter.GetBytes(bin.Length).CopyTo(swapped, entry + 8);
				File.WriteAllBytes(file.BinPath, swapped);
				
				file.SwapName = swapName;
				file.Size = new FileInfo(fileName).Length;
				file.Flags = "00000000";
				mainForm.AddToLog("Info: \"" + file.Name + "\" swapped with \"" + swapName + "\".", Color.Green);
				return true;
			} catch (Exception ex) {
				LogError(ex.Message);
				return false;
			}
		}

		public static bool ResetSwap(ArchiveFile file)
		{
			try {
				byte[] bin = File.ReadAllBytes(file.BinPath);
				int entry = IndexEntry(file.Index);
				Array.Copy(bin, entry, bin, entry + 8, 4);
				Array.Clear(bin, entry, 4);
				File.WriteAllBytes(file.BinPath, bin);
				
				file.SwapName = null;
				file.Size = file.StoredSize;
				file.Flags = file.DBFlags;
				mainForm.AddToLog("Info: Swap of \"" + file.Name + "\" reset.", Color.Green);
				return true;
			} catch (Exception ex) {
				LogError(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Keeps above end_flag the entries whose real name the exe holds as a NUL-terminated
		/// printable string, and those with no real name; the rest go below it.
		/// </summary>
		public static void UpdateDB(string exePath)
		{
			try {
				byte[] exe = File.ReadAllBytes(exePath);
				HashSet<string> names = new HashSet<string>();
				int start = 0;
				for (int i = 0; i < exe.Length; i++) {
					if (exe[i] == 0) {
						if (i > start)
							names.Add(Encoding.ASCII.GetString(exe, start, i - start));
						start = i + 1;
					} else if (exe[i] < 0x20 || exe[i] > 0x7E)
						start = i + 1;
				}
				
				List<string> used = new List<string>();
				List<string> unused = new List<string>();
				foreach (string line in File.ReadAllLines(dbPath)) {
					if (line == "end_flag" || line == string.Empty)
						continue;
					string[] parts = line.Split('\t');
					if (parts.Length < 2 || parts[1] == string.Empty || names.Contains(parts[1]))
						used.Add(line);
					else
						unused.Add(line);
				}
				
				List<string> lines = new List<string>(used);
				lines.Add("end_flag");
				lines.AddRange(unused);
				File.WriteAllLines(dbPath, lines);
				mainForm.AddToLog("Info: Database updated: " + used.Count + " files used, " + unused.Count + " unused.", Color.Green);
			} catch (Exception ex) {
				LogError(ex.Message);
			}
		}
	}
}
