/*
 * Shows a small dialog that asks for one value of a chosen kind (an 8/16/32/64-bit integer, a
 * decimal "half", a string, a sequence index or a level index) and stores it in the matching
 * public field. The constructor hides every input, then shows and configures only the one for that
 * kind, setting its bounds, hex display or text length. For "sequence" it also reads the list
 * names from the file at MainForm.RomFileCopy. Pressing Done runs Submit_Click, which turns
 * negative signed entries into their unsigned pattern, stores the value and closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObjImportGUI
{
    public class InputForm : System.Windows.Forms.Form
    {
        // Initialize input properties
        string type;
        /// <summary>
        /// Only the field matching the chosen type is set, and only when Done is pressed; the
        /// caller reads it after the form closes.
        /// </summary>
        public byte ReturnInput8;
        public ushort ReturnInput16;
        public uint ReturnInput32;
        public ulong ReturnInput64;
        public float ReturnInputSingle;
        /// <summary>
        /// Starts as "" rather than null, so a caller that reads it when Done was never pressed
        /// gets an empty string.
        /// </summary>
        public string ReturnInputString = "";
        public byte ReturnInputSequence;
        public byte ReturnInputLevel;

        /// <summary>
        /// Nothing in this class assigns it, so Dispose finds it null and only the base form
        /// disposes the controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Submit;
        private System.Windows.Forms.NumericUpDown InputInteger;
        private System.Windows.Forms.TextBox InputString;
        private System.Windows.Forms.ComboBox InputSequence;
        private System.Windows.Forms.ComboBox InputLevel;

        /// <summary>
        /// kind picks the input kind, title becomes the title, format is "hex", "signed" or a hex
        /// text length, and initialText is the starting text.
        /// </summary>
        public InputForm(string kind, string title, string format, string initialText)
        {
            // Must run first, because it creates the controls that every line below uses.
            InitializeComponent();
            type = kind;
            Text = title;
            // All four inputs sit at the same spot, so all are hidden and only the one for this
            // type is shown.
            InputInteger.Visible = false;
            InputString.Visible = false;
            InputSequence.Visible = false;
            InputLevel.Visible = false;

            // Make sure the applicable allowed input type maximum values are what they want to be
            if (type == "8")
                InputInteger.Maximum = Byte.MaxValue;
            else if (type == "16")
                InputInteger.Maximum = UInt16.MaxValue;
            else if (type == "32")
                InputInteger.Maximum = UInt32.MaxValue;
            else if (type == "64")
                InputInteger.Maximum = UInt64.MaxValue;

            // Format the form appropriately
            if (type == "8" || type == "16" || type == "32" || type == "64")
            {
                InputInteger.Visible = true;
                ActiveControl = InputInteger;
                if (format == "hex")
                {
                    // Only the display and entry change to hex; Value is still a plain number, so
                    // Submit_Click converts it the same way.
                    InputInteger.Hexadecimal = true;
                }
                else if (format == "signed")
                {
                    // Halves the unsigned range into two's complement bounds: for 8 bits, 255 / 2
                    // - .5 = 127, and the minimum becomes -128.
                    InputInteger.Maximum = InputInteger.Maximum / 2 - .5M;
                    // For 16 bits this gives 65535 / 2 - .5 = 32767 and a minimum of -32768.
                    InputInteger.Minimum = -1M - InputInteger.Maximum;
                }
            }
            else if (type == "half")
            {
                InputInteger.Visible = true;
                InputInteger.DecimalPlaces = 2;
                // The minimum stays at the designer default of 0, and with two decimal places an
                // entry such as 1.25 is kept and later stored through Convert.ToSingle.
                InputInteger.Maximum = 65536;
            }
            else if (type == "string")
            {
                InputString.Visible = true;
                ActiveControl = InputString;
                if (format != null)
                {
                    // The length is given in hex, so "20" allows 32 characters.
                    InputString.MaxLength = Convert.ToInt32(format, 16);
                }
                // initialText is used only for strings; the other kinds start from the control
                // defaults.
                InputString.Text = initialText;
            }
            else if (type == "sequence")
            {
                InputSequence.Visible = true;
                ActiveControl = InputSequence;

                // The designer's names are replaced by 70 names read from the image at 0x7F1000, so
                // each list index is its sequence number. ReadString expects a 7-bit encoded length
                // before each one.
                InputSequence.Items.Clear();
                // Opened read-only. The finally block closes the reader and the stream even if a
                // read fails partway through the names.
                FileStream Rom = new FileStream(MainForm.RomFileCopy, FileMode.Open, FileAccess.Read);
                BinaryReader ObjectReader = new BinaryReader(Rom);
                try
                {
                    ObjectReader.BaseStream.Position = 0x7F1000;
                    for (int i = 0; i < 70; i++)
                    {
                        InputSequence.Items.Add(ObjectReader.ReadString());
                    }
                    // With the DropDownList style the user can only pick a listed entry, so the
                    // index stays between 0 and 69 and fits the byte cast in Submit_Click.
                    InputSequence.SelectedIndex = 0;
                }
                finally
                {
                    ObjectReader.Close();
                    Rom.Close();
                }
            }
            else if (type == "level")
            {
                InputLevel.Visible = true;
                ActiveControl = InputLevel;
                // Index 0 is preselected, so Done always returns a level between 0 and 30 for the
                // 31 designer entries.
                InputLevel.SelectedIndex = 0;
            }
            else { Close(); }
        }

        /// <summary>
        /// Runs from the Done button, and also when Enter is pressed, because the form sets it as
        /// AcceptButton. For non-integer kinds InputInteger stays at 0, so the sign branch is
        /// skipped.
        /// </summary>
        private void Submit_Click(object sender, EventArgs e)
        {
            // Transform the signed integer input
            // Won't ever be float or string - min/max validation rules w/ typecasting already handled
            if (InputInteger.Value < 0)
            {
                // Maps a negative value to its unsigned bit pattern: for 8 bits, 127 * 2 + 1 =
                // 255, then 256 is added, so -1 becomes 255.
                decimal BoundNum = ((InputInteger.Maximum) * 2) + 1;
                // The maximum is widened first, because setting Value past Maximum throws.
                InputInteger.Maximum = UInt64.MaxValue;
                // The pre-increment matters. For 16-bit signed, BoundNum is 32767 * 2 + 1 = 65535,
                // then 65536, so -2 becomes 65534.
                InputInteger.Value += ++BoundNum;
            }

            // Type match each input accordingly and send it over to main
            if (type == "8")
                ReturnInput8 = Convert.ToByte(InputInteger.Value);
            else if (type == "16")
                ReturnInput16 = Convert.ToUInt16(InputInteger.Value);
            else if (type == "32")
                ReturnInput32 = Convert.ToUInt32(InputInteger.Value);
            else if (type == "64")
                ReturnInput64 = Convert.ToUInt64(InputInteger.Value);
            else if (type == "half")
                ReturnInputSingle = Convert.ToSingle(InputInteger.Value);
            else if (type == "string")
                ReturnInputString = InputString.Text;
            else if (type == "sequence")
                ReturnInputSequence = (byte)(InputSequence.SelectedIndex);
            else if (type == "level")
                ReturnInputLevel = (byte)(InputLevel.SelectedIndex);

            // The value is stored before closing, so it is ready when the caller resumes.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four inputs share point (12,12), which is why the constructor shows only one. The
        /// sequence names set here are replaced in the constructor, the only place that list is
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputForm));
            this.Submit = new System.Windows.Forms.Button();
            this.InputInteger = new System.Windows.Forms.NumericUpDown();
            this.InputString = new System.Windows.Forms.TextBox();
            this.InputSequence = new System.Windows.Forms.ComboBox();
            this.InputLevel = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.InputInteger)).BeginInit();
            this.SuspendLayout();
            // 
            // Submit
            // 
            this.Submit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Submit.Location = new System.Drawing.Point(12, 38);
            this.Submit.Name = "Submit";
            this.Submit.Size = new System.Drawing.Size(240, 23);
            this.Submit.TabIndex = 2;
            this.Submit.Text = "Done";
            this.Submit.UseVisualStyleBackColor = true;
            this.Submit.Click += new System.EventHandler(this.Submit_Click);
            // 
            // InputInteger
            // 
            this.InputInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InputInteger.Location = new System.Drawing.Point(12, 12);
            this.InputInteger.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.InputInteger.Name = "InputInteger";
            this.InputInteger.Size = new System.Drawing.Size(240, 20);
            this.InputInteger.TabIndex = 3;
            // 
            // InputString
            // 
            this.InputString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InputString.Location = new System.Drawing.Point(12, 12);
            this.InputString.MaxLength = 255;
            this.InputString.Name = "InputString";
            this.InputString.Size = new System.Drawing.Size(240, 20);
            this.InputString.TabIndex = 7;
            // 
            // InputSequence
            // 
            this.InputSequence.DropDownHeight = 212;
            this.InputSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputSequence.FormattingEnabled = true;
            this.InputSequence.IntegralHeight = false;
            this.InputSequence.Items.AddRange(new object[] {
            "No music",
            "End level",
            "SMB (Title Screen)",
            "Bob-omb's Battlefield",
            "Inside Castle walls",
            "Dire Dire Docks",
            "Lethal Laval land",
            "Bowser Battle",
            "Snow",
            "Slide",
            "Haunted House",
            "Piranha Plant Lullaby",
            "Hazy Maze",
            "Star Select",
            "Wing Cap",
            "Metal Cap",
            "Bowser Message",
            "Bowser Course",
            "Star Catch",
            "Ghost Merry-Go-Round",
            "Start and End Race with Koopa the Quick",
            "Star Appears",
            "Boss Fight",
            "Take a Key",
            "Looping Stairs",
            "Bowser Fight",
            "Credits song",
            "1-up",
            "Toad",
            "Peach Message",
            "Intro Castle Sequence",
            "End Fanfare",
            "End Music",
            "Menu",
            "Lakitu",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot",
            "Free Custom Music Slot"});
            this.InputSequence.Location = new System.Drawing.Point(12, 12);
            this.InputSequence.Name = "InputSequence";
            this.InputSequence.Size = new System.Drawing.Size(240, 21);
            this.InputSequence.TabIndex = 46;
            // 
            // InputLevel
            // 
            this.InputLevel.DropDownHeight = 212;
            this.InputLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputLevel.FormattingEnabled = true;
            this.InputLevel.IntegralHeight = false;
            this.InputLevel.Items.AddRange(new object[] {
            "Haunted House",
            "Cool Cool Mountain",
            "Inside Castle",
            "Hazy Maze Cave",
            "Shifting Sand Land",
            "Bob-Omb's Battlefield",
            "Snow Man's land",
            "Wet Dry World",
            "Jolly Roger Bay",
            "Tiny Huge Island",
            "Tick Tock Clock",
            "Rainbow Ride",
            "Castle Grounds",
            "Bowser First Course",
            "Vanish Cap",
            "Bowser's Fire Sea",
            "Secret Aquarium",
            "Bowser Third Course",
            "Lethal Lava Land",
            "Dire Dire Docks",
            "Whomp's Fortress",
            "End Cake Picture",
            "Castle Courtyard",
            "Peach's Secret Slide",
            "Metal Cap",
            "Wing Cap",
            "Bowser First Battle",
            "Rainbow Clouds",
            "Bowser Second Battle",
            "Bowser Third Battle",
            "Tall Tall Mountain"});
            this.InputLevel.Location = new System.Drawing.Point(12, 12);
            this.InputLevel.Name = "InputLevel";
            this.InputLevel.Size = new System.Drawing.Size(240, 21);
            this.InputLevel.TabIndex = 102;
            // 
            // InputForm
            // 
            this.AcceptButton = this.Submit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 73);
            this.ControlBox = false;
            this.Controls.Add(this.InputLevel);
            this.Controls.Add(this.InputSequence);
            this.Controls.Add(this.InputString);
            this.Controls.Add(this.InputInteger);
            this.Controls.Add(this.Submit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Input Form";
            ((System.ComponentModel.ISupportInitialize)(this.InputInteger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
