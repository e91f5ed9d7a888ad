using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Archive_Tool.Tests
{
	public class ExtractTests : FormTest
	{
		private static readonly byte[] plain = Encoding.ASCII.GetBytes("plain text!");
		private static readonly byte[] packedText = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("packed text ", 40)) + "RAW!");
		private static readonly byte[] cryptText = { (byte)'A', (byte)'B', 4, (byte)'D', (byte)'E', (byte)'F', (byte)'G', (byte)'H' };
		/// <summary>
		/// cryptText, stored as one raw block and encrypted by hand with the zero key: the
		/// unpacked size 8 gives v = 0x434, so the dynamic key is 04 34. Zero bytes, and the 04
		/// that equals its key byte, stay.
		/// </summary>
		private static readonly byte[] crypted = { 8, 0, 0, 0, 0x0C, 0, 0, 0, 0x45, 0x76, 0x04, 0x70, 0x41, 0x72, 0x43, 0x7C };

		/// <summary>
		/// packedText as two blocks: a zlib stream, padded so that p−4 is a multiple of 16, then
		/// the last four bytes as they are.
		/// </summary>
		private static byte[] Packed()
		{
			MemoryStream deflated = new MemoryStream();
			using (DeflateStream deflate = new DeflateStream(deflated, CompressionMode.Compress))
				deflate.Write(packedText, 0, packedText.Length - 4);
			byte[] zlib = new byte[] { 0x78, 0x9C }.Concat(deflated.ToArray()).ToArray();
			byte[] firstBlock = BitConverter.GetBytes(0x8000 + zlib.Length).Concat(zlib).ToArray();
			return BitConverter.GetBytes(packedText.Length).Concat(firstBlock)
				.Concat(new byte[(16 - firstBlock.Length % 16) % 16])
				.Concat(BitConverter.GetBytes(4)).Concat(Encoding.ASCII.GetBytes("RAW!")).ToArray();
		}

		private string Open(params (string indexName, string original, byte[] data)[] extra)
		{
			WriteDB("PLAIN\tPLAIN.TXT\t00000000", "PACKED\tPACKED.TXT\t10000000", "CRYPT\tCRYPT.TXT\tC0000000", "BAD\tBAD.TXT\t10000000", "ODD\tODD.TXT\t10000000", "DOTS\t..\\x\t00000000", "end_flag");
			string binPath = WriteArchive(new[] { ("/PLAIN", (string)null, plain), ("/PACKED", null, Packed()), ("/CRYPT", null, crypted) }.Concat(extra).ToArray());
			Call("OpenFile", binPath);
			return Path.Combine(dir, "data");
		}

		private byte[] Extracted(string outDir, string name)
		{
			return File.ReadAllBytes(Path.Combine(outDir, name));
		}

		private void ExtractAll()
		{
			Get<RichTextBox>("rtbLog").Clear();
			Call("btnSelectAll_Click", null, null);
			Call("btnExtractSelected_Click", null, null);
		}

		[Fact]
		public void ExtractSelectedWritesEveryCheckedEntry()
		{
			string outDir = Open();
			ExtractAll();
			Assert.Equal(plain, Extracted(outDir, "PLAIN.TXT"));
			Assert.Equal(packedText, Extracted(outDir, "PACKED.TXT"));
			Assert.Equal(cryptText, Extracted(outDir, "CRYPT.TXT"));
			Assert.Contains("Info: All files extracted successfully.", Log);
		}

		[Fact]
		public void DecryptionAndDecompressionOptionsOverrideTheFlags()
		{
			// The encrypted bytes under flags that say compressed only.
			string outDir = Open(("/ODD", null, crypted));
			CheckBox Box(string name) { return Get<CheckBox>(name); }
			
			Box("cbDisableDecompression").Checked = true;
			ExtractAll();
			Assert.Equal(Packed(), Extracted(outDir, "PACKED.TXT"));
			Box("cbDisableDecryption").Checked = true;
			ExtractAll();
			Assert.Equal(crypted, Extracted(outDir, "CRYPT.TXT"));
			
			Box("cbDisableDecompression").Checked = false;
			Box("cbDisableDecryption").Checked = false;
			Box("cbForceDecryption").Checked = true;
			Assert.False(Box("cbDisableDecryption").Enabled);
			ExtractAll();
			Assert.Equal(cryptText, Extracted(outDir, "ODD.TXT"));
			
			Box("cbForceDecryption").Checked = false;
			Box("cbForceDecompression").Checked = true;
			ExtractAll();
			Assert.Contains("\"PLAIN.TXT\"", Log);
			Assert.Contains("Info: Files extracted.", Log);
		}

		[Fact]
		public void BadDataAndUnsafeNamesAreReported()
		{
			// Block type 3 does not exist in a deflate stream.
			byte[] bad = { 4, 0, 0, 0, 0x06, 0x80, 0, 0, 0x78, 0x9C, 0xFF, 0xFF, 0xFF, 0xFF };
			string outDir = Open(("/BAD", null, bad), ("/DOTS", null, plain));
			ExtractAll();
			Assert.Contains("Error: \"BAD.TXT\":", Log);
			Assert.Contains("Error: Invalid file name \"..\\x\"", Log);
			Assert.False(File.Exists(Path.Combine(dir, "x")));
			Assert.Contains("Info: Files extracted.", Log);
			Assert.Equal(cryptText, Extracted(outDir, "CRYPT.TXT"));
		}
	}
}
