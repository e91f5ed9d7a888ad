using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// MainForm keeps the opened archive in a static field and Program keeps one form and one
// database, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Archive_Tool.Tests
{
	/// <summary>
	/// A shown MainForm joined to Program as Main joins it, a temporary folder, and writers for
	/// archives and the name database laid out as ../shared/ARCHIVE-FORMAT.md says.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		protected readonly MainForm form = new MainForm();

		protected FormTest()
		{
			Directory.CreateDirectory(dir);
			Program.mainForm = form;
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		protected T Get<T>(string field)
		{
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
		}

		protected object Call(string method, params object[] args)
		{
			return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		protected ListView List { get { return Get<ListView>("lvFiles"); } }
		protected string Log { get { return Get<RichTextBox>("rtbLog").Text; } }

		protected static string DBPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "file5lr.dat"); } }

		protected static void WriteDB(params string[] lines)
		{
			File.WriteAllLines(DBPath, lines);
		}

		/// <summary>
		/// Writes NAME.bin and NAME.lnk. An entry whose index name does not start with '/' is
		/// swapped, and its original names the coded one.
		/// </summary>
		protected string WriteArchive(params (string indexName, string original, byte[] data)[] entries)
		{
			int count = entries.Length;
			List<byte> bin = new List<byte>(new byte[0x28 + 12 * count]);
			List<byte> lnk = new List<byte>(new byte[0x20 + 32 * count]);
			for (int i = 0; i < 4; i++) {
				bin[i] = (byte)"LFMO"[i];
				lnk[i] = (byte)"TEST"[i];
			}
			Put(bin, 8, (uint)count);
			Put(lnk, 8, (uint)count);
			for (int i = 0; i < count; i++) {
				int entry = 0x28 + 12 * i;
				Put(bin, entry + 4, (uint)i);
				if (entries[i].original != null) {
					Put(bin, entry, (uint)bin.Count);
					bin.AddRange(Encoding.ASCII.GetBytes(entries[i].original + "\0"));
				}
				Put(bin, entry + 8, (uint)bin.Count);
				bin.AddRange(Encoding.ASCII.GetBytes(entries[i].indexName + "\0"));
				Put(lnk, 0x20 + 32 * i, (uint)lnk.Count);
				Put(lnk, 0x28 + 32 * i, (uint)entries[i].data.Length);
				lnk.AddRange(entries[i].data);
			}
			string binPath = Path.Combine(dir, "data.bin");
			File.WriteAllBytes(binPath, bin.ToArray());
			File.WriteAllBytes(Path.ChangeExtension(binPath, ".lnk"), lnk.ToArray());
			return binPath;
		}

		private static void Put(List<byte> bytes, int offset, uint value)
		{
			for (int i = 0; i < 4; i++)
				bytes[offset + i] = (byte)(value >> (8 * i));
		}
	}
}
