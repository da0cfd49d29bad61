/*
 * Checks the two ROM windows: the main window's Hex Editor and Text buttons, the hex grid's
 * display, offset, colouring and saving, and the text tree. TextImage builds an image with two
 * pointer tables and their text, so the viewer's lists can be counted and their first entries
 * compared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObjImportGUI.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// An image with the credits pointer table and the dialogue table: the first credits line
        /// is "ABC" and the first dialogue "Hi!", a line break and "OK"; all the others are empty.
        /// </summary>
        static string TextImage()
        {
            // 63 credits pointers, 4 bytes apart from 0xE86D0; pointer 0 leads to the "ABC" stored
            // at 0xE8800, all others to 0xE8804, the zero byte after it, so they read as empty.
            List<(int, byte[])> parts = new List<(int, byte[])>();
            for (int i = 0; i < 63; i++)
                parts.Add((0xE86D0 + 4 * i, Ui.Be32(0x80245000u + (i == 0 ? 0xE8800u : 0xE8804u))));
            parts.Add((0xE8800, new byte[] { (byte)'A', (byte)'B', (byte)'C', 0, 0 }));
            // 170 dialogue entries, 16 bytes apart, each with a big-endian word at byte 12; entry
            // 0 has offset 0, the others 8.
            for (int j = 0; j < 170; j++)
                parts.Add((0x81311E + 16 * j + 12, Ui.Be32(0x02000000u + (j == 0 ? 0u : 8u))));
            parts.Add((0x803156, new byte[] { 0x11, 0x2C, 0xF2, 0xFE, 0x18, 0x14, 0xFF, 0, 0xFF }));
            return Ui.Image(0x813C00, parts.ToArray());
        }

        [Fact]
        public void Hex_Editor_and_Text_open_from_the_main_window_only_on_a_loaded_rom()
        {
            // Without a loaded ROM each button shows the refusal message instead of a window.
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal(new[] { "Load a proper ROM file first!", "Load a proper ROM file first!" },
                    Ui.Dialogs(() => { Ui.Click(form, "HexEditor_Click"); Ui.Click(form, "TextViewer_Click"); }));
            }
            using (MainForm form = MainWindowTests.WithRom(TextImage()))
            {
                form.Show();
                // With a ROM each button opens its window once, first the hex editor, then the
                // text viewer.
                Assert.Equal(new[] { "hex", "Text" }, Ui.Dialogs(() => { Ui.Click(form, "HexEditor_Click"); Ui.Click(form, "TextViewer_Click"); }));
            }
        }

        [Fact]
        public void Hex_shows_moves_colours_and_saves_the_bytes_at_an_offset()
        {
            string rom = Ui.Image(0x400, (0x100, new byte[] { 0x0C, 0, 0, 0 }));
            using (hex editor = new hex(rom))
            {
                DataGridView grid = Ui.Get<DataGridView>(editor, "HexDisplay");
                // 16 rows of 16 bytes from offset 0, with hex row headers without leading zeros;
                // as the cell at 0x1F and the byte at 0x105 show, the test expects each byte of
                // the image to equal the low byte of its offset.
                Assert.Equal(16, grid.Rows.Count);
                Assert.Equal("10", grid.Rows[1].HeaderCell.Value);
                Assert.Equal("1F", grid.Rows[1].Cells[15].Value);

                Ui.Get<TextBox>(editor, "Offset").Text = "100";
                Ui.Click(editor, "ChangeOffset_Click");
                Assert.Equal("100", grid.Rows[0].HeaderCell.Value);
                // Offset 0x100 holds the 0x0C placed there, shown without a leading zero as "C".
                Assert.Equal("C", grid.Rows[0].Cells[0].Value);

                Ui.Get<ComboBox>(editor, "Structure").SelectedIndex = 1;
                // Structure 1 colours the first eight bytes at the offset orange and leaves the
                // ninth alone.
                Assert.All(Enumerable.Range(0, 8), c => Assert.Equal(Color.Orange, grid.Rows[0].Cells[c].Style.BackColor));
                Assert.NotEqual(Color.Orange, grid.Rows[0].Cells[8].Style.BackColor);

                grid.Rows[0].Cells[4].Value = "AB";
                Ui.Click(editor, "Save_Click");
                // Saving writes the edited cell back at 0x104 and leaves 0x105 as it was.
                Assert.Equal("0C000000AB05", Ui.Hex(rom, 0x100, 6));
            }
        }

        [Fact]
        public void Hex_refuses_an_offset_too_near_the_end()
        {
            string rom = Ui.Image(0x400);
            using (hex editor = new hex(rom))
            {
                DataGridView grid = Ui.Get<DataGridView>(editor, "HexDisplay");
                // 0x301 is refused: the grid stays at offset 0, and the save after it leaves byte
                // 0 unchanged.
                Ui.Get<TextBox>(editor, "Offset").Text = "301";
                Ui.Click(editor, "ChangeOffset_Click");
                Assert.Equal("0", grid.Rows[0].HeaderCell.Value);
                grid.Rows[0].Cells[0].Value = "AB";
                Ui.Click(editor, "Save_Click");
                Assert.Equal("00", Ui.Hex(rom, 0, 1));
            }
        }

        [Fact]
        public void Text_lists_the_credits_and_the_dialogue_and_shows_the_selected_one()
        {
            using (Text viewer = new Text(TextImage()))
            {
                viewer.Show();
                TreeView tree = Ui.Get<TreeView>(viewer, "treeView1");
                Assert.Equal(new[] { "Credits Text", "Dialogue" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Each credits pointer becomes one node, empty ones included.
                Assert.Equal(63, tree.Nodes[0].Nodes.Count);
                Assert.Equal("ABC", tree.Nodes[0].Nodes[0].Text);
                Assert.Equal("", tree.Nodes[0].Nodes[1].Text);
                Assert.Equal(170, tree.Nodes[1].Nodes.Count);
                // The dialogue text's line break appears as "\r\n", both in the node and in the
                // text box when the node is selected.
                Assert.Equal("Hi!\r\nOK", tree.Nodes[1].Nodes[0].Text);
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                Assert.Equal("Hi!\r\nOK", Ui.Get<TextBox>(viewer, "TextDisplay").Text);
            }
        }
    }
}
