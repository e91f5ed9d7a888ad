/*
 * Exercises SwapFile, ResetSwap and UpdateDB against a temporary archive and name database,
 * reopening the archive between steps so the checks read entries parsed again from the index on
 * disk. Each test writes its own database and archive through FormTest, then compares list rows,
 * ArchiveFile fields, the log and the extracted bytes.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Archive_Tool.Tests
{
	public class SwapTests : FormTest
	{
		private static readonly byte[] original = Encoding.ASCII.GetBytes("original hair");

		private string Open()
		{
			WriteDB("HAIR\tHAIR.TMC\t00000000", "FACE\tFACE.TMC\t10000000", "end_flag");
			string binPath = WriteArchive(("/HAIR", null, original), ("/FACE", null, new byte[] { 0, 0, 0, 0 }));
			Reopen(binPath);
			return binPath;
		}

		private void Reopen(string binPath)
		{
			Call("OpenFile", binPath);
		}

		private ArchiveFile Entry(int index)
		{
			return Get<ArchiveFile[]>("archData")[index];
		}

		private byte[] Extract(int index)
		{
			string path = Path.Combine(dir, "extracted");
			// Four false user flags leave the stored flags in charge, so an entry flagged 00000000
			// comes back byte for byte; a null result means neither warning nor error.
			Assert.Null(Program.ExtractFile(Entry(index), path, new bool[4]));
			return File.ReadAllBytes(path);
		}

		private string UserFile(string name, string text)
		{
			string path = Path.Combine(dir, "user", name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void SwapThenResetSurvivesReopening()
		{
			string binPath = Open();
			// The copy lands in the archive's folder as mods\MINE.TMC, and the entry's name offset
			// is pointed at that name appended to the index.
			Assert.True(Program.SwapFile(Entry(0), @"mods\", UserFile("MINE.TMC", "my hair")));
			Reopen(binPath);
			ListViewItem row = List.Items[0];
			// Size 7 is the length of "my hair", the replacement, not the 13 bytes stored in the
			// data file.
			Assert.Equal(new[] { "0", "HAIR.TMC", "00", "7" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
			Assert.Equal(Color.PaleGreen, row.BackColor);
			Assert.Equal("my hair", File.ReadAllText(Path.Combine(dir, "mods", "MINE.TMC")));
			row.Selected = true;
			Assert.Contains("Info: File is swapped with \"mods\\MINE.TMC\"", Log);
			Assert.Equal(Encoding.ASCII.GetBytes("my hair"), Extract(0));
			
			// Field A is already set by the first swap, so it keeps pointing at "/HAIR" while the
			// name offset moves to the newest appended name; that is why one reset still restores
			// the original.
			Assert.True(Program.SwapFile(Entry(0), @"mods\", UserFile("OTHER.TMC", "other")));
			Reopen(binPath);
			Assert.Equal("mods\\OTHER.TMC", Entry(0).SwapName);
			Assert.True(Program.ResetSwap(Entry(0)));
			Reopen(binPath);
			Assert.Null(Entry(0).SwapName);
			// After the reset the size falls back to 13, the length of "original hair" in the data
			// file.
			Assert.Equal(new[] { "0", "HAIR.TMC", "00", "13" }, List.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
			Assert.Equal(original, Extract(0));
			// Entry 1 shows that swapping and resetting entry 0 leave its neighbour's flags alone.
			Assert.Equal("10000000", Entry(1).Flags);
		}

		[Fact]
		public void FailedSwapLeavesTheArchiveAsItWas()
		{
			string binPath = Open();
			byte[] bin = File.ReadAllBytes(binPath);
			Call("OpenFile", Path.Combine(dir, "MINE.TMC"));
			Assert.Contains("Error: Please select file to swap!", Log);
			
			// Only the folder is created before File.Copy throws on the missing source, so the
			// index is never read or written and the entry keeps its old fields.
			Assert.False(Program.SwapFile(Entry(0), @"mods\", Path.Combine(dir, "missing.tmc")));
			Assert.Contains("Error: ", Log.Split('\n').Last());
			Assert.Equal(bin, File.ReadAllBytes(binPath));
			Assert.Null(Entry(0).SwapName);
			Assert.Equal(13, Entry(0).Size);
		}

		[Fact]
		public void UpdateDBSplitsTheDatabaseByTheExeNames()
		{
			WriteDB("AAAA\tHAIR.TMC\t00000000", "BBBB\tOLD.TMC\t00000000", "CCCC", "end_flag", "DDDD\tFACE.TMC\t10000000", "EEEE\tGONE.TMC");
			string binPath = WriteArchive(("/AAAA", null, new byte[1]), ("/BBBB", null, new byte[1]), ("/CCCC", null, new byte[1]), ("/DDDD", null, new byte[1]), ("/EEEE", null, new byte[1]));
			string exePath = Path.Combine(dir, "game.exe");
			File.WriteAllBytes(exePath, Encoding.ASCII.GetBytes("MZ\u0001\0FACE.TMC\0\u007FHAIR.TMC\0OLD.TMCX"));
			
			Program.UpdateDB(exePath);
			// CCCC has no real name and stays above; DDDD moves up because FACE.TMC was found;
			// BBBB and EEEE go below in their old order.
			Assert.Equal(new[] { "AAAA\tHAIR.TMC\t00000000", "CCCC", "DDDD\tFACE.TMC\t10000000", "end_flag", "BBBB\tOLD.TMC\t00000000", "EEEE\tGONE.TMC" }, File.ReadAllLines(DBPath));
			Assert.Contains("3 files used, 2 unused", Log);
			Reopen(binPath);
			Assert.Equal(new[] { false, true, false, false, true }, Get<ArchiveFile[]>("archData").Select(file => file.Unused));
			Assert.Equal(Color.Lavender, List.Items[1].BackColor);
			
			byte[] db = File.ReadAllBytes(DBPath);
			// Reading the missing exe throws before the database is touched, so its bytes must
			// match.
			Program.UpdateDB(Path.Combine(dir, "missing.exe"));
			Assert.Contains("Error: ", Log.Split('\n').Last());
			Assert.Equal(db, File.ReadAllBytes(DBPath));
		}
	}
}
