/*
 * Checks the main window's start and its Apply button against temporary ROM images. WithRom sets
 * up the loaded-ROM state; Apply clicks ApplyMiscSettings_Click and compares every message box it
 * raised; Ppf writes patch files. The assertions read bytes back from the image in hex at fixed
 * offsets, covering the settings, trajectories, item boxes, star positions, the PPF patch and the
 * checksum.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObjImportGUI.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// A main window with the ROM loaded, as Load ROM leaves it.
        /// </summary>
        internal static MainForm WithRom(string rom)
        {
            // Both the label and RomFileCopy are set: the label decides whether a ROM counts as
            // loaded and RomFileCopy is the path that is opened. RomFileCopy is static, so it is
            // shared across all forms and tests.
            MainForm form = new MainForm();
            Ui.Get<Label>(form, "RomFile").Text = rom;
            MainForm.RomFileCopy = rom;
            return form;
        }

        static void Check(MainForm form, string box, bool on = true)
        {
            Ui.Get<CheckBox>(form, box).Checked = on;
        }

        /// <summary>
        /// Compares the exact order and text of the message boxes, so an extra or missing message
        /// fails too.
        /// </summary>
        static void Apply(MainForm form, params string[] messages)
        {
            Assert.Equal(messages, Ui.Dialogs(() => Ui.Click(form, "ApplyMiscSettings_Click")));
        }

        static string Ppf(string folder, byte[] header, params byte[][] records)
        {
            // A fresh name per call keeps several patches in one folder apart.
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".ppf");
            File.WriteAllBytes(path, header.Concat(records.SelectMany(r => r)).ToArray());
            return path;
        }

        [Fact]
        public void Main_opens_the_main_window()
        {
            string romLabel = null;
            // Main does not return while the window is open, so a timer reads the ROM label from
            // outside and closes the window to end Main.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (MainForm form in Application.OpenForms.OfType<MainForm>().ToList())
                {
                    romLabel = Ui.Get<Label>(form, "RomFile").Text;
                    form.Close();
                }
            };
            timer.Start();
            Ui.Call(typeof(MainForm).Assembly.GetType("ObjImportGUI.Program"), "Main");
            timer.Dispose();
            Assert.Equal("No file loaded!", romLabel);
        }

        [Fact]
        public void Apply_writes_the_chosen_settings_the_patch_and_the_checksum()
        {
            // 0x101000 bytes is exactly the range the checksum reads: 0x1000 bytes before the
            // 0x100000 it sums.
            string rom = Ui.Image(0x101000);
            string folder = Path.GetDirectoryName(rom);
            using (MainForm form = WithRom(rom))
            {
                Check(form, "SetSlideTime");
                Ui.Get<NumericUpDown>(form, "SlideTime").Value = 4;
                Apply(form, "Settings saved to ROM.");
                Assert.Equal("0078", Ui.Hex(rom, 0xB7A6, 2));
                // The two checksum words at 0x10 after this first apply; the second apply below
                // changes the image and so must change them.
                Assert.Equal("FACB0B7405A5A11B", Ui.Hex(rom, 0x10, 8));

                Check(form, "SetSlideTime", false);
                Check(form, "StarPosition");
                Ui.Get<ComboBox>(form, "StarList").SelectedIndex = 2;
                Ui.Get<NumericUpDown>(form, "StarX").Value = 100;
                Ui.Get<NumericUpDown>(form, "StarY").Value = -200;
                Ui.Get<NumericUpDown>(form, "StarZ").Value = 300;
                Check(form, "SetTrajectory");
                Ui.Get<ComboBox>(form, "TrajectoryList").SelectedIndex = 0;
                Ui.Get<Label>(form, "TrajectoryFile").Text = Path.Combine(folder, "path.txt");
                // Each line holds x, y and z; below, each point appears as its number followed by
                // the three values as big-endian 16-bit numbers: 0,1,2,3 then 1,-4,5,-6, and eight
                // FF bytes after the last point.
                File.WriteAllText(Path.Combine(folder, "path.txt"), "1,2,3\n-4,5,-6\n");
                Check(form, "SetItemBox");
                Ui.Get<Label>(form, "BoxFile").Text = Path.Combine(folder, "boxes.txt");
                // The fields of the first line appear below byte for byte as 00 0010 03 13001234;
                // the second entry starts with 01 though its line gives 00, and a further entry
                // starting with 63 follows.
                File.WriteAllText(Path.Combine(folder, "boxes.txt"), "00,0010,03,13001234\n00,0020,04,13005678");
                Check(form, "openppf");
                // A PPF 1.0 header is 56 bytes; the record's little-endian offset bytes 00 00 30
                // 01 give 0x1300000, then length 2 and the bytes AB CD.
                byte[] header = new byte[56];
                "PPF10".Select(c => (byte)c).ToArray().CopyTo(header, 0);
                Ui.Get<TextBox>(form, "textppfpath").Text = Ppf(folder, header, new byte[] { 0x00, 0x00, 0x30, 0x01, 2, 0xAB, 0xCD });
                Apply(form, "Settings saved to ROM.");

                Assert.Equal("27BDFFE8AFBF0014", Ui.Hex(rom, 0x1202700, 8));
                // Star 2's coordinates are stored as big-endian floats: 42C80000 is 100.0,
                // C3480000 is -200.0 and 43960000 is 300.0.
                Assert.Equal("42C80000C348000043960000", Ui.Hex(rom, 0x1204F00, 12));
                Assert.Equal("3C0480400C1009C034844F0000000000", Ui.Hex(rom, 0x62AD4, 16));
                Assert.Equal("80405000", Ui.Hex(rom, 0xED864, 4));
                Assert.Equal("00000001000200030001FFFC0005FFFAFFFFFFFFFFFFFFFF", Ui.Hex(rom, 0x1205000, 24));
                Assert.Equal("0000100313001234" + "0100200413005678" + "6300000000000000", Ui.Hex(rom, 0x1204000, 24));
                Assert.Equal("8040", Ui.Hex(rom, 0x7C8E2, 2));
                Assert.Equal("4000", Ui.Hex(rom, 0x7C8E6, 2));
                // The patch offset lies beyond the image's first size; a FileStream write after
                // seeking past the end lengthens the file.
                Assert.Equal("ABCD", Ui.Hex(rom, 0x1300000, 2));
                Assert.NotEqual("FACB0B7405A5A11B", Ui.Hex(rom, 0x10, 8));

                Check(form, "SetTrajectory", false);
                Check(form, "SetItemBox", false);
                Check(form, "openppf", false);
                Ui.Get<ComboBox>(form, "StarList").SelectedIndex = 0;
                Apply(form, "Settings saved to ROM.");
                // Star 0 is written elsewhere, as big-endian 16-bit numbers: 0064, FF38 and 012C
                // are 100, -200 and 300.
                Assert.Equal("0064FF38012C", Ui.Hex(rom, 0xED868, 6));
            }
        }

        [Fact]
        public void A_star_keeps_its_coordinates_when_the_next_star_is_set()
        {
            string rom = Ui.Image(0x1300000);
            using (MainForm form = WithRom(rom))
            {
                Check(form, "StarPosition");
                Ui.Get<NumericUpDown>(form, "StarX").Value = 1;
                Ui.Get<NumericUpDown>(form, "StarY").Value = 2;
                Ui.Get<NumericUpDown>(form, "StarZ").Value = 3;
                // The coordinates stay in the controls, so after star 16 is written, choosing star
                // 17 and applying writes the same 1.0, 2.0 and 3.0.
                Ui.Get<ComboBox>(form, "StarList").SelectedIndex = 16;
                Apply(form, "Settings saved to ROM.");
                Ui.Get<ComboBox>(form, "StarList").SelectedIndex = 17;
                Apply(form, "Settings saved to ROM.");
                Assert.Equal("3F8000004000000040400000" + "3F8000004000000040400000", Ui.Hex(rom, 0x1204FD0, 24));
            }
        }

        [Fact]
        public void A_trajectory_line_that_fails_leaves_the_rom_free_for_the_next_apply()
        {
            string rom = Ui.Image(0x1300000);
            string path = Path.Combine(Path.GetDirectoryName(rom), "path.txt");
            using (MainForm form = WithRom(rom))
            {
                Check(form, "SetTrajectory");
                Ui.Get<ComboBox>(form, "TrajectoryList").SelectedIndex = 0;
                Ui.Get<Label>(form, "TrajectoryFile").Text = path;
                // The second line lacks z, which makes the apply throw; the next apply opens the
                // same ROM again, which only works if the failed run closed its stream.
                File.WriteAllText(path, "1,2,3\n4,5\n");
                Assert.Throws<IndexOutOfRangeException>(() => Ui.Click(form, "ApplyMiscSettings_Click"));
                File.WriteAllText(path, "1,2,3\n");
                Apply(form, "Settings saved to ROM.");
                // One point, numbered 0, then the FF bytes that end the list.
                Assert.Equal("0000000100020003FFFFFFFFFFFFFFFF", Ui.Hex(rom, 0x1205000, 16));
            }
        }

        /// <summary>
        /// The four layouts: PPF 1.0 with a 56-byte header, 2.0 with 1084 bytes, and 3.0 with 60
        /// bytes or, with byte 57 set, 1084; 3.0 uses 8-byte offsets and, with byte 58 set, undo
        /// bytes after each record.
        /// </summary>
        [Theory]
        [InlineData("PPF10", 56, 4, false)]
        [InlineData("PPF20", 1084, 4, false)]
        [InlineData("PPF30", 60, 8, false)]
        [InlineData("PPF30", 1084, 8, true)]
        public void Each_ppf_version_applies_its_records_up_to_the_file_id(string magic, int headerSize, int offsetSize, bool undo)
        {
            string rom = Ui.Image(0x400);
            byte[] header = new byte[headerSize];
            magic.Select(c => (byte)c).ToArray().CopyTo(header, 0);
            if (magic == "PPF30")
            {
                header[57] = (byte)(headerSize == 1084 ? 1 : 0);
                header[58] = (byte)(undo ? 1 : 0);
            }
            // A record is the offset's first offsetSize little-endian bytes, a length byte and the
            // data; with undo, as many 0xEE bytes follow, which must be skipped and never reach
            // the ROM.
            Func<int, byte[], byte[]> record = (offset, data) => BitConverter.GetBytes((long)offset).Take(offsetSize)
                .Concat(new[] { (byte)data.Length }).Concat(data).Concat(undo ? data.Select(b => (byte)0xEE) : new byte[0]).ToArray();
            // The block starts with "@BEGIN_FILE_ID.DIZ", so reading stops there; its text and the
            // trailing 7 and 0 would otherwise be taken as one more record.
            byte[] fileId = "@BEGIN_FILE_ID.DIZ patch @END_FILE_ID.DIZ".Select(c => (byte)c).Concat(new byte[] { 7, 0 }).ToArray();
            string patch = Ppf(Path.GetDirectoryName(rom), header, record(0x10, new byte[] { 0x11, 0x22 }), record(0x20, new byte[] { 0x33 }), fileId);

            // Only the three patched bytes may differ from the image as it was.
            byte[] expected = File.ReadAllBytes(rom);
            expected[0x10] = 0x11;
            expected[0x11] = 0x22;
            expected[0x20] = 0x33;
            using (MainForm form = WithRom(rom))
            {
                Ui.Call(form, "applyPPF", patch);
            }
            Assert.Equal(expected, File.ReadAllBytes(rom));
        }

        [Fact]
        public void Apply_refuses_without_a_rom_or_a_setting_and_skips_a_file_that_is_no_ppf()
        {
            using (MainForm form = new MainForm())
            {
                Check(form, "SetSlideTime");
                // A new window shows no loaded ROM, so Apply refuses before it touches any file.
                Apply(form, "Load a proper ROM file first!");
            }
            string rom = Ui.Image(0x400);
            byte[] before = File.ReadAllBytes(rom);
            string notPpf = Path.Combine(Path.GetDirectoryName(rom), "notes.txt");
            File.WriteAllText(notPpf, "PPF40 is not a version");
            using (MainForm form = WithRom(rom))
            {
                // With a ROM but no setting checked, Apply only asks for a choice; its message
                // begins with a line break.
                Apply(form, "\nPlease select which settings to change in ROM.");
                Assert.Equal(new[] { "Not a PPF 1.0, 2.0 or 3.0 patch, skipping it." }, Ui.Dialogs(() => Ui.Call(form, "applyPPF", notPpf)));
            }
            // Neither the refused apply nor the rejected patch changed a single byte of the image.
            Assert.Equal(before, File.ReadAllBytes(rom));
        }
    }
}
