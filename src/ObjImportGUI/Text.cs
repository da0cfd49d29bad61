/*
 * Builds a read-only viewer for text stored in a cartridge image: the constructor opens the file,
 * follows two pointer tables and fills a tree, and selecting a node copies its text into a
 * multiline box. Credits lines are taken byte-for-byte as characters up to a 0, while dialogue
 * bytes go through TranslatorRead up to 0xFF. Both tables store big-endian pointers, so each one
 * passes through SwapInt32 and then an address-to-file-offset shift before the seek.
 * TranslatorWrite maps digits and upper-case letters back to bytes, but nothing shown here calls
 * it. The static ROMFile is the only state shared across instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ObjImportGUI
{
    /// <summary>
    /// Window that reads the credits and dialogue tables from a cartridge image once, at
    /// construction, and shows each entry as a child node under a "Credits Text" or "Dialogue"
    /// root.
    /// </summary>
    public class Text : Form
    {
        /// <summary>
        /// Static, so every instance shares it, and opening a new window overwrites the path seen
        /// by the rest of the class.
        /// </summary>
        public static string ROMFile = "No file loaded!";
        /// <summary>
        /// The whole load happens here, so any read error or bad pointer throws out of the
        /// constructor and no window is created; the finally block still closes the reader before
        /// the exception leaves.
        /// </summary>
        public Text(string RomFile) //Constructor
        {
            // Must run first, because it creates treeView1 and TextDisplay; the lines below would
            // fail on null controls if it were moved after them.
            InitializeComponent();
            // The path is stored before the file is opened, so ROMFile changes even if opening
            // then fails.
            ROMFile = RomFile;
            this.StartPosition = FormStartPosition.CenterParent;
            // Removes the placeholder tree the designer builds (Node0 with seven children), so the
            // roots added below become indexes 0 and 1.
            treeView1.Nodes.Clear();
            TreeNode creditsNode = new TreeNode();
            // Name is the key for TreeNodeCollection lookups by name, while Text is what the tree
            // shows.
            creditsNode.Name = "Credits";
            creditsNode.Text = "Credits Text";
            treeView1.Nodes.Add(creditsNode);
            // The image is only read; each Seek on the stream moves where the reader reads next.
            FileStream rom = new FileStream(ROMFile, FileMode.Open, FileAccess.Read);
            // The reader has no position of its own here; it reads from wherever the last rom.Seek
            // left the stream.
            BinaryReader br = new BinaryReader(rom);
            // The try starts only after both objects exist, so a failure in the FileStream
            // constructor leaves nothing open to close.
            try
            {
                // Start of a table of 63 big-endian 32-bit pointers, one per credits line, read 4
                // bytes apart.
                int sectionaddr = 0x000E86D0;
                // Reads 63 pointers; the last one sits at 0xE86D0 + 62 * 4 = 0xE87C8.
                for (int i = 0; i < 63; i++) //gets the credits text
                {
                    // Seeking back to the table on each pass is needed because reading the
                    // previous line moved the stream to the end of that string.
                    rom.Seek(sectionaddr, SeekOrigin.Begin);
                    // Values in the image are big-endian, so the bytes are reversed before use; this
                    // assumes a little-endian host, as BitConverter follows host byte order.
                    uint offset = SwapInt32(br.ReadUInt32());
                    // Turns a pointer into a file position by subtracting the base; for example
                    // 0x80245010 becomes file offset 0x10.
                    offset -= 0x80245000;
                    // The subtraction is unsigned, so a pointer below 0x80245000 wraps around; for
                    // example 0x80244FFF gives 0xFFFFFFFF, which casts to -1, and Seek throws for
                    // a negative position.
                    rom.Seek((int)offset, SeekOrigin.Begin);
                    // Each credits line is zero-terminated single-byte text.
                    string creditsLine = "";
                    // Any nonzero seed works here; it only makes the loop run at least once.
                    byte currentchar = 6;
                    // If no 0 byte appears before the end of the file, ReadByte throws
                    // EndOfStreamException and the load stops.
                    while (currentchar != 0)
                    {
                        // Bytes are cast straight to char, so values 0x80 and up become Latin-1
                        // code points rather than passing through TranslatorRead.
                        currentchar = br.ReadByte();
                        // Each byte is one character; the terminating 0 is not part of the text.
                        if (currentchar != 0) creditsLine += (char)currentchar;
                    }
                    // Nodes[0] is the credits root, because the designer nodes are cleared above and
                    // credits are added first.
                    treeView1.Nodes[0].Nodes.Add(creditsLine);
                    // Steps to the next 4-byte pointer; the loop count alone bounds the table,
                    // because no end marker is checked.
                    sectionaddr += 4;
                }

                TreeNode dialogueNode = new TreeNode();
                dialogueNode.Name = "dialogue";
                dialogueNode.Text = "Dialogue";
                // Added after all credits lines, so it becomes Nodes[1], which the dialogue loop
                // relies on.
                treeView1.Nodes.Add(dialogueNode);
                // Dialogue table of 170 records, 16 bytes each; the text pointer is the 32-bit word 12
                // bytes into each record.
                int sectionaddr2 = 0x0081311E;
                // Walks 170 records; the last record starts at 0x81311E + 169 * 16 = 0x813BAE, and
                // its pointer is read at 0x813BBA.
                for (int j = 0; j < 170; j++) //gets the dialogue
                {
                    // Only the pointer word is read, so the first 12 bytes of each record play no
                    // part in what is shown.
                    rom.Seek(sectionaddr2 + 12, SeekOrigin.Begin);
                    uint offset = SwapInt32(br.ReadUInt32());
                    // Subtracting 0x2000000 and then adding 0x803156 maps a pointer to a file
                    // position; for example 0x02000010 becomes 0x803166.
                    offset -= 0x2000000;
                    // The net shift is -0x17FCEAA. In C#'s default unchecked context, a pointer
                    // below 0x2000000 wraps on the subtraction and then wraps back on the
                    // addition; for example 0x01FFFFFF becomes 0x803155.
                    offset += 0x803156;
                    rom.Seek((int)offset, SeekOrigin.Begin);
                    string currentstring = "";
                    // The seed only has to differ from 255 so that the loop starts.
                    byte currentchar = 6;
                    // Dialogue text ends at byte 0xFF rather than 0; since TranslatorRead maps 0xFF to
                    // an empty string, nothing is added for the terminator.
                    while (currentchar != 255)
                    {
                        currentchar = br.ReadByte();
                        // Unlike the credits loop, a 0 byte here is not a terminator;
                        // TranslatorRead turns it into the digit "0" and reading continues.
                        currentstring += TranslatorRead(currentchar);
                    }
                    // Each record becomes one child node whose text can hold CR LF pairs from byte
                    // 0xFE, so the tree shows it on one line while the text box splits it.
                    treeView1.Nodes[1].Nodes.Add(currentstring);
                    // Advances by the 16-byte record size to the next record's base.
                    sectionaddr2 += 16;
                }
            }
            finally
            {
                // Closing the reader also closes the stream, so the later close acts on an already
                // closed stream.
                br.Close();
                rom.Close();
            }
        }


        /// <summary>
        /// Decodes one byte of the game's character set into display text. 0x00-0x09 are digits,
        /// 0x0A-0x23 are upper-case letters and 0x24-0x3D are lower case. Button icons and word
        /// tokens appear as bracketed names, and any unlisted byte appears as "[0xNN]" so it stays
        /// visible.
        /// </summary>
        public static string TranslatorRead(int ch)
        {
            // Every case overwrites this value, so the initial empty string is never returned as
            // it stands.
            string output = "";
            // Callers pass a byte, so ch is 0-255 in practice; any other int, such as -1, falls to
            // the default and prints as 8 hex digits ("[0xFFFFFFFF]").
            switch (ch)
            {
                // Digits map to their own value, so byte n gives the digit n for n from 0 to 9.
                case 0x00:
                    output = "0";
                    break;
                case 0x01:
                    output = "1";
                    break;
                case 0x02:
                    output = "2";
                    break;
                case 0x03:
                    output = "3";
                    break;
                case 0x04:
                    output = "4";
                    break;
                case 0x05:
                    output = "5";
                    break;
                case 0x06:
                    output = "6";
                    break;
                case 0x07:
                    output = "7";
                    break;
                case 0x08:
                    output = "8";
                    break;
                case 0x09:
                    output = "9";
                    break;
                // Letters follow on from the digits: byte = 0x0A + position in the alphabet, so
                // 0x10 is 0x0A + 6, which gives "G".
                case 0x0A:
                    output = "A";
                    break;
                case 0x0B:
                    output = "B";
                    break;
                case 0x0C:
                    output = "C";
                    break;
                case 0x0D:
                    output = "D";
                    break;
                case 0x0E:
                    output = "E";
                    break;
                case 0x0F:
                    output = "F";
                    break;
                case 0x10:
                    output = "G";
                    break;
                case 0x11:
                    output = "H";
                    break;
                case 0x12:
                    output = "I";
                    break;
                case 0x13:
                    output = "J";
                    break;
                case 0x14:
                    output = "K";
                    break;
                case 0x15:
                    output = "L";
                    break;
                case 0x16:
                    output = "M";
                    break;
                case 0x17:
                    output = "N";
                    break;
                case 0x18:
                    output = "O";
                    break;
                case 0x19:
                    output = "P";
                    break;
                case 0x1A:
                    output = "Q";
                    break;
                case 0x1B:
                    output = "R";
                    break;
                case 0x1C:
                    output = "S";
                    break;
                case 0x1D:
                    output = "T";
                    break;
                case 0x1E:
                    output = "U";
                    break;
                case 0x1F:
                    output = "V";
                    break;
                case 0x20:
                    output = "W";
                    break;
                case 0x21:
                    output = "X";
                    break;
                case 0x22:
                    output = "Y";
                    break;
                case 0x23:
                    output = "Z";
                    break;
                // Lower case starts 26 places after "A": 0x24 = 0x0A + 0x1A, so 0x28 gives "e".
                case 0x24:
                    output = "a";
                    break;
                case 0x25:
                    output = "b";
                    break;
                case 0x26:
                    output = "c";
                    break;
                case 0x27:
                    output = "d";
                    break;
                case 0x28:
                    output = "e";
                    break;
                case 0x29:
                    output = "f";
                    break;
                case 0x2A:
                    output = "g";
                    break;
                case 0x2B:
                    output = "h";
                    break;
                case 0x2C:
                    output = "i";
                    break;
                case 0x2D:
                    output = "j";
                    break;
                case 0x2E:
                    output = "k";
                    break;
                case 0x2F:
                    output = "l";
                    break;
                case 0x30:
                    output = "m";
                    break;
                case 0x31:
                    output = "n";
                    break;
                case 0x32:
                    output = "o";
                    break;
                case 0x33:
                    output = "p";
                    break;
                case 0x34:
                    output = "q";
                    break;
                case 0x35:
                    output = "r";
                    break;
                case 0x36:
                    output = "s";
                    break;
                case 0x37:
                    output = "t";
                    break;
                case 0x38:
                    output = "u";
                    break;
                case 0x39:
                    output = "v";
                    break;
                case 0x3A:
                    output = "w";
                    break;
                case 0x3B:
                    output = "x";
                    break;
                case 0x3C:
                    output = "y";
                    break;
                case 0x3D:
                    output = "z";
                    break;
                // After "z" at 0x3D, the run of consecutive codes ends with the apostrophe and the
                // full stop; 0x40-0x4F are unlisted and show as hex.
                case 0x3E:
                    output = "'";
                    break;
                case 0x3F:
                    output = ".";
                    break;
                // Codes 0x50-0x58 are controller buttons, drawn as bracketed names because they
                // have no text character.
                case 0x50:
                    output = "[Up]";
                    break;
                case 0x51:
                    output = "[Down]";
                    break;
                case 0x52:
                    output = "[Left]";
                    break;
                case 0x53:
                    output = "[Right]";
                    break;
                case 0x54:
                    output = "[A]";
                    break;
                case 0x55:
                    output = "[B]";
                    break;
                case 0x56:
                    output = "[C]";
                    break;
                case 0x57:
                    output = "[Z]";
                    break;
                case 0x58:
                    output = "[R]";
                    break;
                // From here on, the codes are scattered rather than contiguous, so each symbol
                // needs its own case; any gap shows through the default.
                case 0x6f:
                    output = ",";
                    break;
                case 0x9e:
                    output = " ";
                    break;
                case 0x9f:
                    output = "-";
                    break;
                case 0xD0:
                    output = "/";
                    break;
                // Whole words stored as one byte come out in brackets, so they stay distinct from
                // the same letters spelled out.
                case 0xD1:
                    output = "[the]";
                    break;
                case 0xD2:
                    output = "[you]";
                    break;
                case 0xE1:
                    output = "(";
                    break;
                case 0xE2:
                    // A single byte stands for both brackets together.
                    output = ")(";
                    break;
                case 0xE3:
                    output = ")";
                    break;
                case 0xE4:
                    output = "+";
                    break;
                case 0xE5:
                    output = "&";
                    break;
                case 0xE6:
                    output = ":";
                    break;
                case 0xF2:
                    output = "!";
                    break;
                case 0xF4:
                    output = "?";
                    break;
                case 0xF5:
                    output = "”";
                    break;
                case 0xF6:
                    output = "“";
                    break;
                case 0xF7:
                    output = "~";
                    break;
                case 0xF9:
                    output = "$";
                    break;
                case 0xFA:
                    output = "[star]";
                    break;
                case 0xFB:
                    output = "[x]";
                    break;
                case 0xFC:
                    output = "[•]";
                    break;
                case 0xFD:
                    output = "[emptystar]";
                    break;
                case 0xFE:
                    // Line break byte; the Windows CR LF keeps multiline text boxes showing
                    // separate lines.
                    output = "\r\n";
                    break;
                case 0xFF:
                    output = "";
                    break;
                // Uses upper-case hex without padding. Every byte below 0x40 is mapped, so
                // unmapped bytes always give two digits, for example 0x40 gives "[0x40]".
                default:
                    output = "[0x" + ch.ToString("X") + "]";
                    break;
            }
            return output;
        }

        /// <summary>
        /// Reverse of TranslatorRead, covering only digits and upper-case letters; every other
        /// string encodes to 0x00, the same value as "0".
        /// </summary>
        public static int TranslatorWrite(string ch)
        {
            // This default is the same as the code for "0", so a caller cannot tell an unknown
            // string from a real zero digit.
            int output = 0;
            // Matching is exact and case-sensitive on the whole string, so "a", "AB" and "" all
            // reach the default. A null string also reaches the default, because no case matches
            // null.
            switch (ch)
            {
                // Digits encode to their own value, matching the 0x00-0x09 decode range in
                // TranslatorRead.
                case "0":
                    output = 0x00;
                    break;
                case "1":
                    output = 0x01;
                    break;
                case "2":
                    output = 0x02;
                    break;
                case "3":
                    output = 0x03;
                    break;
                case "4":
                    output = 0x04;
                    break;
                case "5":
                    output = 0x05;
                    break;
                case "6":
                    output = 0x06;
                    break;
                case "7":
                    output = 0x07;
                    break;
                case "8":
                    output = 0x08;
                    break;
                case "9":
                    output = 0x09;
                    break;
                // Upper-case letters encode as 0x0A + position in the alphabet, for example "G"
                // gives 0x10; these are the only letters covered.
                case "A":
                    output = 0x0A;
                    break;
                case "B":
                    output = 0x0B;
                    break;
                case "C":
                    output = 0x0C;
                    break;
                case "D":
                    output = 0x0D;
                    break;
                case "E":
                    output = 0x0E;
                    break;
                case "F":
                    output = 0x0F;
                    break;
                case "G":
                    output = 0x10;
                    break;
                case "H":
                    output = 0x11;
                    break;
                case "I":
                    output = 0x12;
                    break;
                case "J":
                    output = 0x13;
                    break;
                case "K":
                    output = 0x14;
                    break;
                case "L":
                    output = 0x15;
                    break;
                case "M":
                    output = 0x16;
                    break;
                case "N":
                    output = 0x17;
                    break;
                case "O":
                    output = 0x18;
                    break;
                case "P":
                    output = 0x19;
                    break;
                case "Q":
                    output = 0x1A;
                    break;
                case "R":
                    output = 0x1B;
                    break;
                case "S":
                    output = 0x1C;
                    break;
                case "T":
                    output = 0x1D;
                    break;
                case "U":
                    output = 0x1E;
                    break;
                case "V":
                    output = 0x1F;
                    break;
                case "W":
                    output = 0x20;
                    break;
                case "X":
                    output = 0x21;
                    break;
                case "Y":
                    output = 0x22;
                    break;
                case "Z":
                    output = 0x23;
                    break;
                // Lower case, punctuation, spaces, bracketed tokens and line breaks all end up
                // here as 0x00.
                default:
                    output = 0x00;
                    break;
            }
            return output;
        }

        /// <summary>
        /// Reverses the four bytes of a value to convert between big-endian and little-endian; for
        /// example 0x11223344 becomes 0x44332211.
        /// </summary>
        public static uint SwapInt32(uint value)
        {
            // GetBytes yields the host's byte order, which is why reversing the bytes always swaps
            // the order regardless of which way the input was stored.
            var bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            // Reading the reversed array back with host order completes the swap. Applying the
            // method twice returns the original value.
            return BitConverter.ToUInt32(bytes, 0);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Calls components.Dispose only on an explicit dispose, and only when the container was
        /// created; base.Dispose then releases the controls added to the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node3");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node4");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Node5");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Node6");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Node7");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Text));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.TextDisplay = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Node2";
            treeNode3.Name = "Node3";
            treeNode3.Text = "Node3";
            treeNode4.Name = "Node4";
            treeNode4.Text = "Node4";
            treeNode5.Name = "Node5";
            treeNode5.Text = "Node5";
            treeNode6.Name = "Node6";
            treeNode6.Text = "Node6";
            treeNode7.Name = "Node7";
            treeNode7.Text = "Node7";
            treeNode8.Name = "Node0";
            treeNode8.Text = "Node0";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8});
            this.treeView1.Size = new System.Drawing.Size(297, 269);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // TextDisplay
            // 
            this.TextDisplay.AcceptsReturn = true;
            this.TextDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextDisplay.Location = new System.Drawing.Point(323, 12);
            this.TextDisplay.Multiline = true;
            this.TextDisplay.Name = "TextDisplay";
            this.TextDisplay.Size = new System.Drawing.Size(297, 269);
            this.TextDisplay.TabIndex = 1;
            this.TextDisplay.TextChanged += new System.EventHandler(this.TextDisplay_TextChanged);
            // 
            // Text
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObjImportGUI.Properties.Resources.editorBG21;
            this.ClientSize = new System.Drawing.Size(632, 293);
            this.Controls.Add(this.TextDisplay);
            this.Controls.Add(this.treeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Text";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text Wronger (Incomplete)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds one root for credits and one for dialogue after the constructor runs; the designer
        /// nodes are gone by then.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Multiline with AcceptsReturn, so the CR LF pairs that TranslatorRead produces for 0xFE
        /// show as separate lines.
        /// </summary>
        private System.Windows.Forms.TextBox TextDisplay;

        /// <summary>
        /// Wired to AfterSelect in InitializeComponent; selecting a root node shows its label, such
        /// as "Credits Text", rather than entry text.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Copies the raw node text into the box; edits there are not written back to the tree
            // or to the image.
            TextDisplay.Text = treeView1.SelectedNode.Text;
        }

        private void convert_Click(object sender, EventArgs e)
        {

        }

        private void TextDisplay_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
