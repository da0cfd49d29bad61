using System;
using System.IO;
using System.Windows.Forms;

namespace ObjImportGUI
{
    public partial class MainForm
    {
        /// <summary>
        /// Path of the loaded ROM. Checks compare RomFile.Text with "No file loaded!"; everything
        /// that opens the ROM reads this path.
        /// </summary>
        public static string RomFileCopy;

        private void LoadRom_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.RomFile.Text = dialog.FileName;
                RomFileCopy = dialog.FileName;
            }
        }

        private void BrowseTrajectory_Click(object sender, EventArgs e)
        {
            BrowseInto(this.TrajectoryFile);
        }

        private void BrowseBox_Click(object sender, EventArgs e)
        {
            BrowseInto(this.BoxFile);
        }

        private void BrowsePpf_Click(object sender, EventArgs e)
        {
            BrowseInto(this.textppfpath);
        }

        /// <summary>
        /// Puts the path chosen in an open-file dialog into the control's text; a cancelled dialog
        /// leaves it as it was.
        /// </summary>
        private void BrowseInto(Control target)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                target.Text = dialog.FileName;
            }
        }

        private void HexEditor_Click(object sender, EventArgs e)
        {
            ShowRomWindow(path => new hex(path));
        }

        private void TextViewer_Click(object sender, EventArgs e)
        {
            ShowRomWindow(path => new ObjImportGUI.Text(path));
        }

        /// <summary>
        /// Opens a window on the loaded ROM as a dialog of the main window.
        /// </summary>
        private void ShowRomWindow(Func<string, Form> open)
        {
            if (this.RomFile.Text == "No file loaded!")
            {
                MessageBox.Show("Load a proper ROM file first!", "Error!");
            }
            else
            {
                using (Form window = open(RomFileCopy))
                {
                    window.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Reverses the two bytes of a value, so that BinaryWriter writes it big-endian.
        /// </summary>
        public static short SwapInt16(short value)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToInt16(bytes, 0);
        }

        public static ushort SwapUInt16(ushort value)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToUInt16(bytes, 0);
        }

        public static uint SwapUInt32(uint value)
        {
            return ObjImportGUI.Text.SwapInt32(value);
        }

        public static float SwapFloat32(float value)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>
        /// Applies a PPF 1.0, 2.0 or 3.0 patch file to RomFileCopy. Each record is a little-endian
        /// offset (4 bytes, or 8 in 3.0), a length byte and that many bytes; in 3.0 with the undo
        /// flag set, as many undo bytes follow and are skipped. A trailing FILE_ID.DIZ block ends
        /// the records.
        /// </summary>
        private void applyPPF(string path)
        {
            byte[] patch = File.ReadAllBytes(path);
            string magic = System.Text.Encoding.ASCII.GetString(patch, 0, Math.Min(5, patch.Length));
            int position, offsetSize = 4, undoFactor = 1;
            if (magic == "PPF10")
            {
                position = 56;
            }
            else if (magic == "PPF20")
            {
                position = 1084;
            }
            else if (magic == "PPF30")
            {
                // Byte 57 says whether a 1024-byte block check follows the header, byte 58 whether
                // each record carries undo data.
                position = patch[57] != 0 ? 1084 : 60;
                offsetSize = 8;
                undoFactor = patch[58] != 0 ? 2 : 1;
            }
            else
            {
                MessageBox.Show("Not a PPF 1.0, 2.0 or 3.0 patch, skipping it.", "Error!");
                return;
            }

            FileStream FS = new FileStream(RomFileCopy, FileMode.Open, FileAccess.ReadWrite);
            while (position + offsetSize < patch.Length
                && System.Text.Encoding.ASCII.GetString(patch, position, Math.Min(18, patch.Length - position)) != "@BEGIN_FILE_ID.DIZ")
            {
                long offset = offsetSize == 8 ? BitConverter.ToInt64(patch, position) : BitConverter.ToUInt32(patch, position);
                int length = patch[position + offsetSize];
                FS.Seek(offset, SeekOrigin.Begin);
                FS.Write(patch, position + offsetSize + 1, length);
                position += offsetSize + 1 + length * undoFactor;
            }
            FS.Close();
        }

        /// <summary>
        /// Recomputes the two big-endian checksum words at 0x10 and 0x14 over 0x1000 to 0x101000,
        /// with the CIC-6102 seed.
        /// </summary>
        private void updateCRC()
        {
            FileStream FS = new FileStream(RomFileCopy, FileMode.Open, FileAccess.ReadWrite);
            BinaryReader BR = new BinaryReader(FS);
            BinaryWriter BW = new BinaryWriter(FS);
            FS.Seek(0x1000, SeekOrigin.Begin);
            byte[] data = BR.ReadBytes(0x100000);

            uint t1, t2, t3, t4, t5, t6;
            t1 = t2 = t3 = t4 = t5 = t6 = 0xF8CA4DDC;
            for (int i = 0; i < data.Length; i += 4)
            {
                uint d = SwapUInt32(BitConverter.ToUInt32(data, i));
                if (t6 + d < t6)
                {
                    t4++;
                }
                t6 += d;
                t3 ^= d;
                int shift = (int)(d & 0x1F);
                uint r = (d << shift) | (d >> (32 - shift));
                t5 += r;
                if (t2 > d)
                {
                    t2 ^= r;
                }
                else
                {
                    t2 ^= t6 ^ d;
                }
                t1 += t5 ^ d;
            }

            BW.Seek(0x10, SeekOrigin.Begin);
            BW.Write(SwapUInt32(t6 ^ t4 ^ t3));
            BW.Write(SwapUInt32(t5 ^ t2 ^ t1));
            BW.Close();
        }
    }
}
