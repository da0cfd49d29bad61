/*
 * Shows and edits a 256-byte window of a file as a 16-by-16 grid of hex byte cells, and can tint
 * 4-byte-aligned words that match chosen patterns. RefreshHex reads the window at CurrentOffset
 * from the path in ROMFile, fills the grid, then calls CheckStructure, which runs FindSequence32
 * once per pattern to colour cells. The offset box and Go button set CurrentOffset and refresh,
 * while Save writes the grid back over the same window and refreshes. Reading and saving both do
 * nothing when fewer than 256 bytes lie past the offset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;

namespace ObjImportGUI
{
    public partial class hex : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; each constructor call overwrites it.
        /// </summary>
        public static string ROMFile = "No file loaded!";
        /// <summary>
        /// Starts at 0, so the first view shows the first 256 bytes of the file.
        /// </summary>
        public uint CurrentOffset;
        public hex(string RomFile)
        {
            ROMFile = RomFile;
            InitializeComponent();
            for (int i = 0; i < HexDisplay.Columns.Count; i++)
            {
                HexDisplay.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            HexDisplay.RowHeadersWidth = 84;
            HexDisplay.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            HexDisplay.EditingControlShowing += HexDisplay_EditingControlShowing;
            // Moving from no selection to index 0 raises SelectedIndexChanged, whose handler
            // already calls RefreshHex, so the window is read twice while the form is built.
            Structure.SelectedIndex = 0;
            RefreshHex();
        }

        public void RefreshHex()
        {
            FileStream fsRead = new FileStream(ROMFile, FileMode.Open, FileAccess.Read);
            BinaryReader brRead = new BinaryReader(fsRead);
            // Example: with a 0x1000-byte file, offset 0xF00 leaves exactly 0x100 bytes and is
            // shown, while 0xF01 returns and leaves the grid as it was.
            if (CurrentOffset > brRead.BaseStream.Length-0x100)
            {
                brRead.Close(); fsRead.Close();
                return;
            }
            brRead.BaseStream.Position = CurrentOffset;
            // Clearing and re-adding rows also drops colours from the previous scan, so each
            // refresh starts uncoloured before CheckStructure runs.
            HexDisplay.Rows.Clear();
            for (int i = 0; i < 16; i++)
            {
                HexDisplay.Rows.Add();
                // The header is the row's absolute offset without padding, e.g. offset 0x100 and
                // row 2 give "120".
                HexDisplay.Rows[i].HeaderCell.Value = string.Format("{0:X}", CurrentOffset + i * 16);
                for (int j = 0; j < 16; j++)
                {
                    // Bytes under 0x10 show as one digit, e.g. 0x05 as "5"; Convert.ToByte with
                    // base 16 reads either form back.
                    HexDisplay.Rows[i].Cells[j].Value = string.Format("{0:X}", brRead.ReadByte());
                }
            }
            brRead.Close(); fsRead.Close();
            CheckStructure();
        }
        public void CheckStructure()
        {
            // Only index 1 has patterns; index 0 leaves every cell uncoloured.
            switch (Structure.SelectedIndex)
            {
                case 1:
                    // The calls run in order and each sets BackColor, so where two patterns cover
                    // the same cell the later call's colour stays. The third argument is how many
                    // cells from the match start get coloured.
                    FindSequence32(0x00FF0000u, 0xFF00FFFFu, 4, Color.LawnGreen);
                    FindSequence32(0x1101FFFFu, 0xFFFF0000u, 4, Color.PaleGreen);
                    FindSequence32(0x10FFFFFFu, 0xFF000000u, 4, Color.Wheat);
                    FindSequence32(0x0EFFFFFFu, 0xFF000000u, 4, Color.Wheat);
                    FindSequence32(0x2D000000u, uint.MaxValue, 4, Color.YellowGreen);
                    FindSequence32(0x21000000u, uint.MaxValue, 4, Color.LightSkyBlue);
                    FindSequence32(0x35000000u, uint.MaxValue, 4, Color.Khaki);
                    FindSequence32(0x08000000u, uint.MaxValue, 4, Color.LightCoral);
                    FindSequence32(0x09000000u, uint.MaxValue, 4, Color.LightCoral);
                    FindSequence32(0x0A000000u, uint.MaxValue, 4, Color.LightCoral);
                    FindSequence32(0x23000000u, uint.MaxValue, 8, Color.Turquoise);
                    FindSequence32(0x27260000u, uint.MaxValue, 8, Color.Aquamarine);
                    FindSequence32(0x2A000000u, uint.MaxValue, 8, Color.PowderBlue);
                    FindSequence32(0x2F000000u, uint.MaxValue, 8, Color.Lavender);
                    FindSequence32(0x0C000000u, uint.MaxValue, 8, Color.Orange);
                    FindSequence32(0x2B000000u, uint.MaxValue, 12, Color.PowderBlue);
                    FindSequence32(0x30000000u, uint.MaxValue, 20, Color.PaleVioletRed);
                    break;
            }
        }

        /// <summary>
        /// Treats the grid as one 256-byte stream read row by row, compares each 4-byte-aligned
        /// word with sequence, and on a match colours length cells from the word's first byte.
        /// </summary>
        public void FindSequence32(uint sequence, uint wildcard, int length, Color color)
        {
            int matchedBytes = 0;
            for (int row = 0; row < HexDisplay.Rows.Count; row++)
            {
                for (int column = 0; column < HexDisplay.Rows[row].Cells.Count; column++)
                {
                    if (matchedBytes == 0)
                    {
                        // A match may only start at a column that is a multiple of 4, so after a
                        // mismatch mid-word the rest of that word is skipped. Example: a mismatch
                        // at column 5 means the next try starts at column 8.
                        while ((column % 4) > 0)
                            column++;
                        // Reaching the cell count means the row is used up, so scanning moves to
                        // the first column of the next row, or stops after the last row.
                        if (column == HexDisplay.Rows[row].Cells.Count)
                        {
                            row++;
                            column = 0;
                            if (row == HexDisplay.Rows.Count) return;
                        }
                    }
                    uint result = Convert.ToByte(HexDisplay.Rows[row].Cells[column].Value.ToString(), 16);

                    // A zero byte in the wildcard mask makes that position match any byte. Bytes
                    // are compared most-significant first, so matchedBytes 0 checks bits 31..24 of
                    // sequence. Example: sequence 0x00FF0000 with mask 0xFF00FFFF matches 00 xx 00
                    // 00.
                    if (((wildcard >> ((3-matchedBytes) * 8)) & 0xFF) == 0 )
                        matchedBytes += 1;
                    else if (((sequence >> ((3-matchedBytes) * 8)) & 0xFF) == result) matchedBytes += 1;
                    else matchedBytes = 0;
                    if (matchedBytes == 4)
                    {
                        // Column points at the word's last byte, so subtracting 3 gives its first.
                        // Afterwards the loop's increment and the alignment step move to the next
                        // word: a match at columns 4 to 7 resumes at column 8.
                        column -= 3;
                        for (int seqLength = 0; seqLength < length; seqLength++)
                        {
                            // Cells past the row end wrap into the next row by subtracting 16.
                            // Example: length 8 from column 12 colours 12 to 15, then 0 to 3 of
                            // the next row.
                            if (column + seqLength >= HexDisplay.Rows[row].Cells.Count)
                            {
                                if (row != HexDisplay.Rows[row].Cells.Count-1)
                                    HexDisplay.Rows[row + 1].Cells[column + seqLength - 16].Style.BackColor = color;
                            }
                            else
                                HexDisplay.Rows[row].Cells[column + seqLength].Style.BackColor = color;
                        }
                        matchedBytes = 0;
                    }
                }
            }
        }

        private void hex_Load(object sender, EventArgs e)
        {

        }

        private void HexDisplay_TextChanged(object sender, EventArgs e)
        {

        }

        private void ChangeOffset_Click(object sender, EventArgs e)
        {
            // Parsed as base 16; Offset_TextChanged keeps the box to hex digits.
            CurrentOffset = Convert.ToUInt32(Offset.Text, 16);
            RefreshHex();
        }

        private void Offset_TextChanged(object sender, EventArgs e)
        {
            // An empty box becomes "00000000". Non-hex text loses its last character and the caret
            // moves to the end; that assignment raises TextChanged again, which checks the
            // shortened text.
            if (Offset.Text == "") { Offset.Text = "00000000"; }
            string text = Offset.Text;
            int num = 0;
            if (!int.TryParse(text, NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo,
                out num) && text != string.Empty)
            {
                Offset.Text = text.Remove(text.Length - 1, 1);
                Offset.SelectionStart = Offset.Text.Length;
            }
        }

        private void HexDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void HexDisplay_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid hands over its text box editing control, and the key filter attached to it
            // limits what can be typed into a cell.
            TextBox tx = e.Control as TextBox;
            tx.KeyPress += tx_KeyPress;
        }
        void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key whose character does not parse as a hex digit is marked handled so it never
            // reaches the cell; with MaxInputLength 2, a cell takes at most two hex digits.
            int num = 0;
            if (!int.TryParse(Convert.ToString(e.KeyChar), NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo,
                out num) && Convert.ToString(e.KeyChar) != string.Empty)
            {
                e.Handled = true;
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Writes cells row by row, column by column, from CurrentOffset, overwriting 256 bytes
            // in place; FileMode.Open leaves the rest of the file as it is.
            FileStream fsWrite = new FileStream(ROMFile, FileMode.Open, FileAccess.Write);
            BinaryWriter bwWrite = new BinaryWriter(fsWrite);
            if (CurrentOffset > bwWrite.BaseStream.Length - 0x100)
            {
                bwWrite.Close(); fsWrite.Close();
                return;
            }
            try
            {
                bwWrite.BaseStream.Position = CurrentOffset;
                for (int i = 0; i < HexDisplay.Rows.Count; i++)
                {
                    for (int j = 0; j < HexDisplay.Rows[i].Cells.Count; j++)
                    {
                        bwWrite.Write(Convert.ToByte(HexDisplay.Rows[i].Cells[j].Value.ToString(), 16));
                    }
                }
            }
            finally
            {
                // Runs even when a cell value fails to parse, so the file is closed on either
                // path.
                bwWrite.Close(); fsWrite.Close();
            }
              // Re-reading shows the bytes as stored and reapplies the colouring.
              RefreshHex();
        }

        private void Structure_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilding the grid clears the previous structure's colours before the new patterns
            // apply.
            RefreshHex();
        }
    }
}
