namespace ObjImportGUI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.LoadRom = new System.Windows.Forms.Button();
            this.RomFile = new System.Windows.Forms.Label();
            this.HexEditor = new System.Windows.Forms.Button();
            this.TextViewer = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StarPosition = new System.Windows.Forms.CheckBox();
            this.StarList = new System.Windows.Forms.ComboBox();
            this.labelStar = new System.Windows.Forms.Label();
            this.StarX = new System.Windows.Forms.NumericUpDown();
            this.StarY = new System.Windows.Forms.NumericUpDown();
            this.StarZ = new System.Windows.Forms.NumericUpDown();
            this.SetSlideTime = new System.Windows.Forms.CheckBox();
            this.SlideTime = new System.Windows.Forms.NumericUpDown();
            this.SetTrajectory = new System.Windows.Forms.CheckBox();
            this.TrajectoryList = new System.Windows.Forms.ComboBox();
            this.BrowseTrajectory = new System.Windows.Forms.Button();
            this.TrajectoryFile = new System.Windows.Forms.Label();
            this.SetItemBox = new System.Windows.Forms.CheckBox();
            this.BrowseBox = new System.Windows.Forms.Button();
            this.BoxFile = new System.Windows.Forms.Label();
            this.openppf = new System.Windows.Forms.CheckBox();
            this.textppfpath = new System.Windows.Forms.TextBox();
            this.BrowsePpf = new System.Windows.Forms.Button();
            this.ApplyMiscSettings = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LoadObj = new System.Windows.Forms.Button();
            this.MtlFile = new System.Windows.Forms.Label();
            this.TextureList = new System.Windows.Forms.ListBox();
            this.TexturePic = new System.Windows.Forms.PictureBox();
            this.TextureSizeLabel = new System.Windows.Forms.Label();
            this.InvalidTexture = new System.Windows.Forms.Label();
            this.TexturePrevMinMinMin = new System.Windows.Forms.PictureBox();
            this.TexturePrevMinMin = new System.Windows.Forms.PictureBox();
            this.TexturePrevMin = new System.Windows.Forms.PictureBox();
            this.TexturePrevPlus = new System.Windows.Forms.PictureBox();
            this.TexturePrevPlusPlus = new System.Windows.Forms.PictureBox();
            this.TexturePrevPlusPlusPlus = new System.Windows.Forms.PictureBox();
            this.CollisionType = new System.Windows.Forms.ComboBox();
            this.CParam1 = new System.Windows.Forms.NumericUpDown();
            this.CParam2 = new System.Windows.Forms.NumericUpDown();
            this.DebugCollision = new System.Windows.Forms.Label();
            this.SaveMtl = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlideTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMinMinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMinMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlusPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlusPlusPlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CParam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CParam2)).BeginInit();
            this.SuspendLayout();
            // 
            // LoadRom
            // 
            this.LoadRom.Location = new System.Drawing.Point(12, 12);
            this.LoadRom.Name = "LoadRom";
            this.LoadRom.Size = new System.Drawing.Size(75, 23);
            this.LoadRom.Text = "Load ROM";
            this.LoadRom.UseVisualStyleBackColor = true;
            this.LoadRom.Click += new System.EventHandler(this.LoadRom_Click);
            // 
            // RomFile
            // 
            this.RomFile.AutoSize = true;
            this.RomFile.Location = new System.Drawing.Point(93, 17);
            this.RomFile.Name = "RomFile";
            this.RomFile.Size = new System.Drawing.Size(80, 13);
            this.RomFile.Text = "No file loaded!";
            // 
            // HexEditor
            // 
            this.HexEditor.Location = new System.Drawing.Point(612, 12);
            this.HexEditor.Name = "HexEditor";
            this.HexEditor.Size = new System.Drawing.Size(75, 23);
            this.HexEditor.Text = "Hex Editor";
            this.HexEditor.UseVisualStyleBackColor = true;
            this.HexEditor.Click += new System.EventHandler(this.HexEditor_Click);
            // 
            // TextViewer
            // 
            this.TextViewer.Location = new System.Drawing.Point(693, 12);
            this.TextViewer.Name = "TextViewer";
            this.TextViewer.Size = new System.Drawing.Size(75, 23);
            this.TextViewer.Text = "Text";
            this.TextViewer.UseVisualStyleBackColor = true;
            this.TextViewer.Click += new System.EventHandler(this.TextViewer_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StarPosition);
            this.groupBox1.Controls.Add(this.StarList);
            this.groupBox1.Controls.Add(this.labelStar);
            this.groupBox1.Controls.Add(this.StarX);
            this.groupBox1.Controls.Add(this.StarY);
            this.groupBox1.Controls.Add(this.StarZ);
            this.groupBox1.Controls.Add(this.SetSlideTime);
            this.groupBox1.Controls.Add(this.SlideTime);
            this.groupBox1.Controls.Add(this.SetTrajectory);
            this.groupBox1.Controls.Add(this.TrajectoryList);
            this.groupBox1.Controls.Add(this.BrowseTrajectory);
            this.groupBox1.Controls.Add(this.TrajectoryFile);
            this.groupBox1.Controls.Add(this.SetItemBox);
            this.groupBox1.Controls.Add(this.BrowseBox);
            this.groupBox1.Controls.Add(this.BoxFile);
            this.groupBox1.Controls.Add(this.openppf);
            this.groupBox1.Controls.Add(this.textppfpath);
            this.groupBox1.Controls.Add(this.BrowsePpf);
            this.groupBox1.Controls.Add(this.ApplyMiscSettings);
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 275);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ROM settings";
            // 
            // StarPosition
            // 
            this.StarPosition.AutoSize = true;
            this.StarPosition.Location = new System.Drawing.Point(6, 20);
            this.StarPosition.Name = "StarPosition";
            this.StarPosition.Size = new System.Drawing.Size(100, 17);
            this.StarPosition.Text = "Star position";
            this.StarPosition.UseVisualStyleBackColor = true;
            // 
            // StarList
            // 
            this.StarList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StarList.FormattingEnabled = true;
            this.StarList.Items.AddRange(new object[] {
            "Star 1",
            "Star 2",
            "Star 3",
            "Star 4",
            "Star 5",
            "Star 6",
            "Star 7",
            "Star 8",
            "Star 9",
            "Star 10",
            "Star 11",
            "Star 12",
            "Star 13",
            "Star 14",
            "Star 15",
            "Star 16",
            "Star 17",
            "Star 18",
            "Star 19"});
            this.StarList.Location = new System.Drawing.Point(112, 18);
            this.StarList.Name = "StarList";
            this.StarList.Size = new System.Drawing.Size(236, 21);
            // 
            // labelStar
            // 
            this.labelStar.AutoSize = true;
            this.labelStar.Location = new System.Drawing.Point(22, 47);
            this.labelStar.Name = "labelStar";
            this.labelStar.Size = new System.Drawing.Size(80, 13);
            this.labelStar.Text = "X / Y / Z";
            // 
            // StarX
            // 
            this.StarX.Location = new System.Drawing.Point(112, 45);
            this.StarX.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.StarX.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.StarX.Name = "StarX";
            this.StarX.Size = new System.Drawing.Size(74, 20);
            // 
            // StarY
            // 
            this.StarY.Location = new System.Drawing.Point(193, 45);
            this.StarY.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.StarY.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.StarY.Name = "StarY";
            this.StarY.Size = new System.Drawing.Size(74, 20);
            // 
            // StarZ
            // 
            this.StarZ.Location = new System.Drawing.Point(274, 45);
            this.StarZ.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.StarZ.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.StarZ.Name = "StarZ";
            this.StarZ.Size = new System.Drawing.Size(74, 20);
            // 
            // SetSlideTime
            // 
            this.SetSlideTime.AutoSize = true;
            this.SetSlideTime.Location = new System.Drawing.Point(6, 80);
            this.SetSlideTime.Name = "SetSlideTime";
            this.SetSlideTime.Size = new System.Drawing.Size(100, 17);
            this.SetSlideTime.Text = "Slide time";
            this.SetSlideTime.UseVisualStyleBackColor = true;
            // 
            // SlideTime
            // 
            this.SlideTime.Location = new System.Drawing.Point(112, 78);
            this.SlideTime.Maximum = new decimal(new int[] { 1092, 0, 0, 0 });
            this.SlideTime.Name = "SlideTime";
            this.SlideTime.Size = new System.Drawing.Size(74, 20);
            // 
            // SetTrajectory
            // 
            this.SetTrajectory.AutoSize = true;
            this.SetTrajectory.Location = new System.Drawing.Point(6, 110);
            this.SetTrajectory.Name = "SetTrajectory";
            this.SetTrajectory.Size = new System.Drawing.Size(100, 17);
            this.SetTrajectory.Text = "Trajectory";
            this.SetTrajectory.UseVisualStyleBackColor = true;
            // 
            // TrajectoryList
            // 
            this.TrajectoryList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrajectoryList.FormattingEnabled = true;
            this.TrajectoryList.Items.AddRange(new object[] {
            "Trajectory 1",
            "Trajectory 2",
            "Trajectory 3",
            "Trajectory 4",
            "Trajectory 5",
            "Trajectory 6",
            "Trajectory 7",
            "Trajectory 8",
            "Trajectory 9",
            "Trajectory 10",
            "Trajectory 11",
            "Trajectory 12",
            "Trajectory 13",
            "Trajectory 14",
            "Trajectory 15",
            "Trajectory 16",
            "Trajectory 17",
            "Trajectory 18"});
            this.TrajectoryList.Location = new System.Drawing.Point(112, 108);
            this.TrajectoryList.Name = "TrajectoryList";
            this.TrajectoryList.Size = new System.Drawing.Size(236, 21);
            // 
            // BrowseTrajectory
            // 
            this.BrowseTrajectory.Location = new System.Drawing.Point(112, 135);
            this.BrowseTrajectory.Name = "BrowseTrajectory";
            this.BrowseTrajectory.Size = new System.Drawing.Size(75, 23);
            this.BrowseTrajectory.Text = "Browse...";
            this.BrowseTrajectory.UseVisualStyleBackColor = true;
            this.BrowseTrajectory.Click += new System.EventHandler(this.BrowseTrajectory_Click);
            // 
            // TrajectoryFile
            // 
            this.TrajectoryFile.AutoSize = true;
            this.TrajectoryFile.Location = new System.Drawing.Point(193, 140);
            this.TrajectoryFile.Name = "TrajectoryFile";
            this.TrajectoryFile.Size = new System.Drawing.Size(80, 13);
            this.TrajectoryFile.Text = "No file loaded!";
            // 
            // SetItemBox
            // 
            this.SetItemBox.AutoSize = true;
            this.SetItemBox.Location = new System.Drawing.Point(6, 170);
            this.SetItemBox.Name = "SetItemBox";
            this.SetItemBox.Size = new System.Drawing.Size(100, 17);
            this.SetItemBox.Text = "Item boxes";
            this.SetItemBox.UseVisualStyleBackColor = true;
            // 
            // BrowseBox
            // 
            this.BrowseBox.Location = new System.Drawing.Point(112, 166);
            this.BrowseBox.Name = "BrowseBox";
            this.BrowseBox.Size = new System.Drawing.Size(75, 23);
            this.BrowseBox.Text = "Browse...";
            this.BrowseBox.UseVisualStyleBackColor = true;
            this.BrowseBox.Click += new System.EventHandler(this.BrowseBox_Click);
            // 
            // BoxFile
            // 
            this.BoxFile.AutoSize = true;
            this.BoxFile.Location = new System.Drawing.Point(193, 171);
            this.BoxFile.Name = "BoxFile";
            this.BoxFile.Size = new System.Drawing.Size(80, 13);
            this.BoxFile.Text = "No file loaded!";
            // 
            // openppf
            // 
            this.openppf.AutoSize = true;
            this.openppf.Location = new System.Drawing.Point(6, 200);
            this.openppf.Name = "openppf";
            this.openppf.Size = new System.Drawing.Size(100, 17);
            this.openppf.Text = "PPF patch";
            this.openppf.UseVisualStyleBackColor = true;
            // 
            // textppfpath
            // 
            this.textppfpath.Location = new System.Drawing.Point(112, 198);
            this.textppfpath.Name = "textppfpath";
            this.textppfpath.Size = new System.Drawing.Size(155, 20);
            // 
            // BrowsePpf
            // 
            this.BrowsePpf.Location = new System.Drawing.Point(273, 196);
            this.BrowsePpf.Name = "BrowsePpf";
            this.BrowsePpf.Size = new System.Drawing.Size(75, 23);
            this.BrowsePpf.Text = "Browse...";
            this.BrowsePpf.UseVisualStyleBackColor = true;
            this.BrowsePpf.Click += new System.EventHandler(this.BrowsePpf_Click);
            // 
            // ApplyMiscSettings
            // 
            this.ApplyMiscSettings.Location = new System.Drawing.Point(112, 236);
            this.ApplyMiscSettings.Name = "ApplyMiscSettings";
            this.ApplyMiscSettings.Size = new System.Drawing.Size(236, 23);
            this.ApplyMiscSettings.Text = "Apply";
            this.ApplyMiscSettings.UseVisualStyleBackColor = true;
            this.ApplyMiscSettings.Click += new System.EventHandler(this.ApplyMiscSettings_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LoadObj);
            this.groupBox2.Controls.Add(this.MtlFile);
            this.groupBox2.Controls.Add(this.TextureList);
            this.groupBox2.Controls.Add(this.TexturePic);
            this.groupBox2.Controls.Add(this.TextureSizeLabel);
            this.groupBox2.Controls.Add(this.InvalidTexture);
            this.groupBox2.Controls.Add(this.TexturePrevMinMinMin);
            this.groupBox2.Controls.Add(this.TexturePrevMinMin);
            this.groupBox2.Controls.Add(this.TexturePrevMin);
            this.groupBox2.Controls.Add(this.TexturePrevPlus);
            this.groupBox2.Controls.Add(this.TexturePrevPlusPlus);
            this.groupBox2.Controls.Add(this.TexturePrevPlusPlusPlus);
            this.groupBox2.Controls.Add(this.CollisionType);
            this.groupBox2.Controls.Add(this.CParam1);
            this.groupBox2.Controls.Add(this.CParam2);
            this.groupBox2.Controls.Add(this.DebugCollision);
            this.groupBox2.Controls.Add(this.SaveMtl);
            this.groupBox2.Location = new System.Drawing.Point(378, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 275);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Texture collision";
            // 
            // LoadObj
            // 
            this.LoadObj.Location = new System.Drawing.Point(6, 19);
            this.LoadObj.Name = "LoadObj";
            this.LoadObj.Size = new System.Drawing.Size(75, 23);
            this.LoadObj.Text = "Load OBJ";
            this.LoadObj.UseVisualStyleBackColor = true;
            this.LoadObj.Click += new System.EventHandler(this.LoadObj_Click);
            // 
            // MtlFile
            // 
            this.MtlFile.AutoSize = true;
            this.MtlFile.Location = new System.Drawing.Point(87, 24);
            this.MtlFile.Name = "MtlFile";
            this.MtlFile.Size = new System.Drawing.Size(80, 13);
            this.MtlFile.Text = "No material library associated with this .obj file";
            // 
            // TextureList
            // 
            this.TextureList.FormattingEnabled = true;
            this.TextureList.Location = new System.Drawing.Point(6, 48);
            this.TextureList.Name = "TextureList";
            this.TextureList.Size = new System.Drawing.Size(150, 212);
            this.TextureList.SelectedIndexChanged += new System.EventHandler(this.TextureList_SelectedIndexChanged);
            // 
            // TexturePic
            // 
            this.TexturePic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePic.Location = new System.Drawing.Point(162, 48);
            this.TexturePic.Name = "TexturePic";
            this.TexturePic.Size = new System.Drawing.Size(96, 96);
            this.TexturePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePic.TabStop = false;
            // 
            // TextureSizeLabel
            // 
            this.TextureSizeLabel.AutoSize = true;
            this.TextureSizeLabel.Location = new System.Drawing.Point(264, 48);
            this.TextureSizeLabel.Name = "TextureSizeLabel";
            this.TextureSizeLabel.Size = new System.Drawing.Size(80, 13);
            this.TextureSizeLabel.Text = "";
            // 
            // InvalidTexture
            // 
            this.InvalidTexture.AutoSize = true;
            this.InvalidTexture.ForeColor = System.Drawing.Color.Red;
            this.InvalidTexture.Location = new System.Drawing.Point(264, 66);
            this.InvalidTexture.Name = "InvalidTexture";
            this.InvalidTexture.Size = new System.Drawing.Size(80, 13);
            this.InvalidTexture.Text = "Invalid texture size!";
            this.InvalidTexture.Visible = false;
            // 
            // TexturePrevMinMinMin
            // 
            this.TexturePrevMinMinMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevMinMinMin.Location = new System.Drawing.Point(162, 150);
            this.TexturePrevMinMinMin.Name = "TexturePrevMinMinMin";
            this.TexturePrevMinMinMin.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevMinMinMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevMinMinMin.TabStop = false;
            // 
            // TexturePrevMinMin
            // 
            this.TexturePrevMinMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevMinMin.Location = new System.Drawing.Point(198, 150);
            this.TexturePrevMinMin.Name = "TexturePrevMinMin";
            this.TexturePrevMinMin.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevMinMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevMinMin.TabStop = false;
            // 
            // TexturePrevMin
            // 
            this.TexturePrevMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevMin.Location = new System.Drawing.Point(234, 150);
            this.TexturePrevMin.Name = "TexturePrevMin";
            this.TexturePrevMin.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevMin.TabStop = false;
            // 
            // TexturePrevPlus
            // 
            this.TexturePrevPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevPlus.Location = new System.Drawing.Point(270, 150);
            this.TexturePrevPlus.Name = "TexturePrevPlus";
            this.TexturePrevPlus.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevPlus.TabStop = false;
            // 
            // TexturePrevPlusPlus
            // 
            this.TexturePrevPlusPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevPlusPlus.Location = new System.Drawing.Point(306, 150);
            this.TexturePrevPlusPlus.Name = "TexturePrevPlusPlus";
            this.TexturePrevPlusPlus.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevPlusPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevPlusPlus.TabStop = false;
            // 
            // TexturePrevPlusPlusPlus
            // 
            this.TexturePrevPlusPlusPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TexturePrevPlusPlusPlus.Location = new System.Drawing.Point(342, 150);
            this.TexturePrevPlusPlusPlus.Name = "TexturePrevPlusPlusPlus";
            this.TexturePrevPlusPlusPlus.Size = new System.Drawing.Size(32, 32);
            this.TexturePrevPlusPlusPlus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.TexturePrevPlusPlusPlus.TabStop = false;
            // 
            // CollisionType
            // 
            this.CollisionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CollisionType.FormattingEnabled = true;
            this.CollisionType.Items.AddRange(new object[] {
            "Default",
            "Lava",
            "Unused with force",
            "Hangable ceiling",
            "Slow",
            "Death plane",
            "Close camera",
            "Water",
            "Water torrent",
            "Intangible",
            "Very slippery",
            "Slippery",
            "Not slippery",
            "Climbable vines",
            "Music change",
            "Instant warp 1B",
            "Instant warp 1C",
            "Instant warp 1D",
            "Instant warp 1E",
            "Shallow quicksand",
            "Deep quicksand",
            "Instant quicksand",
            "Deep moving quicksand",
            "Shallow moving quicksand",
            "Quicksand",
            "Moving quicksand",
            "Wall",
            "Noisy default",
            "Noisy slippery",
            "Horizontal wind",
            "Instant moving quicksand",
            "Ice",
            "Look-up warp",
            "Hard",
            "Warp",
            "Timer start",
            "Timer end",
            "Hard slippery",
            "Hard very slippery",
            "Hard not slippery",
            "Vertical wind"});
            this.CollisionType.Location = new System.Drawing.Point(162, 190);
            this.CollisionType.Name = "CollisionType";
            this.CollisionType.Size = new System.Drawing.Size(222, 21);
            this.CollisionType.SelectedIndexChanged += new System.EventHandler(this.CollisionType_SelectedIndexChanged);
            // 
            // CParam1
            // 
            this.CParam1.Location = new System.Drawing.Point(162, 217);
            this.CParam1.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.CParam1.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.CParam1.Name = "CParam1";
            this.CParam1.Size = new System.Drawing.Size(60, 20);
            this.CParam1.Enabled = false;
            this.CParam1.ValueChanged += new System.EventHandler(this.CParam1_ValueChanged);
            // 
            // CParam2
            // 
            this.CParam2.Location = new System.Drawing.Point(228, 217);
            this.CParam2.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.CParam2.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.CParam2.Name = "CParam2";
            this.CParam2.Size = new System.Drawing.Size(60, 20);
            this.CParam2.Enabled = false;
            this.CParam2.ValueChanged += new System.EventHandler(this.CParam2_ValueChanged);
            // 
            // DebugCollision
            // 
            this.DebugCollision.AutoSize = true;
            this.DebugCollision.Location = new System.Drawing.Point(294, 220);
            this.DebugCollision.Name = "DebugCollision";
            this.DebugCollision.Size = new System.Drawing.Size(80, 13);
            this.DebugCollision.Text = "";
            this.DebugCollision.Visible = false;
            // 
            // SaveMtl
            // 
            this.SaveMtl.Location = new System.Drawing.Point(162, 243);
            this.SaveMtl.Name = "SaveMtl";
            this.SaveMtl.Size = new System.Drawing.Size(222, 23);
            this.SaveMtl.Text = "Save collision to .mtl";
            this.SaveMtl.UseVisualStyleBackColor = true;
            this.SaveMtl.Click += new System.EventHandler(this.SaveMtl_Click);
            this.SaveMtl.ForeColor = System.Drawing.Color.Gray;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 328);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TextViewer);
            this.Controls.Add(this.HexEditor);
            this.Controls.Add(this.RomFile);
            this.Controls.Add(this.LoadRom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObjImportGUI";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlideTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMinMinMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMinMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlusPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TexturePrevPlusPlusPlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CParam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CParam2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button LoadRom;
        private System.Windows.Forms.Label RomFile;
        private System.Windows.Forms.Button HexEditor;
        private System.Windows.Forms.Button TextViewer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox StarPosition;
        private System.Windows.Forms.ComboBox StarList;
        private System.Windows.Forms.Label labelStar;
        private System.Windows.Forms.NumericUpDown StarX;
        private System.Windows.Forms.NumericUpDown StarY;
        private System.Windows.Forms.NumericUpDown StarZ;
        private System.Windows.Forms.CheckBox SetSlideTime;
        private System.Windows.Forms.NumericUpDown SlideTime;
        private System.Windows.Forms.CheckBox SetTrajectory;
        private System.Windows.Forms.ComboBox TrajectoryList;
        private System.Windows.Forms.Button BrowseTrajectory;
        private System.Windows.Forms.Label TrajectoryFile;
        private System.Windows.Forms.CheckBox SetItemBox;
        private System.Windows.Forms.Button BrowseBox;
        private System.Windows.Forms.Label BoxFile;
        private System.Windows.Forms.CheckBox openppf;
        private System.Windows.Forms.TextBox textppfpath;
        private System.Windows.Forms.Button BrowsePpf;
        private System.Windows.Forms.Button ApplyMiscSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button LoadObj;
        private System.Windows.Forms.Label MtlFile;
        private System.Windows.Forms.ListBox TextureList;
        private System.Windows.Forms.PictureBox TexturePic;
        private System.Windows.Forms.Label TextureSizeLabel;
        private System.Windows.Forms.Label InvalidTexture;
        private System.Windows.Forms.PictureBox TexturePrevMinMinMin;
        private System.Windows.Forms.PictureBox TexturePrevMinMin;
        private System.Windows.Forms.PictureBox TexturePrevMin;
        private System.Windows.Forms.PictureBox TexturePrevPlus;
        private System.Windows.Forms.PictureBox TexturePrevPlusPlus;
        private System.Windows.Forms.PictureBox TexturePrevPlusPlusPlus;
        private System.Windows.Forms.ComboBox CollisionType;
        private System.Windows.Forms.NumericUpDown CParam1;
        private System.Windows.Forms.NumericUpDown CParam2;
        private System.Windows.Forms.Label DebugCollision;
        private System.Windows.Forms.Button SaveMtl;
    }
}
