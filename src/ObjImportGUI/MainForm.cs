/*
 * A WinForms editor form that writes user-chosen settings into a ROM copy and previews the
 * textures and collision types of a loaded model's material library. The apply handler opens the
 * file at RomFileCopy and, for each ticked option, seeks to fixed offsets and writes values
 * through the Swap helpers: star positions, slide time, a trajectory read from a text file, and an
 * item box table read from a hex file. It then closes the stream, may apply a PPF patch, and calls
 * updateCRC last. Three per-texture arrays, CollisionList, ColParam1 and ColParam2, are indexed by
 * TextureList.SelectedIndex. The texture preview and collision handlers read and write those
 * arrays.
 */
using System;
using System.IO;

using System.Drawing;
using System.Windows.Forms;

namespace ObjImportGUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs the chosen ROM edits in a fixed order: star position, slide time, trajectory, then
        /// item box. Each edit is guarded by its own checkbox. A failed sub-check, such as a
        /// missing list selection or trajectory file, shows a message and skips only that edit. An
        /// exception inside the try block skips the edits after it, the PPF step and updateCRC,
        /// although the finally block still closes the ROM.
        /// </summary>
        private void ApplyMiscSettings_Click(object sender, EventArgs e)
        {
            // The label holds this text until a ROM is loaded, so the text doubles as the "no ROM"
            // flag.
            if (this.RomFile.Text == "No file loaded!")
            {
                MessageBox.Show("Load a proper ROM file first!", "Error!");
            }
            else if(!this.openppf.Checked & !this.SetTrajectory.Checked & !this.SetItemBox.Checked & !this.StarPosition.Checked & !this.SetSlideTime.Checked)
            {
                // Shown only when none of the five option checkboxes is ticked. The PPF option
                // counts, so a patch alone is enough to proceed.
                MessageBox.Show("\nPlease select which settings to change in ROM.", "Nothing   !");
            }
            else
            {
                // The stream stays open for every setting below, and each setting seeks to
                // absolute offsets before writing. Because of this, the order of the blocks does
                // not affect where data lands.
                FileStream FS = new FileStream(RomFileCopy, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                BinaryWriter BW = new BinaryWriter(FS);

                // The finally block of this try closes the writer and the stream before the PPF
                // and CRC steps, which open the file themselves.
                try
                {
                    //CUSTOMIZABLE STAR LOCATIONS//

                    if (this.StarPosition.Checked & (this.StarList.SelectedIndex != -1))
                    {
                        // The array holds byte values stored as uint. Each element is cast to byte
                        // when written, so this emits exactly 40 bytes.
                        uint[] CustomStarSpawn = new uint[] { 0x27, 0xBD, 0xFF, 0xE8, 0xAF, 0xBF, 0x00, 0x14, 0xC4, 0x8C, 0x00, 0x00, 0xC4, 0x8E, 0x00, 0x04, 0x0C, 0x0B, 0xCA, 0xE2, 0x8C, 0x86, 0x00, 0x08, 0x8F, 0xBF, 0x00, 0x14, 0x27, 0xBD, 0x00, 0x18, 0x03, 0xE0, 0x00, 0x08, 0x00, 0x00, 0x00, 0x00 };

                        // This block is written at the same offset whenever any star index is
                        // selected, before the per-star data.
                        BW.Seek(0x1202700, SeekOrigin.Begin);

                        foreach (uint u in CustomStarSpawn)
                        {
                            BW.Write((byte)u);
                        }

                        // Indices 0 and 1 write three 16-bit integers (6 bytes) straight into the
                        // ROM and patch no code. Indices 2 to 18 write three 32-bit floats and
                        // then patch code words.
                        if (this.StarList.SelectedIndex == 0)
                        {
                            BW.Seek(0xED868, SeekOrigin.Begin);
                            // Convert.ToInt16 on the control's decimal value rounds any fraction
                            // to the nearest integer, with ties going to the even value. It throws
                            // OverflowException outside −32768..32767, and that exception ends the
                            // handler.
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarX.Value)));
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarY.Value)));
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarZ.Value)));
                        }

                        else if (this.StarList.SelectedIndex == 1)
                        {
                            // This offset sits 4 bytes after 0xED874, where trajectory index 1
                            // writes its pointer. Index 0 pairs the same way: 0xED868 sits 4 bytes
                            // after 0xED864.
                            BW.Seek(0xED878, SeekOrigin.Begin);
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarX.Value)));
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarY.Value)));
                            BW.Write(SwapInt16(Convert.ToInt16(this.StarZ.Value)));
                        }

                        else if (this.StarList.SelectedIndex == 2)
                        {
                            // Indices 2 to 12 use 16-byte slots starting at 0x1204F00, and each
                            // slot holds 12 bytes of floats. For example, index 7 gives 0x1204F00
                            // + 5 × 0x10 = 0x1204F50.
                            BW.Seek(0x1204F00, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            // The third word written ends in 0x4F00, the same low 16 bits as the
                            // coordinate offset above. Indices 4 to 18 repeat this pattern: for
                            // index 5 the slot is 0x1204F30 and the word is 0x34844F30. The
                            // trailing zero words fill the rest of the patched range.
                            BW.Seek(0x62AD4, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F00));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                        }

                        else if (this.StarList.SelectedIndex == 3)
                        {
                            BW.Seek(0x1204F10, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            // Unlike the other float slots, this patch writes four words whose low
                            // halves are 0x4F10, 0x4F14 and 0x4F18, one for each float written at
                            // 0x1204F10. It does not use the single 0x4F10 word pattern.
                            BW.Seek(0x82900, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C018040));
                            BW.Write(SwapUInt32(0xC42C4F10));
                            BW.Write(SwapUInt32(0xC42E4F14));
                            BW.Write(SwapUInt32(0x8C264F18));
                            // This seek skips the 4 bytes at 0x82910, so those bytes keep their
                            // existing value. Only the word at 0x82914 is replaced.
                            BW.Seek(0x82914, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x00000000));
                        }
                        else if (this.StarList.SelectedIndex == 4)
                        {
                            BW.Seek(0x1204F20, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xC9A1C, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F20));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                            BW.Write(SwapUInt32(0x00000000));
                        }

                        else if (this.StarList.SelectedIndex == 5)
                        {
                            // Indices 5 to 18 patch exactly three words. Indices 2 and 4 also
                            // write zero words after their three.
                            BW.Seek(0x1204F30, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xA6970, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F30));
                        }

                        else if (this.StarList.SelectedIndex == 6)
                        {
                            BW.Seek(0x1204F40, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xA6950, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F40));
                        }

                        else if (this.StarList.SelectedIndex == 7)
                        {
                            BW.Seek(0x1204F50, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xC802C, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F50));
                        }

                        else if (this.StarList.SelectedIndex == 8)
                        {
                            BW.Seek(0x1204F60, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x605E4, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F60));
                        }

                        else if (this.StarList.SelectedIndex == 9)
                        {
                            BW.Seek(0x1204F70, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xBCFE0, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F70));
                        }

                        else if (this.StarList.SelectedIndex == 10)
                        {
                            BW.Seek(0x1204F80, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xB7D0, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F80));
                        }

                        else if (this.StarList.SelectedIndex == 11)
                        {
                            BW.Seek(0x1204F90, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x605E4, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844F90));
                        }

                        else if (this.StarList.SelectedIndex == 12)
                        {
                            BW.Seek(0x1204FA0, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xB32B0, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FA0));
                        }

                        else if (this.StarList.SelectedIndex == 13)
                        {
                            // From index 13 on, slots are 12 bytes apart with no padding. Index
                            // 12's floats end at 0x1204FAC, where this slot begins.
                            BW.Seek(0x1204FAC, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x7FBB0, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FAC));
                        }

                        else if (this.StarList.SelectedIndex == 14)
                        {
                            BW.Seek(0x1204FB8, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xCC47C, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FB8));
                        }

                        else if (this.StarList.SelectedIndex == 15)
                        {
                            BW.Seek(0x1204FC4, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x7FC24, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FC4));
                        }

                        else if (this.StarList.SelectedIndex == 16)
                        {
                            BW.Seek(0x1204FD0, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x61450, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FD0));
                        }

                        else if (this.StarList.SelectedIndex == 17)
                        {
                            BW.Seek(0x1204FDC, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0x7FBEC, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FDC));
                        }

                        else if (this.StarList.SelectedIndex == 18)
                        {
                            // This last slot ends at 0x1204FF4, before 0x1205000, where the
                            // trajectory slots start.
                            BW.Seek(0x1204FE8, SeekOrigin.Begin);
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarX.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarY.Value)));
                            BW.Write(SwapFloat32(Convert.ToSingle(this.StarZ.Value)));

                            BW.Seek(0xA6CBC, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x3C048040));
                            BW.Write(SwapUInt32(0x0C1009C0));
                            BW.Write(SwapUInt32(0x34844FE8));
                        }
                    }
                    else if (this.StarPosition.Checked & (this.StarList.SelectedIndex == -1))
                    {
                        // A star edit with no list selection writes nothing, and the other
                        // settings still run.
                        MessageBox.Show("Invalid StarPosition.SelectedIndex value, skipping setting", "Error!");
                    }

                    if (this.SetSlideTime.Checked)
                    {
                        // The seconds value is multiplied by 30 and stored as a 16-bit count, so
                        // 2.5 becomes 75 and 5 becomes 150. A result above 32767 becomes a
                        // different value because of the unchecked short cast.
                        BW.Seek(0xB7A6, SeekOrigin.Begin);
                        BW.Write(SwapInt16((short)(this.SlideTime.Value * 30)));

                    }

                    //CUSTOMIZABLE TRAJECTORY//

                    if (this.SetTrajectory.Checked & (this.TrajectoryList.SelectedIndex != -1))
                    {
                        // Like RomFile, the label keeps this text while no trajectory file has
                        // been chosen.
                        if (this.TrajectoryFile.Text == "No file loaded!")
                        {
                            MessageBox.Show("Load a trajectory file first! Skipping setting.", "Error!");
                        }
                        else
                        {
                            //assembly lines to change custom trajectory path pointer
                            if (this.TrajectoryList.SelectedIndex == 0)
                            {
                                // Each branch writes the path's location into code or a table,
                                // then leaves the stream at the start of that path's data slot.
                                // The point loop below writes from that position without seeking.
                                BW.Seek(0xED864, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x80405000));

                                // Coordinate writing
                                BW.Seek(0x1205000, SeekOrigin.Begin);

                            }
                            else if (this.TrajectoryList.SelectedIndex == 1)
                            {
                                BW.Seek(0xED874, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x80405500));

                                BW.Seek(0x1205500, SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex == 2)
                            {
                                // Indices 2 and 3 write the pointer as two separate 16-bit halves
                                // at offsets 8 bytes apart. The low half matches the slot offset:
                                // 0x5A00 goes with 0x1205A00.
                                BW.Seek(0xCCA6E, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x8040));
                                BW.Seek(0xCCA76, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x5A00));

                                BW.Seek(0x1205A00, SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex == 3)
                            {
                                BW.Seek(0xABC9E, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x8040));
                                BW.Seek(0xABCA6, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x5F00));

                                BW.Seek(0x1205F00, SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex > 3 & this.TrajectoryList.SelectedIndex <= 12)
                            {
                                // Indices 4 to 12 each own one 4-byte entry of a table. For index
                                // 5, the entry is at 0xED9DC + 1 × 4 = 0xED9E0.
                                BW.Seek(0xED9DC + (this.TrajectoryList.SelectedIndex - 4) * 4, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x8040));
                                // The low half is 0x5000 + 1280 × index, equal to the low 16 bits
                                // of the slot offset. For index 5, that is 0x6900 for slot
                                // 0x1206900. Indices 0 to 3 follow the same spacing, because 1280
                                // is 0x500. The largest index, 17, gives 0xA500, which still fits
                                // a ushort.
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                // Each path gets a 1280-byte slot, room for 159 points plus the 8-byte
                                // terminator.
                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex == 13)
                            {
                                // Indices 13 to 15 split the pointer across a full word and a half
                                // word written 8 bytes later. The low half is computed as in the
                                // 4–12 branch, e.g. 0x5000 + 1280 × 13 = 0x9100.
                                BW.Seek(0xA9AB4, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x3C048040));
                                BW.Seek(0xA9ABC, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x3484));
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);                            
                            }
                            else if (this.TrajectoryList.SelectedIndex == 14)
                            {
                                BW.Seek(0xA9AD4, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x3C048040));
                                BW.Seek(0xA9ADC, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x3484));
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex == 15)
                            {
                                BW.Seek(0xA9AF4, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x3C048040));
                                BW.Seek(0xA9AFC, SeekOrigin.Begin);
                                BW.Write(SwapUInt16(0x3484));
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);
                            } 
                            else if (this.TrajectoryList.SelectedIndex == 16)
                            {
                                // Indices 16 and 17 write the word and both halves back to back,
                                // with no seek between them, using their own word values.
                                BW.Seek(0xA9B1C, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x3C098040));
                                BW.Write(SwapUInt16(0x3529));
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);
                            }
                            else if (this.TrajectoryList.SelectedIndex == 17)
                            {
                                BW.Seek(0xA9B38, SeekOrigin.Begin);
                                BW.Write(SwapUInt32(0x3C0B8040));
                                BW.Write(SwapUInt16(0x356B));
                                BW.Write(SwapUInt16((ushort)(0x5000 + (1280 * this.TrajectoryList.SelectedIndex))));

                                BW.Seek(0x1205000 + (1280 * this.TrajectoryList.SelectedIndex), SeekOrigin.Begin);
                            }

                            // Writing coordinates for the above custom star paths in an orderly fashion
                            StreamReader SR = new StreamReader(this.TrajectoryFile.Text);

                            try
                            {
                                // Reading line by line keeps the stream in step with the writes:
                                // one text line becomes one 8-byte point record.
                                string s = SR.ReadLine();
                                // The running point number is written as the first field of every
                                // record, starting at 0.
                                Int16 i = 0;

                                while (s != null)
                                {
                                    // A slot holds 159 points and the 8-byte terminator; a further point
                                    // would run into the next path's slot.
                                    if (i == 159)
                                    {
                                        MessageBox.Show("The trajectory has more than 159 points; only the first 159 are written.", "Error!");
                                        break;
                                    }

                                    // Each line must hold at least three comma-separated integers. A blank
                                    // or short line throws and ends the whole handler, after the finally
                                    // blocks close the trajectory file and the ROM.
                                    string[] Coordinates = s.Split(',');

                                    // Convert.ToInt16 on a string throws if the text is not an
                                    // integer or lies outside −32768..32767. Surrounding spaces
                                    // are accepted, and fields after the third are ignored.
                                    short x = Convert.ToInt16(Coordinates[0]);
                                    short y = Convert.ToInt16(Coordinates[1]);
                                    short z = Convert.ToInt16(Coordinates[2]);

                                    // Each record is four 16-bit values: index, x, y, z. The line
                                    // "100,-20,300" written as the third point becomes 2, 100,
                                    // -20, 300.
                                    BW.Write(SwapInt16(i));
                                    BW.Write(SwapInt16(x));
                                    BW.Write(SwapInt16(y));
                                    BW.Write(SwapInt16(z));

                                    i += 1;
                                    s = SR.ReadLine();
                                }
                            }
                            finally
                            {
                                // The trajectory file is closed here, whether the loop finishes,
                                // breaks at 159 points or throws.
                                SR.Close();
                            }
        
                            // Two all-ones words, 8 bytes in total, close the point list right
                            // after the last record, where the loop left the stream.
                            BW.Write(SwapUInt32(0xFFFFFFFF));
                            BW.Write(SwapUInt32(0xFFFFFFFF));

                            // These seven fixed words are written at the same offsets whenever a
                            // trajectory is written, whichever path index was chosen.
                            BW.Seek(0xB7E10, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x00808025));

                            BW.Seek(0xCCA80, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0x00808025));

                            BW.Seek(0xABCB0, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0xADC400FC));

                            BW.Seek(0xC01BC, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0xAD8400FC));

                            BW.Seek(0xA9AC8, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0xAF0400FC));

                            BW.Seek(0xA9AE8, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0xAF2400FC));

                            BW.Seek(0xA9B08, SeekOrigin.Begin);
                            BW.Write(SwapUInt32(0xAD0400FC));
                        }
                    }
                    else if (this.SetTrajectory.Checked & (this.TrajectoryList.SelectedIndex == -1))
                    {
                        MessageBox.Show("Invalid TrajectoryList.SelectedIndex value, skipping setting.", "Error!");
                    }


                    //CUSTOMIZABLE ITEM BOX//
                    if (this.SetItemBox.Checked)
                    {
                        // The whole box file is read at once and closed before any parsing, so a
                        // parse error later cannot leave the file open.
                        StreamReader SR = new StreamReader(this.BoxFile.Text);

                        string BoxFileContents = SR.ReadToEnd();

                        SR.Close();

                        // Splitting on both commas and newlines turns the file into one flat list
                        // of fields. Entries are then counted four fields at a time, and line
                        // boundaries play no role.
                        char[] delimiter = new char[2] { ',', '\n' };

                        string[] BoxFileEntry = BoxFileContents.Split(delimiter);

                        // The table is written sequentially from here, 8 bytes per entry (byte,
                        // 16-bit, byte, 32-bit), followed by the 8-byte end record.
                        BW.Seek(0x1204000, SeekOrigin.Begin);

                        // LevelValue numbers the entries and is written in place of each entry's
                        // first field. j is the field position within the current entry, 0 to 3.
                        byte LevelValue = 0;
                        int j = 0;

                        // Below code loops through each hex value entered in the custom box text file
                        // And then it writes those custom box entries to the ROM
                        foreach (string b in BoxFileEntry)
                        {
                            // This try/catch ensures that only 32 bit hex values are entered in the custom box text file
                            // If the user enters something else an MessageBox error will be shown and the value will be skipped
                            try
                            {
                                // The below code converts the individual hex values to integers
                                int bParse = int.Parse(b, System.Globalization.NumberStyles.HexNumber);
                            
                                // The first field is parsed only to validate it. The byte written
                                // is the running counter LevelValue, not the parsed value.
                                if (j == 0)
                                {
                                    // For the first entry on each line        
                                    // Write the byte list index
                                    BW.Write(LevelValue);
                                }

                                // Convert.ToUInt16 and Convert.ToByte throw OverflowException when
                                // the parsed value is too large for them, e.g. 0x1FF for the model
                                // byte. The catch below reports that as an invalid value.
                                if (j == 1)
                                {
                                    // For the second entry on each line
                                    // Write the short value for item behMask
                                    BW.Write(SwapUInt16(Convert.ToUInt16(bParse)));
                                }

                                if (j == 2)
                                {
                                    // For the third entry on each line
                                    // Write the byte value for item model
                                    BW.Write(Convert.ToByte(bParse));
                                }

                                // A hex value with the top bit set, such as 80000000, parses to a
                                // negative int. Convert.ToUInt32 then throws, and the catch
                                // reports it.
                                if (j == 3)
                                {
                                    // For the fourth entry on each line
                                    // Write the uint value for item behavior script pointer
                                    BW.Write(SwapUInt32(Convert.ToUInt32(bParse)));
                                }
                                // The counter advances only after a successful write. Any field
                                // that fails, including an empty one produced by the split, leaves
                                // j unchanged, so the next valid field fills the same position.
                                j += 1;

                                if (j == 4)
                                {
                                    LevelValue = (byte)(LevelValue + 1);
                                    // The counter runs 0, 1, …, 98 and then jumps to 100, so no
                                    // entry is numbered 99. 99 is 0x63, the first byte of the end
                                    // record written after the loop.
                                    if (LevelValue == 99)
                                    {
                                        LevelValue = 100;
                                    }
                                    j = 0;
                                }
                            }

                            catch
                            {
                                // If the value cannot be pared into a 32 hex decimal, throw MessageBox
                                string err = "Invalid value: " + b + "\n\nOnly 32-bit hexadecimal values are accepted \nAll values within an entry must be separated by commas (,)";
                                // Nothing is written for the failed field, and the loop continues
                                // with the next one.
                                MessageBox.Show(err, "Error!");
                            }                      
                        }

                        // The end record is 0x63 followed by seven zero bytes, placed directly
                        // after the last complete entry.
                        BW.Write(SwapUInt32(0x63000000));
                        BW.Write(SwapUInt32(0x00000000));

                        // The two halves are written 4 bytes apart, 0x8040 and then 0x4000. The
                        // low half matches the low 16 bits of the table start at 0x1204000.
                        BW.Seek(0x7C8E2, SeekOrigin.Begin);
                        BW.Write(SwapUInt16(0x8040)); BW.Seek(0x7C8E6, SeekOrigin.Begin);
                        BW.Write(SwapUInt16(0x4000));
                    }
                }
                finally
                {
                    // The ROM stream is closed even when a setting throws, and must be closed before
                    // applyPPF and updateCRC, which work on the file themselves.
                    BW.Close();
                    FS.Close();
                }

                // The patch step runs after the ROM stream is closed, so it works on the file
                // already containing the edits above.
                if(this.openppf.Checked)
                {
                    FileInfo fi2 = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
                    // Seven fixed words in the path box select a built-in patch instead of a file
                    // path. Any other text is passed to applyPPF unchanged.
                    if(textppfpath.Text =="blender" || textppfpath.Text =="lisreal" || textppfpath.Text == "megafan4eva<3" || textppfpath.Text == "butterfly64" || textppfpath.Text == "cheater" || textppfpath.Text == "special" || textppfpath.Text == "ukikibanana")
                    {
                        DialogResult dialogResult = MessageBox.Show("That's a pretty wacky patch you're about to apply, are you sure you want to go through with this?", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if(dialogResult == DialogResult.Yes)
                        {
                            if(this.textppfpath.Text == "blender")
                            {
                                // The seven byte ranges are contiguous within extra.bin: each
                                // range ends where the next begins, from 0 to 2351851.
                                ExtractExtra(0,692954);
                            }
                            if(this.textppfpath.Text == "lisreal")
                            {
                                ExtractExtra(692954,768391);
                            }
                            if(this.textppfpath.Text == "butterfly64")
                            {
                                ExtractExtra(768391,1308450);
                            }
                            if(this.textppfpath.Text == "cheater")
                            {
                                ExtractExtra(1308450,1578329);
                            }
                            if(this.textppfpath.Text == "special")
                            {
                                ExtractExtra(1578329,1580399);
                            }
                            if(this.textppfpath.Text == "ukikibanana")
                            {
                                ExtractExtra(1580399,2308268);
                            }
                            if(this.textppfpath.Text == "megafan4eva<3")
                            {
                                ExtractExtra(2308268,2351851);
                            }
                            // The extracted patch is written to Data\temp.bin, applied from there,
                            // and deleted afterwards. If the user answers No, no patch is applied,
                            // but the CRC update and confirmation below still run.
                            this.applyPPF(fi2.DirectoryName + "\\Data\\temp.bin");
                            File.Delete(fi2.DirectoryName + "\\Data\\temp.bin");
                        }
                    }
                    else
                    {
                        // Any text other than the keywords is used as the patch path unchanged.
                        this.applyPPF(this.textppfpath.Text);
                    }
                }
                // The CRC update comes after every write and after the patch, so it covers the
                // final contents of the file.
                this.updateCRC();
                MessageBox.Show("Settings saved to ROM.");
            }
        }
        /// <summary>
        /// Copies bytes [start, end) of Data\extra.bin into Data\temp.bin, adding 128 to each byte
        /// modulo 256. Both files sit in the Data folder beside the executable.
        /// </summary>
        public static void ExtractExtra(int start, int end)
        {
            FileInfo fi = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            // FileMode.Open requires extra.bin to exist. FileMode.Create below makes temp.bin, or
            // empties an existing one.
            Stream originalFile = File.Open(@fi.DirectoryName + "\\Data\\extra.bin",FileMode.Open);
            Stream tempFile = File.Open(@fi.DirectoryName + "\\Data\\temp.bin",FileMode.Create);
            BinaryReader reader = new BinaryReader(originalFile);
            BinaryWriter writer = new BinaryWriter(tempFile);
            // The copy starts at this offset and stops once the position reaches end. An end past
            // the length of extra.bin makes ReadByte throw EndOfStreamException.
            reader.BaseStream.Position = start;
            while(reader.BaseStream.Position < end)
            {
                // The + binds tighter than &, so this computes (b + 128) & 0xFF. For example, 0x10
                // becomes 0x90, and 0xF0 becomes 0x170 & 0xFF = 0x70.
                writer.Write(Convert.ToByte((Byte)reader.ReadByte() + 128 & 0xFF));
            }
            // Closing each writer also closes its stream, which flushes temp.bin before applyPPF
            // reads it.
            reader.Close();
            writer.Close();
        }

        private void tabPage7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every change of the selected texture refreshes its collision type and all seven preview
        /// images.
        /// </summary>
        private void TextureList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCollision();
        }

        /// <summary>
        /// Shows the selected texture and up to three textures on each side of it in the list. It
        /// also selects the texture's stored collision type and flags sizes other than 1024 or 2048
        /// pixels.
        /// </summary>
        private void UpdateCollision()
        {
            // This text marks an .obj file without a material library. In that case the method
            // leaves the controls as they are.
            if (this.MtlFile.Text == "No material library associated with this .obj file")
            {
                //do nothing, nothing should be displayed
            }
            else
            {
                // CollisionList holds one collision list position per texture, indexed like
                // TextureList.
                this.CollisionType.SelectedIndex = CollisionList[this.TextureList.SelectedIndex];

                // Texture names in the list are resolved relative to the folder of the .mtl file.
                String SubPath = new FileInfo(MtlFile.Text).DirectoryName + Path.DirectorySeparatorChar;
                String LongPath = SubPath + TextureList.SelectedItem.ToString();

                // Every preview is loaded again below, so the images shown now are released first.
                foreach (PictureBox Preview in new PictureBox[] { TexturePic, TexturePrevPlus, TexturePrevPlusPlus, TexturePrevPlusPlusPlus, TexturePrevMin, TexturePrevMinMin, TexturePrevMinMinMin })
                {
                    if (Preview.Image != null)
                    {
                        Preview.Image.Dispose();
                        Preview.Image = null;
                    }
                }

                // A missing file shows a message in the size label instead of throwing from
                // Image.FromFile.
                if (!File.Exists(LongPath))
                {
                    TextureSizeLabel.Text = "Texture not found!";
                    TexturePic.Image = null;
                }
                else
                {
                    // Image.FromFile keeps the file locked until the Image is disposed, which the
                    // next change does above.
                    TexturePic.Image = Image.FromFile(LongPath);
                }

                if (TexturePic.Image != null)
                {
                    int Width, Height;
                    Width = TexturePic.Image.Size.Width;
                    Height = TexturePic.Image.Size.Height;

                    TextureSizeLabel.Text = Width.ToString() + "x" + Height.ToString();

                    // The texture passes only if its pixel count is exactly 1024 or 2048. 32x32
                    // and 32x64 pass, while 64x64 (4096) and 16x16 (256) show the warning.
                    if (Width * Height != 1024 & Width * Height != 2048)
                    {
                        InvalidTexture.Visible = true;
                    }
                    else
                    {
                        InvalidTexture.Visible = false;
                    }
                }

                // The three following neighbours are shown only while the list has items at
                // SelectedIndex + 1, + 2 and + 3. Each missing or absent neighbour clears its box.
                if (TextureList.Items.Count > TextureList.SelectedIndex + 1)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex + 1].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevPlus.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevPlus.Image = null;
                    }
                }
                else
                {
                    TexturePrevPlus.Image = null;
                }

                if (TextureList.Items.Count > TextureList.SelectedIndex + 2)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex + 2].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevPlusPlus.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevPlusPlus.Image = null;
                    }
                }
                else
                {
                    TexturePrevPlusPlus.Image = null;
                }

                if (TextureList.Items.Count > TextureList.SelectedIndex + 3)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex + 3].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevPlusPlusPlus.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevPlusPlusPlus.Image = null;
                    }
                }
                else
                {
                    TexturePrevPlusPlusPlus.Image = null;
                }

                // The three preceding neighbours need SelectedIndex above 0, 1 and 2 in turn. A
                // neighbour whose file is missing clears its box.
                if (TextureList.SelectedIndex > 0)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex - 1].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevMin.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevMin.Image = null;
                    }
                }
                else
                {
                    TexturePrevMin.Image = null;
                }

                if (TextureList.SelectedIndex > 1)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex - 2].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevMinMin.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevMinMin.Image = null;
                    }
                }
                else
                {
                    TexturePrevMinMin.Image = null;
                }

                if (TextureList.SelectedIndex > 2)
                {
                    LongPath = SubPath + TextureList.Items[TextureList.SelectedIndex - 3].ToString();
                    if (File.Exists(LongPath))
                    {
                        TexturePrevMinMinMin.Image = Image.FromFile(LongPath);
                    }
                    else
                    {
                        TexturePrevMinMinMin.Image = null;
                    }
                }
                else
                {
                    TexturePrevMinMinMin.Image = null;
                }
            }
        }


        /// <summary>
        /// Records a new collision choice for the selected texture and loads that texture's two
        /// stored parameters into CParam1 and CParam2. It then enables the parameter inputs only
        /// for collision types that use them.
        /// </summary>
        private void CollisionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a material library there are no per-texture arrays to update, so the handler
            // returns at once.
            if (this.MtlFile.Text == "No material library associated with this .obj file")
            {
                return;
            }
            else
            {
                //below is for special collision types
                CollisionChange = 1;
                // CollisionChange = 1 and the black Save button mark the material data as changed
                // since the last save.
                this.SaveMtl.ForeColor = Color.Black;
                // The list position is stored rather than the type number. CTypeList converts a
                // position to the type number used in the checks below.
                CollisionList[this.TextureList.SelectedIndex] = this.CollisionType.SelectedIndex;

                // The parameter boxes always show the values stored for this texture, even for
                // types that disable them.
                CParam1.Value = ColParam1[this.TextureList.SelectedIndex];
                CParam2.Value = ColParam2[this.TextureList.SelectedIndex];

                // Only the seven type numbers 4, 14, 36, 37, 39, 44 and 45 enable the two
                // parameter inputs and the hint label.
                if(CTypeList[CollisionType.SelectedIndex] == 4 || CTypeList[CollisionType.SelectedIndex] == 14 || CTypeList[CollisionType.SelectedIndex] == 36 || CTypeList[CollisionType.SelectedIndex] == 37 || CTypeList[CollisionType.SelectedIndex] == 39 || CTypeList[CollisionType.SelectedIndex] == 44 || CTypeList[CollisionType.SelectedIndex] == 45)
                {                    
                    CParam1.Enabled = true;
                    CParam2.Enabled = true;
                    DebugCollision.Visible = true;
                    
                    // The hint text is chosen by type: 44 shows the wind hint, 14 the torrent
                    // hint, and 36, 37, 39 and 45 the sand hint.
                    if(CTypeList[CollisionType.SelectedIndex] == 44)
                    {
                        DebugCollision.Text = "(Wind direction)";
                    }
                    else if(CTypeList[CollisionType.SelectedIndex] == 14)
                    {
                        DebugCollision.Text = "(Water torrent force and rotation)";
                    }
                    else if(CTypeList[CollisionType.SelectedIndex] == 36 || CTypeList[CollisionType.SelectedIndex] == 37 || CTypeList[CollisionType.SelectedIndex] == 39 || CTypeList[CollisionType.SelectedIndex] == 45)
                    {
                        DebugCollision.Text = "(Moving sand direction and force)";
                    }
                }
                else
                {
                    // For every other type, the inputs are disabled and the hint is hidden, but
                    // the stored parameter values are not changed.
                    CParam1.Enabled = false;
                    CParam2.Enabled = false;
                    DebugCollision.Visible = false;
                }
            }
        }
    }
}
