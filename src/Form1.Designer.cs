using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (Form1));
            panelElevMap = new Panel();
            groupBoxElevNoiseField = new GroupBox();
            picBoxElevNoise = new PictureBox();
            groupBoxFinalElev = new GroupBox();
            picBoxFinalElev = new PictureBox();
            groupBoxElevTurbField = new GroupBox();
            picBoxElevTurb = new PictureBox();
            tabControl1 = new TabControl();
            tabParams = new TabPage();
            richTextBox1 = new RichTextBox();
            buttonTestMaps = new Button();
            tabControl2 = new TabControl();
            tabParamsGeneral = new TabPage();
            tabParamsMapGen = new TabPage();
            tabParamsReject = new TabPage();
            tableLayoutPanel5 = new TableLayoutPanel();
            label111 = new Label();
            label112 = new Label();
            label113 = new Label();
            label114 = new Label();
            label115 = new Label();
            label116 = new Label();
            label117 = new Label();
            labelPreSetElev = new Label();
            labelPreSetRain = new Label();
            labelPreSetDrain = new Label();
            labelPreSetVolc = new Label();
            labelPreSetSav = new Label();
            labelPreSetTemp = new Label();
            groupBox7 = new GroupBox();
            label128 = new Label();
            comboBoxMapSizeY = new ComboBox();
            buttonDeleteParamSet = new Button();
            comboBoxParamSetName = new ComboBox();
            comboBoxMapSizeX = new ComboBox();
            label1 = new Label();
            label13 = new Label();
            groupBox8 = new GroupBox();
            checkBoxPWSavMap = new CheckBox();
            checkBoxPWVolcMap = new CheckBox();
            checkBoxPWDrainMap = new CheckBox();
            checkBoxPWRainfallMap = new CheckBox();
            checkBoxPWElevMap = new CheckBox();
            tabBiome = new TabPage();
            tableLayoutPanel4 = new TableLayoutPanel();
            labelBiomePWDrain = new Label();
            labelBiomePWRain = new Label();
            labelBiomePWElev = new Label();
            labelBiomeDFDrain = new Label();
            labelBiomeDFRain = new Label();
            labelBiomeDFElev = new Label();
            label109 = new Label();
            label108 = new Label();
            label107 = new Label();
            label106 = new Label();
            label100 = new Label();
            label110 = new Label();
            label123 = new Label();
            labelBiomeDFSav = new Label();
            labelBiomePWSav = new Label();
            richTextBox3 = new RichTextBox();
            label14 = new Label();
            comboBoxBiomeZoom = new ComboBox();
            panelBiomeTab = new Panel();
            picBoxBiomeMap = new PictureBox();
            tabElev = new TabPage();
            panelElevControl = new Panel();
            buttonApplyGreyscaleFilter = new Button();
            labelGreyscaleFilterSize = new Label();
            upDownGreyscaleFilterSize = new NumericUpDown();
            panelGreyscaleFilterSize = new Panel();
            buttonImportGreyscale = new Button();
            checkBoxFillLakesOnPreview = new CheckBox();
            groupBox10 = new GroupBox();
            miniTrackbarElevNoiseSmoothness = new MiniTrackbar();
            labelElevNoiseSmoothness = new Label();
            miniTrackbarElevNoiseWeight = new MiniTrackbar();
            labelElevNoiseWeight = new Label();
            checkBoxUseTurbForNoise = new CheckBox();
            miniTrackbarElevNoiseSize = new MiniTrackbar();
            labelElevNoiseFeatureSize = new Label();
            buttonGenElevNoise = new Button();
            label8 = new Label();
            upDownLakeSize = new NumericUpDown();
            comboBoxElevZoom = new ComboBox();
            groupBoxTurbControl = new GroupBox();
            miniTrackbarElevTurbSmoothness = new MiniTrackbar();
            labelElevTurbSmoothness = new Label();
            miniTrackbarElevTurbWeight = new MiniTrackbar();
            labelElevTurbWeight = new Label();
            miniTrackbarElevTurbSize = new MiniTrackbar();
            labelElevTurbFeatureSize = new Label();
            buttonGenElevTurb = new Button();
            groupBoxCoastButtons = new GroupBox();
            buttonCenterCoast = new Button();
            buttonNECorner = new Button();
            buttonWCoast = new Button();
            buttonNWCorner = new Button();
            buttonECoast = new Button();
            buttonSECorner = new Button();
            buttonNCoast = new Button();
            buttonSWCorner = new Button();
            buttonSCoast = new Button();
            groupBoxSeaLevel = new GroupBox();
            miniTrackbarSeaLevel = new MiniTrackbar();
            labelSeaLevel = new Label();
            groupBoxTreeLine = new GroupBox();
            miniTrackbarTreeLine = new MiniTrackbar();
            labelTreeLine = new Label();
            label2 = new Label();
            tabRain = new TabPage();
            panel5 = new Panel();
            groupBox17 = new GroupBox();
            groupBox9 = new GroupBox();
            label118 = new Label();
            upDownWindAngle = new NumericUpDown();
            angleBox1 = new AngleBox();
            groupBox13 = new GroupBox();
            miniTrackbarShadowWeight = new MiniTrackbar();
            labelShadowWeight = new Label();
            buttonGenerateRain = new Button();
            groupBox16 = new GroupBox();
            miniTrackbarForest = new MiniTrackbar();
            labelForest = new Label();
            groupBox15 = new GroupBox();
            miniTrackbarGrass = new MiniTrackbar();
            labelGrass = new Label();
            groupBox14 = new GroupBox();
            miniTrackbarDesert = new MiniTrackbar();
            labelDesert = new Label();
            comboBoxRainZoom = new ComboBox();
            label7 = new Label();
            groupBox11 = new GroupBox();
            miniTrackbarRainNoiseSmoothness = new MiniTrackbar();
            labelRainNoiseSmoothness = new Label();
            miniTrackbarRainNoiseWeight = new MiniTrackbar();
            labelRainNoiseWeight = new Label();
            miniTrackbarRainNoiseSize = new MiniTrackbar();
            labelRainNoiseSize = new Label();
            buttonGenerateRainNoise = new Button();
            panelRainMap = new Panel();
            groupBoxRainShadow = new GroupBox();
            picBoxRainShadow = new PictureBox();
            groupBoxRainMap = new GroupBox();
            picBoxRainMap = new PictureBox();
            groupBoxRainNoise = new GroupBox();
            picBoxRainNoise = new PictureBox();
            tabDrain = new TabPage();
            panel7 = new Panel();
            groupBox20 = new GroupBox();
            miniTrackbarHills = new MiniTrackbar();
            labelHills = new Label();
            groupBox21 = new GroupBox();
            miniTrackbarRocky = new MiniTrackbar();
            labelRocky = new Label();
            groupBox22 = new GroupBox();
            miniTrackbarDune = new MiniTrackbar();
            labelDune = new Label();
            groupBox18 = new GroupBox();
            label121 = new Label();
            upDownDrainFilterSize = new NumericUpDown();
            panelDrainFilterSize = new Panel();
            groupBox19 = new GroupBox();
            miniTrackbarStdDevWeight = new MiniTrackbar();
            labelStdDevWeight = new Label();
            buttonGenerateDrain = new Button();
            groupBox12 = new GroupBox();
            miniTrackbarDrainNoiseSmoothness = new MiniTrackbar();
            labelDrainNoiseSmoothness = new Label();
            miniTrackbarDrainNoiseWeight = new MiniTrackbar();
            labelDrainNoiseWeight = new Label();
            miniTrackbarDrainNoiseSize = new MiniTrackbar();
            labelDrainNoiseSize = new Label();
            buttonGenerateDrainNoise = new Button();
            comboBoxDrainZoom = new ComboBox();
            label9 = new Label();
            panel6 = new Panel();
            groupBoxDrainNoise = new GroupBox();
            picBoxDrainNoise = new PictureBox();
            groupBoxStdDev = new GroupBox();
            picBoxStdDev = new PictureBox();
            groupBoxDrainMap = new GroupBox();
            picBoxDrainMap = new PictureBox();
            tabVolcanism = new TabPage();
            panel8 = new Panel();
            groupBox26 = new GroupBox();
            miniTrackbarVolcZero = new MiniTrackbar();
            labelVolcZero = new Label();
            groupBox27 = new GroupBox();
            miniTrackbarVolcanoThresh = new MiniTrackbar();
            labelVolcanoThresh = new Label();
            groupBox28 = new GroupBox();
            miniTrackbarVolcIg = new MiniTrackbar();
            labelVolcIg = new Label();
            groupBox29 = new GroupBox();
            groupBox24 = new GroupBox();
            miniTrackbarVolcLowCusp = new MiniTrackbar();
            labelVolcLowCusp = new Label();
            groupBox23 = new GroupBox();
            miniTrackbarVolcHighCusp = new MiniTrackbar();
            labelVolcHighCusp = new Label();
            groupBox30 = new GroupBox();
            miniTrackbarVolcCuspWeight = new MiniTrackbar();
            labelVolcCuspWeight = new Label();
            buttonGenVolcCuspMap = new Button();
            groupBox31 = new GroupBox();
            miniTrackbarVolcNoiseSmoothness = new MiniTrackbar();
            labelVolcNoiseSmoothness = new Label();
            miniTrackbarVolcNoiseWeight = new MiniTrackbar();
            labelVolcNoiseWeight = new Label();
            miniTrackbarVolcNoiseSize = new MiniTrackbar();
            labelVolcNoiseSize = new Label();
            buttonGenVolcNoise = new Button();
            comboBoxVolcZoom = new ComboBox();
            label126 = new Label();
            panel2 = new Panel();
            groupBoxVolcNoise = new GroupBox();
            picBoxVolcNoise = new PictureBox();
            groupBoxVolcCusp = new GroupBox();
            picBoxVolcCusp = new PictureBox();
            groupBoxVolcMap = new GroupBox();
            picBoxVolcMap = new PictureBox();
            tabSavage = new TabPage();
            panel10 = new Panel();
            groupBox33 = new GroupBox();
            miniTrackbarSavNeutral = new MiniTrackbar();
            labelSavNeutral = new Label();
            groupBox34 = new GroupBox();
            miniTrackbarSavBenign = new MiniTrackbar();
            labelSavBenign = new Label();
            groupBox35 = new GroupBox();
            groupBox25 = new GroupBox();
            buttonSetGradientCenter = new Button();
            label119 = new Label();
            label11 = new Label();
            upDownSavHeartY = new NumericUpDown();
            upDownSavHeartX = new NumericUpDown();
            label10 = new Label();
            comboBoxSavGradType = new ComboBox();
            groupBox38 = new GroupBox();
            miniTrackbarSavGradWeight = new MiniTrackbar();
            labelSavGradWeight = new Label();
            buttonGenSavGradMap = new Button();
            groupBox39 = new GroupBox();
            miniTrackbarSavNoiseSmoothness = new MiniTrackbar();
            labelSavNoiseSmoothness = new Label();
            miniTrackbarSavNoiseWeight = new MiniTrackbar();
            labelSavNoiseWeight = new Label();
            miniTrackbarSavNoiseSize = new MiniTrackbar();
            labelSavNoiseSize = new Label();
            buttonGenSavNoiseMap = new Button();
            comboBoxSavZoom = new ComboBox();
            label127 = new Label();
            panel9 = new Panel();
            groupBoxSavNoise = new GroupBox();
            picBoxSavNoise = new PictureBox();
            groupBoxSavGradMap = new GroupBox();
            picBoxSavGradMap = new PictureBox();
            groupBoxSavMap = new GroupBox();
            picBoxSavMap = new PictureBox();
            tabOptions = new TabPage();
            label125 = new Label();
            label124 = new Label();
            upDownAutoSaveMinutes = new NumericUpDown();
            textBoxCharSetName = new TextBox();
            buttonOpenCharSet = new Button();
            label12 = new Label();
            tabPage5 = new TabPage();
            panel1 = new Panel();
            pictureBox2 = new PictureBox();
            tabPage6 = new TabPage();
            tabPage7 = new TabPage();
            tabPage8 = new TabPage();
            groupBox1 = new GroupBox();
            label3 = new Label();
            trackBar1 = new TrackBar();
            button1 = new Button();
            groupBox2 = new GroupBox();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button5 = new Button();
            button6 = new Button();
            button7 = new Button();
            button8 = new Button();
            button9 = new Button();
            button10 = new Button();
            groupBox3 = new GroupBox();
            trackBar2 = new TrackBar();
            label4 = new Label();
            groupBox4 = new GroupBox();
            trackBar3 = new TrackBar();
            label5 = new Label();
            label6 = new Label();
            button11 = new Button();
            groupBox5 = new GroupBox();
            pictureBox1 = new PictureBox();
            groupBox6 = new GroupBox();
            pictureBox3 = new PictureBox();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            openMapSetToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            saveMapSetToolStripMenuItem = new ToolStripMenuItem();
            saveMapSetAsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            openToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            saveToolStripMenuItem = new ToolStripMenuItem();
            saveAsToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            undoToolStripMenuItem = new ToolStripMenuItem();
            redoToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            setMapAspectRatioToolStripMenuItem = new ToolStripMenuItem();
            matchParamSetToolStripMenuItem = new ToolStripMenuItem();
            x1ToolStripMenuItem = new ToolStripMenuItem();
            x1ToolStripMenuItem1 = new ToolStripMenuItem();
            x1ToolStripMenuItem2 = new ToolStripMenuItem();
            x1ToolStripMenuItem3 = new ToolStripMenuItem();
            x1ToolStripMenuItem4 = new ToolStripMenuItem();
            x2ToolStripMenuItem = new ToolStripMenuItem();
            x4ToolStripMenuItem = new ToolStripMenuItem();
            x8ToolStripMenuItem = new ToolStripMenuItem();
            x16ToolStripMenuItem = new ToolStripMenuItem();
            upDownBrushEffect = new NumericUpDown();
            label120 = new Label();
            label122 = new Label();
            comboBoxBrushWidth = new ComboBox();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            checkBoxSmoothBrush = new CheckBox();
            panelElevMap.SuspendLayout();
            groupBoxElevNoiseField.SuspendLayout();
            ((ISupportInitialize)(picBoxElevNoise)).BeginInit();
            groupBoxFinalElev.SuspendLayout();
            ((ISupportInitialize)(picBoxFinalElev)).BeginInit();
            groupBoxElevTurbField.SuspendLayout();
            ((ISupportInitialize)(picBoxElevTurb)).BeginInit();
            tabControl1.SuspendLayout();
            tabParams.SuspendLayout();
            tabControl2.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox8.SuspendLayout();
            tabBiome.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panelBiomeTab.SuspendLayout();
            ((ISupportInitialize)(picBoxBiomeMap)).BeginInit();
            tabElev.SuspendLayout();
            panelElevControl.SuspendLayout();
            ((ISupportInitialize)(upDownGreyscaleFilterSize)).BeginInit();
            groupBox10.SuspendLayout();
            ((ISupportInitialize)(upDownLakeSize)).BeginInit();
            groupBoxTurbControl.SuspendLayout();
            groupBoxCoastButtons.SuspendLayout();
            groupBoxSeaLevel.SuspendLayout();
            groupBoxTreeLine.SuspendLayout();
            tabRain.SuspendLayout();
            panel5.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox9.SuspendLayout();
            ((ISupportInitialize)(upDownWindAngle)).BeginInit();
            groupBox13.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox11.SuspendLayout();
            panelRainMap.SuspendLayout();
            groupBoxRainShadow.SuspendLayout();
            ((ISupportInitialize)(picBoxRainShadow)).BeginInit();
            groupBoxRainMap.SuspendLayout();
            ((ISupportInitialize)(picBoxRainMap)).BeginInit();
            groupBoxRainNoise.SuspendLayout();
            ((ISupportInitialize)(picBoxRainNoise)).BeginInit();
            tabDrain.SuspendLayout();
            panel7.SuspendLayout();
            groupBox20.SuspendLayout();
            groupBox21.SuspendLayout();
            groupBox22.SuspendLayout();
            groupBox18.SuspendLayout();
            ((ISupportInitialize)(upDownDrainFilterSize)).BeginInit();
            groupBox19.SuspendLayout();
            groupBox12.SuspendLayout();
            panel6.SuspendLayout();
            groupBoxDrainNoise.SuspendLayout();
            ((ISupportInitialize)(picBoxDrainNoise)).BeginInit();
            groupBoxStdDev.SuspendLayout();
            ((ISupportInitialize)(picBoxStdDev)).BeginInit();
            groupBoxDrainMap.SuspendLayout();
            ((ISupportInitialize)(picBoxDrainMap)).BeginInit();
            tabVolcanism.SuspendLayout();
            panel8.SuspendLayout();
            groupBox26.SuspendLayout();
            groupBox27.SuspendLayout();
            groupBox28.SuspendLayout();
            groupBox29.SuspendLayout();
            groupBox24.SuspendLayout();
            groupBox23.SuspendLayout();
            groupBox30.SuspendLayout();
            groupBox31.SuspendLayout();
            panel2.SuspendLayout();
            groupBoxVolcNoise.SuspendLayout();
            ((ISupportInitialize)(picBoxVolcNoise)).BeginInit();
            groupBoxVolcCusp.SuspendLayout();
            ((ISupportInitialize)(picBoxVolcCusp)).BeginInit();
            groupBoxVolcMap.SuspendLayout();
            ((ISupportInitialize)(picBoxVolcMap)).BeginInit();
            tabSavage.SuspendLayout();
            panel10.SuspendLayout();
            groupBox33.SuspendLayout();
            groupBox34.SuspendLayout();
            groupBox35.SuspendLayout();
            groupBox25.SuspendLayout();
            ((ISupportInitialize)(upDownSavHeartY)).BeginInit();
            ((ISupportInitialize)(upDownSavHeartX)).BeginInit();
            groupBox38.SuspendLayout();
            groupBox39.SuspendLayout();
            panel9.SuspendLayout();
            groupBoxSavNoise.SuspendLayout();
            ((ISupportInitialize)(picBoxSavNoise)).BeginInit();
            groupBoxSavGradMap.SuspendLayout();
            ((ISupportInitialize)(picBoxSavGradMap)).BeginInit();
            groupBoxSavMap.SuspendLayout();
            ((ISupportInitialize)(picBoxSavMap)).BeginInit();
            tabOptions.SuspendLayout();
            ((ISupportInitialize)(upDownAutoSaveMinutes)).BeginInit();
            tabPage5.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(trackBar1)).BeginInit();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)(trackBar2)).BeginInit();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)(trackBar3)).BeginInit();
            groupBox5.SuspendLayout();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            groupBox6.SuspendLayout();
            ((ISupportInitialize)(pictureBox3)).BeginInit();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)(upDownBrushEffect)).BeginInit();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panelElevMap
            // 
            panelElevMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelElevMap.AutoScroll = true;
            panelElevMap.BorderStyle = BorderStyle.Fixed3D;
            panelElevMap.Controls.Add(groupBoxElevNoiseField);
            panelElevMap.Controls.Add(groupBoxFinalElev);
            panelElevMap.Controls.Add(groupBoxElevTurbField);
            panelElevMap.Location = new Point(0, 0);
            panelElevMap.Name = "panelElevMap";
            panelElevMap.Size = new Size(572, 595);
            panelElevMap.TabIndex = 2;
            // 
            // groupBoxElevNoiseField
            // 
            groupBoxElevNoiseField.AutoSize = true;
            groupBoxElevNoiseField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxElevNoiseField.Controls.Add(picBoxElevNoise);
            groupBoxElevNoiseField.Location = new Point(4, 188);
            groupBoxElevNoiseField.Name = "groupBoxElevNoiseField";
            groupBoxElevNoiseField.Size = new Size(112, 88);
            groupBoxElevNoiseField.TabIndex = 2;
            groupBoxElevNoiseField.TabStop = false;
            groupBoxElevNoiseField.Text = "Noise Field";
            // 
            // picBoxElevNoise
            // 
            picBoxElevNoise.Location = new Point(6, 19);
            picBoxElevNoise.Name = "picBoxElevNoise";
            picBoxElevNoise.Size = new Size(100, 50);
            picBoxElevNoise.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxElevNoise.TabIndex = 0;
            picBoxElevNoise.TabStop = false;
            picBoxElevNoise.MouseDown += picBoxElevNoise_MouseDown;
            picBoxElevNoise.MouseMove += picBoxElevNoise_MouseMove;
            // 
            // groupBoxFinalElev
            // 
            groupBoxFinalElev.AutoSize = true;
            groupBoxFinalElev.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxFinalElev.Controls.Add(picBoxFinalElev);
            groupBoxFinalElev.Location = new Point(3, 3);
            groupBoxFinalElev.Name = "groupBoxFinalElev";
            groupBoxFinalElev.Size = new Size(112, 88);
            groupBoxFinalElev.TabIndex = 2;
            groupBoxFinalElev.TabStop = false;
            groupBoxFinalElev.Text = "Final Elevation Map";
            groupBoxFinalElev.SizeChanged += groupBoxFinalElev_SizeChanged;
            // 
            // picBoxFinalElev
            // 
            picBoxFinalElev.Location = new Point(6, 19);
            picBoxFinalElev.Name = "picBoxFinalElev";
            picBoxFinalElev.Size = new Size(100, 50);
            picBoxFinalElev.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxFinalElev.TabIndex = 0;
            picBoxFinalElev.TabStop = false;
            picBoxFinalElev.MouseDown += picBoxFinalElev_MouseDown;
            picBoxFinalElev.MouseMove += picBoxFinalElev_MouseMove;
            picBoxFinalElev.MouseUp += picBoxFinalElev_MouseUp;
            // 
            // groupBoxElevTurbField
            // 
            groupBoxElevTurbField.AutoSize = true;
            groupBoxElevTurbField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxElevTurbField.Controls.Add(picBoxElevTurb);
            groupBoxElevTurbField.Location = new Point(3, 94);
            groupBoxElevTurbField.Name = "groupBoxElevTurbField";
            groupBoxElevTurbField.Size = new Size(112, 88);
            groupBoxElevTurbField.TabIndex = 1;
            groupBoxElevTurbField.TabStop = false;
            groupBoxElevTurbField.Text = "Turbulence Field";
            groupBoxElevTurbField.SizeChanged += groupBoxElevTurbField_SizeChanged;
            // 
            // picBoxElevTurb
            // 
            picBoxElevTurb.Location = new Point(6, 19);
            picBoxElevTurb.Name = "picBoxElevTurb";
            picBoxElevTurb.Size = new Size(100, 50);
            picBoxElevTurb.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxElevTurb.TabIndex = 0;
            picBoxElevTurb.TabStop = false;
            picBoxElevTurb.MouseDown += picBoxElevTurb_MouseDown;
            picBoxElevTurb.MouseMove += picBoxElevTurb_MouseMove;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabParams);
            tabControl1.Controls.Add(tabBiome);
            tabControl1.Controls.Add(tabElev);
            tabControl1.Controls.Add(tabRain);
            tabControl1.Controls.Add(tabDrain);
            tabControl1.Controls.Add(tabVolcanism);
            tabControl1.Controls.Add(tabSavage);
            tabControl1.Controls.Add(tabOptions);
            tabControl1.Location = new Point(0, 28);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(854, 627);
            tabControl1.TabIndex = 6;
            // 
            // tabParams
            // 
            tabParams.AutoScroll = true;
            tabParams.Controls.Add(richTextBox1);
            tabParams.Controls.Add(buttonTestMaps);
            tabParams.Controls.Add(tabControl2);
            tabParams.Controls.Add(tableLayoutPanel5);
            tabParams.Controls.Add(groupBox7);
            tabParams.Controls.Add(groupBox8);
            tabParams.Location = new Point(4, 22);
            tabParams.Name = "tabParams";
            tabParams.Padding = new Padding(3);
            tabParams.Size = new Size(846, 601);
            tabParams.TabIndex = 8;
            tabParams.Text = "Map Parameters";
            tabParams.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            richTextBox1.BackColor = Color.OrangeRed;
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Cursor = Cursors.Arrow;
            richTextBox1.Location = new Point(6, 371);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new Size(219, 78);
            richTextBox1.TabIndex = 4;
            richTextBox1.TabStop = false;
            richTextBox1.Text = "Param fields marked in red either do not apply to the pre-set maps selected or are set automatically to avoid rejections that have no remedy. You may alter these fields, but do so with care.";
            // 
            // buttonTestMaps
            // 
            buttonTestMaps.Location = new Point(164, 137);
            buttonTestMaps.Name = "buttonTestMaps";
            buttonTestMaps.Size = new Size(55, 47);
            buttonTestMaps.TabIndex = 2;
            buttonTestMaps.Text = "Test";
            buttonTestMaps.UseVisualStyleBackColor = true;
            buttonTestMaps.Visible = false;
            buttonTestMaps.Click += buttonTestMaps_Click;
            // 
            // tabControl2
            // 
            tabControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl2.Controls.Add(tabParamsGeneral);
            tabControl2.Controls.Add(tabParamsMapGen);
            tabControl2.Controls.Add(tabParamsReject);
            tabControl2.Enabled = false;
            tabControl2.Location = new Point(235, 6);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new Size(605, 588);
            tabControl2.TabIndex = 6;
            // 
            // tabParamsGeneral
            // 
            tabParamsGeneral.Location = new Point(4, 22);
            tabParamsGeneral.Name = "tabParamsGeneral";
            tabParamsGeneral.Padding = new Padding(3);
            tabParamsGeneral.Size = new Size(597, 562);
            tabParamsGeneral.TabIndex = 0;
            tabParamsGeneral.Text = "General Parameters";
            tabParamsGeneral.UseVisualStyleBackColor = true;
            // 
            // tabParamsMapGen
            // 
            tabParamsMapGen.Location = new Point(4, 22);
            tabParamsMapGen.Name = "tabParamsMapGen";
            tabParamsMapGen.Padding = new Padding(3);
            tabParamsMapGen.Size = new Size(597, 562);
            tabParamsMapGen.TabIndex = 1;
            tabParamsMapGen.Text = "Map Generation Parameters";
            tabParamsMapGen.UseVisualStyleBackColor = true;
            // 
            // tabParamsReject
            // 
            tabParamsReject.Location = new Point(4, 22);
            tabParamsReject.Name = "tabParamsReject";
            tabParamsReject.Size = new Size(597, 562);
            tabParamsReject.TabIndex = 2;
            tabParamsReject.Text = "Map Rejection Parameters";
            tabParamsReject.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Controls.Add(label111, 1, 0);
            tableLayoutPanel5.Controls.Add(label112, 0, 1);
            tableLayoutPanel5.Controls.Add(label113, 0, 2);
            tableLayoutPanel5.Controls.Add(label114, 0, 3);
            tableLayoutPanel5.Controls.Add(label115, 0, 4);
            tableLayoutPanel5.Controls.Add(label116, 0, 5);
            tableLayoutPanel5.Controls.Add(label117, 0, 6);
            tableLayoutPanel5.Controls.Add(labelPreSetElev, 1, 1);
            tableLayoutPanel5.Controls.Add(labelPreSetRain, 1, 2);
            tableLayoutPanel5.Controls.Add(labelPreSetDrain, 1, 3);
            tableLayoutPanel5.Controls.Add(labelPreSetVolc, 1, 4);
            tableLayoutPanel5.Controls.Add(labelPreSetSav, 1, 5);
            tableLayoutPanel5.Controls.Add(labelPreSetTemp, 1, 6);
            tableLayoutPanel5.Location = new Point(6, 116);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 7;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28572F));
            tableLayoutPanel5.Size = new Size(152, 161);
            tableLayoutPanel5.TabIndex = 1;
            // 
            // label111
            // 
            label111.Anchor = AnchorStyles.Bottom;
            label111.AutoSize = true;
            label111.Location = new Point(81, 9);
            label111.Name = "label111";
            label111.Size = new Size(64, 13);
            label111.TabIndex = 0;
            label111.Text = "Has Pre-Set";
            // 
            // label112
            // 
            label112.Anchor = AnchorStyles.Right;
            label112.AutoSize = true;
            label112.Location = new Point(21, 27);
            label112.Name = "label112";
            label112.Size = new Size(51, 13);
            label112.TabIndex = 1;
            label112.Text = "Elevation";
            // 
            // label113
            // 
            label113.Anchor = AnchorStyles.Right;
            label113.AutoSize = true;
            label113.Location = new Point(30, 49);
            label113.Name = "label113";
            label113.Size = new Size(42, 13);
            label113.TabIndex = 3;
            label113.Text = "Rainfall";
            // 
            // label114
            // 
            label114.Anchor = AnchorStyles.Right;
            label114.AutoSize = true;
            label114.Location = new Point(22, 71);
            label114.Name = "label114";
            label114.Size = new Size(50, 13);
            label114.TabIndex = 5;
            label114.Text = "Drainage";
            // 
            // label115
            // 
            label115.Anchor = AnchorStyles.Right;
            label115.AutoSize = true;
            label115.Location = new Point(17, 93);
            label115.Name = "label115";
            label115.Size = new Size(55, 13);
            label115.TabIndex = 7;
            label115.Text = "Volcanism";
            // 
            // label116
            // 
            label116.Anchor = AnchorStyles.Right;
            label116.AutoSize = true;
            label116.Location = new Point(20, 115);
            label116.Name = "label116";
            label116.Size = new Size(52, 13);
            label116.TabIndex = 9;
            label116.Text = "Savagery";
            // 
            // label117
            // 
            label117.Anchor = AnchorStyles.Right;
            label117.AutoSize = true;
            label117.Location = new Point(5, 140);
            label117.Name = "label117";
            label117.Size = new Size(67, 13);
            label117.TabIndex = 11;
            label117.Text = "Temperature";
            // 
            // labelPreSetElev
            // 
            labelPreSetElev.Anchor = AnchorStyles.None;
            labelPreSetElev.AutoSize = true;
            labelPreSetElev.BackColor = Color.OrangeRed;
            labelPreSetElev.Location = new Point(102, 27);
            labelPreSetElev.Name = "labelPreSetElev";
            labelPreSetElev.Size = new Size(23, 13);
            labelPreSetElev.TabIndex = 2;
            labelPreSetElev.Text = "NO";
            // 
            // labelPreSetRain
            // 
            labelPreSetRain.Anchor = AnchorStyles.None;
            labelPreSetRain.AutoSize = true;
            labelPreSetRain.BackColor = Color.OrangeRed;
            labelPreSetRain.Location = new Point(102, 49);
            labelPreSetRain.Name = "labelPreSetRain";
            labelPreSetRain.Size = new Size(23, 13);
            labelPreSetRain.TabIndex = 4;
            labelPreSetRain.Text = "NO";
            // 
            // labelPreSetDrain
            // 
            labelPreSetDrain.Anchor = AnchorStyles.None;
            labelPreSetDrain.AutoSize = true;
            labelPreSetDrain.BackColor = Color.OrangeRed;
            labelPreSetDrain.Location = new Point(102, 71);
            labelPreSetDrain.Name = "labelPreSetDrain";
            labelPreSetDrain.Size = new Size(23, 13);
            labelPreSetDrain.TabIndex = 6;
            labelPreSetDrain.Text = "NO";
            // 
            // labelPreSetVolc
            // 
            labelPreSetVolc.Anchor = AnchorStyles.None;
            labelPreSetVolc.AutoSize = true;
            labelPreSetVolc.BackColor = Color.OrangeRed;
            labelPreSetVolc.Location = new Point(102, 93);
            labelPreSetVolc.Name = "labelPreSetVolc";
            labelPreSetVolc.Size = new Size(23, 13);
            labelPreSetVolc.TabIndex = 8;
            labelPreSetVolc.Text = "NO";
            // 
            // labelPreSetSav
            // 
            labelPreSetSav.Anchor = AnchorStyles.None;
            labelPreSetSav.AutoSize = true;
            labelPreSetSav.BackColor = Color.OrangeRed;
            labelPreSetSav.Location = new Point(102, 115);
            labelPreSetSav.Name = "labelPreSetSav";
            labelPreSetSav.Size = new Size(23, 13);
            labelPreSetSav.TabIndex = 10;
            labelPreSetSav.Text = "NO";
            // 
            // labelPreSetTemp
            // 
            labelPreSetTemp.Anchor = AnchorStyles.None;
            labelPreSetTemp.AutoSize = true;
            labelPreSetTemp.BackColor = Color.OrangeRed;
            labelPreSetTemp.Location = new Point(102, 140);
            labelPreSetTemp.Name = "labelPreSetTemp";
            labelPreSetTemp.Size = new Size(23, 13);
            labelPreSetTemp.TabIndex = 12;
            labelPreSetTemp.Text = "NO";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label128);
            groupBox7.Controls.Add(comboBoxMapSizeY);
            groupBox7.Controls.Add(buttonDeleteParamSet);
            groupBox7.Controls.Add(comboBoxParamSetName);
            groupBox7.Controls.Add(comboBoxMapSizeX);
            groupBox7.Controls.Add(label1);
            groupBox7.Controls.Add(label13);
            groupBox7.Location = new Point(6, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(219, 104);
            groupBox7.TabIndex = 0;
            groupBox7.TabStop = false;
            groupBox7.Text = "Parameter Set";
            // 
            // label128
            // 
            label128.AutoSize = true;
            label128.Location = new Point(135, 82);
            label128.Name = "label128";
            label128.Size = new Size(17, 13);
            label128.TabIndex = 6;
            label128.Text = "Y:";
            // 
            // comboBoxMapSizeY
            // 
            comboBoxMapSizeY.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMapSizeY.FormattingEnabled = true;
            comboBoxMapSizeY.Items.AddRange(new object[] { "17", "33", "65", "129", "257" });
            comboBoxMapSizeY.Location = new Point(158, 77);
            comboBoxMapSizeY.Name = "comboBoxMapSizeY";
            comboBoxMapSizeY.Size = new Size(47, 21);
            comboBoxMapSizeY.TabIndex = 5;
            comboBoxMapSizeY.SelectedIndexChanged += comboBoxMapSizeY_SelectedIndexChanged;
            // 
            // buttonDeleteParamSet
            // 
            buttonDeleteParamSet.Enabled = false;
            buttonDeleteParamSet.Location = new Point(9, 19);
            buttonDeleteParamSet.Name = "buttonDeleteParamSet";
            buttonDeleteParamSet.Size = new Size(116, 23);
            buttonDeleteParamSet.TabIndex = 0;
            buttonDeleteParamSet.Text = "Delete Param Set";
            buttonDeleteParamSet.UseVisualStyleBackColor = true;
            buttonDeleteParamSet.Click += buttonDeleteParamSet_Click;
            // 
            // comboBoxParamSetName
            // 
            comboBoxParamSetName.Enabled = false;
            comboBoxParamSetName.FormattingEnabled = true;
            comboBoxParamSetName.Location = new Point(49, 52);
            comboBoxParamSetName.Name = "comboBoxParamSetName";
            comboBoxParamSetName.Size = new Size(164, 21);
            comboBoxParamSetName.TabIndex = 2;
            comboBoxParamSetName.SelectedIndexChanged += comboBoxParamSetName_SelectedIndexChanged;
            comboBoxParamSetName.KeyDown += comboBoxParamSetName_KeyDown;
            comboBoxParamSetName.KeyUp += comboBoxParamSetName_KeyUp;
            comboBoxParamSetName.Leave += comboBoxParamSetName_Leave;
            // 
            // comboBoxMapSizeX
            // 
            comboBoxMapSizeX.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMapSizeX.FormattingEnabled = true;
            comboBoxMapSizeX.Items.AddRange(new object[] { "17", "33", "65", "129", "257" });
            comboBoxMapSizeX.Location = new Point(76, 77);
            comboBoxMapSizeX.Name = "comboBoxMapSizeX";
            comboBoxMapSizeX.Size = new Size(47, 21);
            comboBoxMapSizeX.TabIndex = 4;
            comboBoxMapSizeX.SelectedIndexChanged += comboBoxMapSizeX_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 82);
            label1.Name = "label1";
            label1.Size = new Size(64, 13);
            label1.TabIndex = 3;
            label1.Text = "Map Size X:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(6, 55);
            label13.Name = "label13";
            label13.Size = new Size(38, 13);
            label13.TabIndex = 1;
            label13.Text = "Name:";
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(checkBoxPWSavMap);
            groupBox8.Controls.Add(checkBoxPWVolcMap);
            groupBox8.Controls.Add(checkBoxPWDrainMap);
            groupBox8.Controls.Add(checkBoxPWRainfallMap);
            groupBox8.Controls.Add(checkBoxPWElevMap);
            groupBox8.Location = new Point(6, 283);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(219, 86);
            groupBox8.TabIndex = 3;
            groupBox8.TabStop = false;
            groupBox8.Text = "Use PerfectWorld Generated Maps For:";
            // 
            // checkBoxPWSavMap
            // 
            checkBoxPWSavMap.AutoSize = true;
            checkBoxPWSavMap.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxPWSavMap.Checked = true;
            checkBoxPWSavMap.CheckState = CheckState.Checked;
            checkBoxPWSavMap.Location = new Point(118, 41);
            checkBoxPWSavMap.Name = "checkBoxPWSavMap";
            checkBoxPWSavMap.Size = new Size(95, 17);
            checkBoxPWSavMap.TabIndex = 3;
            checkBoxPWSavMap.Text = "Savagery Map";
            checkBoxPWSavMap.UseVisualStyleBackColor = true;
            checkBoxPWSavMap.CheckedChanged += checkBoxPWSavMap_CheckedChanged;
            // 
            // checkBoxPWVolcMap
            // 
            checkBoxPWVolcMap.AutoSize = true;
            checkBoxPWVolcMap.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxPWVolcMap.Checked = true;
            checkBoxPWVolcMap.CheckState = CheckState.Checked;
            checkBoxPWVolcMap.Location = new Point(115, 19);
            checkBoxPWVolcMap.Name = "checkBoxPWVolcMap";
            checkBoxPWVolcMap.Size = new Size(98, 17);
            checkBoxPWVolcMap.TabIndex = 1;
            checkBoxPWVolcMap.Text = "Volcansim Map";
            checkBoxPWVolcMap.UseVisualStyleBackColor = true;
            checkBoxPWVolcMap.CheckedChanged += checkBoxPWVolcMap_CheckedChanged;
            // 
            // checkBoxPWDrainMap
            // 
            checkBoxPWDrainMap.AutoSize = true;
            checkBoxPWDrainMap.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxPWDrainMap.Checked = true;
            checkBoxPWDrainMap.CheckState = CheckState.Checked;
            checkBoxPWDrainMap.Location = new Point(7, 65);
            checkBoxPWDrainMap.Name = "checkBoxPWDrainMap";
            checkBoxPWDrainMap.Size = new Size(93, 17);
            checkBoxPWDrainMap.TabIndex = 4;
            checkBoxPWDrainMap.Text = "Drainage Map";
            checkBoxPWDrainMap.UseVisualStyleBackColor = true;
            checkBoxPWDrainMap.CheckedChanged += checkBoxPWDrainMap_CheckedChanged;
            // 
            // checkBoxPWRainfallMap
            // 
            checkBoxPWRainfallMap.AutoSize = true;
            checkBoxPWRainfallMap.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxPWRainfallMap.Checked = true;
            checkBoxPWRainfallMap.CheckState = CheckState.Checked;
            checkBoxPWRainfallMap.Location = new Point(15, 42);
            checkBoxPWRainfallMap.Name = "checkBoxPWRainfallMap";
            checkBoxPWRainfallMap.Size = new Size(85, 17);
            checkBoxPWRainfallMap.TabIndex = 2;
            checkBoxPWRainfallMap.Text = "Rainfall Map";
            checkBoxPWRainfallMap.UseVisualStyleBackColor = true;
            checkBoxPWRainfallMap.CheckedChanged += checkBoxPWRainfallMap_CheckedChanged;
            // 
            // checkBoxPWElevMap
            // 
            checkBoxPWElevMap.AutoSize = true;
            checkBoxPWElevMap.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxPWElevMap.Checked = true;
            checkBoxPWElevMap.CheckState = CheckState.Checked;
            checkBoxPWElevMap.Location = new Point(6, 19);
            checkBoxPWElevMap.Name = "checkBoxPWElevMap";
            checkBoxPWElevMap.Size = new Size(94, 17);
            checkBoxPWElevMap.TabIndex = 0;
            checkBoxPWElevMap.Text = "Elevation Map";
            checkBoxPWElevMap.UseVisualStyleBackColor = true;
            checkBoxPWElevMap.CheckedChanged += checkBoxPWElevMap_CheckedChanged;
            // 
            // tabBiome
            // 
            tabBiome.AutoScroll = true;
            tabBiome.Controls.Add(tableLayoutPanel4);
            tabBiome.Controls.Add(richTextBox3);
            tabBiome.Controls.Add(label14);
            tabBiome.Controls.Add(comboBoxBiomeZoom);
            tabBiome.Controls.Add(panelBiomeTab);
            tabBiome.Location = new Point(4, 22);
            tabBiome.Name = "tabBiome";
            tabBiome.Size = new Size(846, 601);
            tabBiome.TabIndex = 4;
            tabBiome.Text = "Biome Map";
            tabBiome.UseVisualStyleBackColor = true;
            tabBiome.Enter += tabBiome_Enter;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel4.ColumnCount = 5;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel4.Controls.Add(labelBiomePWDrain, 3, 2);
            tableLayoutPanel4.Controls.Add(labelBiomePWRain, 2, 2);
            tableLayoutPanel4.Controls.Add(labelBiomePWElev, 1, 2);
            tableLayoutPanel4.Controls.Add(labelBiomeDFDrain, 3, 1);
            tableLayoutPanel4.Controls.Add(labelBiomeDFRain, 2, 1);
            tableLayoutPanel4.Controls.Add(labelBiomeDFElev, 1, 1);
            tableLayoutPanel4.Controls.Add(label109, 0, 1);
            tableLayoutPanel4.Controls.Add(label108, 3, 0);
            tableLayoutPanel4.Controls.Add(label107, 2, 0);
            tableLayoutPanel4.Controls.Add(label106, 1, 0);
            tableLayoutPanel4.Controls.Add(label100, 0, 0);
            tableLayoutPanel4.Controls.Add(label110, 0, 2);
            tableLayoutPanel4.Controls.Add(label123, 4, 0);
            tableLayoutPanel4.Controls.Add(labelBiomeDFSav, 4, 1);
            tableLayoutPanel4.Controls.Add(labelBiomePWSav, 4, 2);
            tableLayoutPanel4.Location = new Point(304, 6);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.Size = new Size(534, 75);
            tableLayoutPanel4.TabIndex = 8;
            // 
            // labelBiomePWDrain
            // 
            labelBiomePWDrain.Anchor = AnchorStyles.None;
            labelBiomePWDrain.AutoSize = true;
            labelBiomePWDrain.BackColor = Color.OrangeRed;
            labelBiomePWDrain.Location = new Point(360, 55);
            labelBiomePWDrain.Name = "labelBiomePWDrain";
            labelBiomePWDrain.Size = new Size(23, 13);
            labelBiomePWDrain.TabIndex = 11;
            labelBiomePWDrain.Text = "NO";
            // 
            // labelBiomePWRain
            // 
            labelBiomePWRain.Anchor = AnchorStyles.None;
            labelBiomePWRain.AutoSize = true;
            labelBiomePWRain.BackColor = Color.OrangeRed;
            labelBiomePWRain.Location = new Point(254, 55);
            labelBiomePWRain.Name = "labelBiomePWRain";
            labelBiomePWRain.Size = new Size(23, 13);
            labelBiomePWRain.TabIndex = 10;
            labelBiomePWRain.Text = "NO";
            // 
            // labelBiomePWElev
            // 
            labelBiomePWElev.Anchor = AnchorStyles.None;
            labelBiomePWElev.AutoSize = true;
            labelBiomePWElev.BackColor = Color.OrangeRed;
            labelBiomePWElev.Location = new Point(148, 55);
            labelBiomePWElev.Name = "labelBiomePWElev";
            labelBiomePWElev.Size = new Size(23, 13);
            labelBiomePWElev.TabIndex = 9;
            labelBiomePWElev.Text = "NO";
            // 
            // labelBiomeDFDrain
            // 
            labelBiomeDFDrain.Anchor = AnchorStyles.None;
            labelBiomeDFDrain.AutoSize = true;
            labelBiomeDFDrain.BackColor = Color.OrangeRed;
            labelBiomeDFDrain.Location = new Point(360, 30);
            labelBiomeDFDrain.Name = "labelBiomeDFDrain";
            labelBiomeDFDrain.Size = new Size(23, 13);
            labelBiomeDFDrain.TabIndex = 8;
            labelBiomeDFDrain.Text = "NO";
            // 
            // labelBiomeDFRain
            // 
            labelBiomeDFRain.Anchor = AnchorStyles.None;
            labelBiomeDFRain.AutoSize = true;
            labelBiomeDFRain.BackColor = Color.OrangeRed;
            labelBiomeDFRain.Location = new Point(254, 30);
            labelBiomeDFRain.Name = "labelBiomeDFRain";
            labelBiomeDFRain.Size = new Size(23, 13);
            labelBiomeDFRain.TabIndex = 7;
            labelBiomeDFRain.Text = "NO";
            // 
            // labelBiomeDFElev
            // 
            labelBiomeDFElev.Anchor = AnchorStyles.None;
            labelBiomeDFElev.AutoSize = true;
            labelBiomeDFElev.BackColor = Color.OrangeRed;
            labelBiomeDFElev.Location = new Point(148, 30);
            labelBiomeDFElev.Name = "labelBiomeDFElev";
            labelBiomeDFElev.Size = new Size(23, 13);
            labelBiomeDFElev.TabIndex = 6;
            labelBiomeDFElev.Text = "NO";
            // 
            // label109
            // 
            label109.Anchor = AnchorStyles.Right;
            label109.AutoSize = true;
            label109.Location = new Point(46, 30);
            label109.Name = "label109";
            label109.Size = new Size(57, 13);
            label109.TabIndex = 4;
            label109.Text = "DF Pre-set";
            // 
            // label108
            // 
            label108.Anchor = AnchorStyles.Bottom;
            label108.AutoSize = true;
            label108.Location = new Point(346, 11);
            label108.Name = "label108";
            label108.Size = new Size(50, 13);
            label108.TabIndex = 3;
            label108.Text = "Drainage";
            // 
            // label107
            // 
            label107.Anchor = AnchorStyles.Bottom;
            label107.AutoSize = true;
            label107.Location = new Point(244, 11);
            label107.Name = "label107";
            label107.Size = new Size(42, 13);
            label107.TabIndex = 2;
            label107.Text = "Rainfall";
            // 
            // label106
            // 
            label106.Anchor = AnchorStyles.Bottom;
            label106.AutoSize = true;
            label106.Location = new Point(110, 11);
            label106.Name = "label106";
            label106.Size = new Size(98, 13);
            label106.TabIndex = 1;
            label106.Text = "Elevation (required)";
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Location = new Point(4, 1);
            label100.Name = "label100";
            label100.Size = new Size(72, 13);
            label100.TabIndex = 0;
            label100.Text = "Data Sources";
            // 
            // label110
            // 
            label110.Anchor = AnchorStyles.Right;
            label110.AutoSize = true;
            label110.Location = new Point(25, 55);
            label110.Name = "label110";
            label110.Size = new Size(78, 13);
            label110.TabIndex = 5;
            label110.Text = "PW Generated";
            // 
            // label123
            // 
            label123.Anchor = AnchorStyles.Bottom;
            label123.AutoSize = true;
            label123.Location = new Point(453, 11);
            label123.Name = "label123";
            label123.Size = new Size(52, 13);
            label123.TabIndex = 12;
            label123.Text = "Savagery";
            // 
            // labelBiomeDFSav
            // 
            labelBiomeDFSav.Anchor = AnchorStyles.None;
            labelBiomeDFSav.AutoSize = true;
            labelBiomeDFSav.BackColor = Color.OrangeRed;
            labelBiomeDFSav.Location = new Point(467, 30);
            labelBiomeDFSav.Name = "labelBiomeDFSav";
            labelBiomeDFSav.Size = new Size(23, 13);
            labelBiomeDFSav.TabIndex = 15;
            labelBiomeDFSav.Text = "NO";
            // 
            // labelBiomePWSav
            // 
            labelBiomePWSav.Anchor = AnchorStyles.None;
            labelBiomePWSav.AutoSize = true;
            labelBiomePWSav.BackColor = Color.OrangeRed;
            labelBiomePWSav.Location = new Point(467, 55);
            labelBiomePWSav.Name = "labelBiomePWSav";
            labelBiomePWSav.Size = new Size(23, 13);
            labelBiomePWSav.TabIndex = 16;
            labelBiomePWSav.Text = "NO";
            // 
            // richTextBox3
            // 
            richTextBox3.BackColor = SystemColors.Control;
            richTextBox3.BorderStyle = BorderStyle.None;
            richTextBox3.Cursor = Cursors.Arrow;
            richTextBox3.Location = new Point(11, 10);
            richTextBox3.Name = "richTextBox3";
            richTextBox3.ReadOnly = true;
            richTextBox3.Size = new Size(287, 54);
            richTextBox3.TabIndex = 7;
            richTextBox3.TabStop = false;
            richTextBox3.Text = resources.GetString("richTextBox3.Text");
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(8, 68);
            label14.Name = "label14";
            label14.Size = new Size(66, 13);
            label14.TabIndex = 5;
            label14.Text = "Zoom Level:";
            // 
            // comboBoxBiomeZoom
            // 
            comboBoxBiomeZoom.FormattingEnabled = true;
            comboBoxBiomeZoom.Items.AddRange(new object[] { "100%", "50%", "25%" });
            comboBoxBiomeZoom.Location = new Point(80, 65);
            comboBoxBiomeZoom.Name = "comboBoxBiomeZoom";
            comboBoxBiomeZoom.Size = new Size(84, 21);
            comboBoxBiomeZoom.TabIndex = 0;
            comboBoxBiomeZoom.SelectedIndexChanged += comboBoxBiomeZoom_SelectedIndexChanged;
            // 
            // panelBiomeTab
            // 
            panelBiomeTab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelBiomeTab.AutoScroll = true;
            panelBiomeTab.BorderStyle = BorderStyle.Fixed3D;
            panelBiomeTab.Controls.Add(picBoxBiomeMap);
            panelBiomeTab.Location = new Point(3, 92);
            panelBiomeTab.Name = "panelBiomeTab";
            panelBiomeTab.Size = new Size(840, 506);
            panelBiomeTab.TabIndex = 3;
            // 
            // picBoxBiomeMap
            // 
            picBoxBiomeMap.Location = new Point(3, 3);
            picBoxBiomeMap.Name = "picBoxBiomeMap";
            picBoxBiomeMap.Size = new Size(100, 50);
            picBoxBiomeMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxBiomeMap.TabIndex = 0;
            picBoxBiomeMap.TabStop = false;
            picBoxBiomeMap.MouseMove += picBoxBiomeMap_MouseMove;
            // 
            // tabElev
            // 
            tabElev.AutoScroll = true;
            tabElev.Controls.Add(panelElevControl);
            tabElev.Controls.Add(panelElevMap);
            tabElev.Location = new Point(4, 22);
            tabElev.Name = "tabElev";
            tabElev.Padding = new Padding(3);
            tabElev.Size = new Size(846, 601);
            tabElev.TabIndex = 0;
            tabElev.Text = "Elevation Map";
            tabElev.UseVisualStyleBackColor = true;
            tabElev.Enter += tabElev_Enter;
            tabElev.Leave += tabElev_Leave;
            // 
            // panelElevControl
            // 
            panelElevControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panelElevControl.AutoSize = true;
            panelElevControl.Controls.Add(buttonApplyGreyscaleFilter);
            panelElevControl.Controls.Add(labelGreyscaleFilterSize);
            panelElevControl.Controls.Add(upDownGreyscaleFilterSize);
            panelElevControl.Controls.Add(panelGreyscaleFilterSize);
            panelElevControl.Controls.Add(buttonImportGreyscale);
            panelElevControl.Controls.Add(checkBoxFillLakesOnPreview);
            panelElevControl.Controls.Add(groupBox10);
            panelElevControl.Controls.Add(label8);
            panelElevControl.Controls.Add(upDownLakeSize);
            panelElevControl.Controls.Add(comboBoxElevZoom);
            panelElevControl.Controls.Add(groupBoxTurbControl);
            panelElevControl.Controls.Add(groupBoxCoastButtons);
            panelElevControl.Controls.Add(groupBoxSeaLevel);
            panelElevControl.Controls.Add(groupBoxTreeLine);
            panelElevControl.Controls.Add(label2);
            panelElevControl.Location = new Point(580, 3);
            panelElevControl.Name = "panelElevControl";
            panelElevControl.Size = new Size(260, 592);
            panelElevControl.TabIndex = 0;
            // 
            // buttonApplyGreyscaleFilter
            // 
            buttonApplyGreyscaleFilter.Location = new Point(151, 279);
            buttonApplyGreyscaleFilter.Name = "buttonApplyGreyscaleFilter";
            buttonApplyGreyscaleFilter.Size = new Size(92, 23);
            buttonApplyGreyscaleFilter.TabIndex = 14;
            buttonApplyGreyscaleFilter.Text = "Apply Filter";
            buttonApplyGreyscaleFilter.UseVisualStyleBackColor = true;
            buttonApplyGreyscaleFilter.Click += buttonApplyGreyscaleFilter_Click;
            // 
            // labelGreyscaleFilterSize
            // 
            labelGreyscaleFilterSize.AutoSize = true;
            labelGreyscaleFilterSize.Location = new Point(159, 221);
            labelGreyscaleFilterSize.Name = "labelGreyscaleFilterSize";
            labelGreyscaleFilterSize.Size = new Size(55, 13);
            labelGreyscaleFilterSize.TabIndex = 12;
            labelGreyscaleFilterSize.Text = "Filter Size:";
            // 
            // upDownGreyscaleFilterSize
            // 
            upDownGreyscaleFilterSize.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            upDownGreyscaleFilterSize.Location = new Point(172, 249);
            upDownGreyscaleFilterSize.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            upDownGreyscaleFilterSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            upDownGreyscaleFilterSize.Name = "upDownGreyscaleFilterSize";
            upDownGreyscaleFilterSize.Size = new Size(52, 20);
            upDownGreyscaleFilterSize.TabIndex = 13;
            upDownGreyscaleFilterSize.Value = new decimal(new int[] { 15, 0, 0, 0 });
            upDownGreyscaleFilterSize.ValueChanged += upDownGreyscaleFilterSize_ValueChanged;
            // 
            // panelGreyscaleFilterSize
            // 
            panelGreyscaleFilterSize.BackColor = Color.DimGray;
            panelGreyscaleFilterSize.BorderStyle = BorderStyle.FixedSingle;
            panelGreyscaleFilterSize.Location = new Point(216, 221);
            panelGreyscaleFilterSize.Name = "panelGreyscaleFilterSize";
            panelGreyscaleFilterSize.Size = new Size(15, 15);
            panelGreyscaleFilterSize.TabIndex = 11;
            // 
            // buttonImportGreyscale
            // 
            buttonImportGreyscale.Location = new Point(151, 181);
            buttonImportGreyscale.Name = "buttonImportGreyscale";
            buttonImportGreyscale.Size = new Size(92, 26);
            buttonImportGreyscale.TabIndex = 10;
            buttonImportGreyscale.Text = "Import Bitmap...";
            buttonImportGreyscale.UseVisualStyleBackColor = true;
            buttonImportGreyscale.Click += buttonImportGreyscale_Click;
            // 
            // checkBoxFillLakesOnPreview
            // 
            checkBoxFillLakesOnPreview.AutoSize = true;
            checkBoxFillLakesOnPreview.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxFillLakesOnPreview.Location = new Point(50, 36);
            checkBoxFillLakesOnPreview.Name = "checkBoxFillLakesOnPreview";
            checkBoxFillLakesOnPreview.Size = new Size(162, 17);
            checkBoxFillLakesOnPreview.TabIndex = 2;
            checkBoxFillLakesOnPreview.Text = "Preview Small Oceans Filled:";
            checkBoxFillLakesOnPreview.UseVisualStyleBackColor = true;
            checkBoxFillLakesOnPreview.CheckedChanged += checkBoxFillLakesOnPreview_CheckedChanged;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(miniTrackbarElevNoiseSmoothness);
            groupBox10.Controls.Add(labelElevNoiseSmoothness);
            groupBox10.Controls.Add(miniTrackbarElevNoiseWeight);
            groupBox10.Controls.Add(labelElevNoiseWeight);
            groupBox10.Controls.Add(checkBoxUseTurbForNoise);
            groupBox10.Controls.Add(miniTrackbarElevNoiseSize);
            groupBox10.Controls.Add(labelElevNoiseFeatureSize);
            groupBox10.Controls.Add(buttonGenElevNoise);
            groupBox10.Location = new Point(7, 434);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(245, 152);
            groupBox10.TabIndex = 9;
            groupBox10.TabStop = false;
            groupBox10.Text = "Noise Control";
            // 
            // miniTrackbarElevNoiseSmoothness
            // 
            miniTrackbarElevNoiseSmoothness.Location = new Point(100, 92);
            miniTrackbarElevNoiseSmoothness.Maximum = 100;
            miniTrackbarElevNoiseSmoothness.Name = "miniTrackbarElevNoiseSmoothness";
            miniTrackbarElevNoiseSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarElevNoiseSmoothness.Size = new Size(136, 19);
            miniTrackbarElevNoiseSmoothness.TabIndex = 6;
            miniTrackbarElevNoiseSmoothness.TickFrequency = 5;
            miniTrackbarElevNoiseSmoothness.Value = 60;
            miniTrackbarElevNoiseSmoothness.ValueChanged += miniTrackbarElevNoiseSmoothness_ValueChanged;
            // 
            // labelElevNoiseSmoothness
            // 
            labelElevNoiseSmoothness.AutoSize = true;
            labelElevNoiseSmoothness.Location = new Point(4, 94);
            labelElevNoiseSmoothness.Name = "labelElevNoiseSmoothness";
            labelElevNoiseSmoothness.Size = new Size(89, 13);
            labelElevNoiseSmoothness.TabIndex = 5;
            labelElevNoiseSmoothness.Text = "Smoothness = 60";
            // 
            // miniTrackbarElevNoiseWeight
            // 
            miniTrackbarElevNoiseWeight.Location = new Point(100, 42);
            miniTrackbarElevNoiseWeight.Maximum = 100;
            miniTrackbarElevNoiseWeight.Name = "miniTrackbarElevNoiseWeight";
            miniTrackbarElevNoiseWeight.Orientation = Orientation.Horizontal;
            miniTrackbarElevNoiseWeight.Size = new Size(136, 19);
            miniTrackbarElevNoiseWeight.TabIndex = 2;
            miniTrackbarElevNoiseWeight.TickFrequency = 5;
            miniTrackbarElevNoiseWeight.Value = 25;
            miniTrackbarElevNoiseWeight.ValueChanged += miniTrackbarElevNoiseWeight_ValueChanged;
            // 
            // labelElevNoiseWeight
            // 
            labelElevNoiseWeight.AutoSize = true;
            labelElevNoiseWeight.Location = new Point(29, 44);
            labelElevNoiseWeight.Name = "labelElevNoiseWeight";
            labelElevNoiseWeight.Size = new Size(65, 13);
            labelElevNoiseWeight.TabIndex = 1;
            labelElevNoiseWeight.Text = "Weight = 25";
            // 
            // checkBoxUseTurbForNoise
            // 
            checkBoxUseTurbForNoise.AutoSize = true;
            checkBoxUseTurbForNoise.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxUseTurbForNoise.Checked = true;
            checkBoxUseTurbForNoise.CheckState = CheckState.Checked;
            checkBoxUseTurbForNoise.Location = new Point(24, 19);
            checkBoxUseTurbForNoise.Name = "checkBoxUseTurbForNoise";
            checkBoxUseTurbForNoise.Size = new Size(193, 17);
            checkBoxUseTurbForNoise.TabIndex = 0;
            checkBoxUseTurbForNoise.Text = "Use Turbulence Instead Of Normal:";
            checkBoxUseTurbForNoise.UseVisualStyleBackColor = true;
            checkBoxUseTurbForNoise.CheckedChanged += checkBoxUseTurbForNoise_CheckedChanged;
            // 
            // miniTrackbarElevNoiseSize
            // 
            miniTrackbarElevNoiseSize.Location = new Point(100, 67);
            miniTrackbarElevNoiseSize.Maximum = 100;
            miniTrackbarElevNoiseSize.Name = "miniTrackbarElevNoiseSize";
            miniTrackbarElevNoiseSize.Orientation = Orientation.Horizontal;
            miniTrackbarElevNoiseSize.Size = new Size(136, 19);
            miniTrackbarElevNoiseSize.TabIndex = 4;
            miniTrackbarElevNoiseSize.TickFrequency = 5;
            miniTrackbarElevNoiseSize.Value = 45;
            miniTrackbarElevNoiseSize.ValueChanged += miniTrackbarElevNoiseSize_ValueChanged;
            // 
            // labelElevNoiseFeatureSize
            // 
            labelElevNoiseFeatureSize.AutoSize = true;
            labelElevNoiseFeatureSize.Location = new Point(4, 69);
            labelElevNoiseFeatureSize.Name = "labelElevNoiseFeatureSize";
            labelElevNoiseFeatureSize.Size = new Size(90, 13);
            labelElevNoiseFeatureSize.TabIndex = 3;
            labelElevNoiseFeatureSize.Text = "Feature Size = 45";
            // 
            // buttonGenElevNoise
            // 
            buttonGenElevNoise.Location = new Point(6, 117);
            buttonGenElevNoise.Name = "buttonGenElevNoise";
            buttonGenElevNoise.Size = new Size(230, 23);
            buttonGenElevNoise.TabIndex = 7;
            buttonGenElevNoise.Text = "Generate New Noise Field";
            buttonGenElevNoise.UseVisualStyleBackColor = true;
            buttonGenElevNoise.Click += buttonGenElevNoise_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 63);
            label8.Name = "label8";
            label8.Size = new Size(139, 13);
            label8.TabIndex = 3;
            label8.Text = "Fill In Oceans Smaller Than:";
            // 
            // upDownLakeSize
            // 
            upDownLakeSize.Location = new Point(159, 61);
            upDownLakeSize.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            upDownLakeSize.Name = "upDownLakeSize";
            upDownLakeSize.Size = new Size(64, 20);
            upDownLakeSize.TabIndex = 4;
            upDownLakeSize.Value = new decimal(new int[] { 600, 0, 0, 0 });
            upDownLakeSize.ValueChanged += upDownLakeSize_ValueChanged;
            // 
            // comboBoxElevZoom
            // 
            comboBoxElevZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxElevZoom.FormattingEnabled = true;
            comboBoxElevZoom.Items.AddRange(new object[] { "100%", "200%", "300%", "400%", "500%", "600%", "700%", "800%" });
            comboBoxElevZoom.Location = new Point(134, 9);
            comboBoxElevZoom.Name = "comboBoxElevZoom";
            comboBoxElevZoom.Size = new Size(64, 21);
            comboBoxElevZoom.TabIndex = 1;
            comboBoxElevZoom.SelectedIndexChanged += comboBoxElevZoom_SelectedIndexChanged;
            // 
            // groupBoxTurbControl
            // 
            groupBoxTurbControl.Controls.Add(miniTrackbarElevTurbSmoothness);
            groupBoxTurbControl.Controls.Add(labelElevTurbSmoothness);
            groupBoxTurbControl.Controls.Add(miniTrackbarElevTurbWeight);
            groupBoxTurbControl.Controls.Add(labelElevTurbWeight);
            groupBoxTurbControl.Controls.Add(miniTrackbarElevTurbSize);
            groupBoxTurbControl.Controls.Add(labelElevTurbFeatureSize);
            groupBoxTurbControl.Controls.Add(buttonGenElevTurb);
            groupBoxTurbControl.Location = new Point(7, 306);
            groupBoxTurbControl.Name = "groupBoxTurbControl";
            groupBoxTurbControl.Size = new Size(245, 122);
            groupBoxTurbControl.TabIndex = 8;
            groupBoxTurbControl.TabStop = false;
            groupBoxTurbControl.Text = "Turbulence Control";
            // 
            // miniTrackbarElevTurbSmoothness
            // 
            miniTrackbarElevTurbSmoothness.Location = new Point(100, 68);
            miniTrackbarElevTurbSmoothness.Maximum = 100;
            miniTrackbarElevTurbSmoothness.Name = "miniTrackbarElevTurbSmoothness";
            miniTrackbarElevTurbSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarElevTurbSmoothness.Size = new Size(136, 19);
            miniTrackbarElevTurbSmoothness.TabIndex = 5;
            miniTrackbarElevTurbSmoothness.TickFrequency = 5;
            miniTrackbarElevTurbSmoothness.Value = 30;
            miniTrackbarElevTurbSmoothness.ValueChanged += miniTrackbarElevTurbSmoothness_ValueChanged;
            // 
            // labelElevTurbSmoothness
            // 
            labelElevTurbSmoothness.AutoSize = true;
            labelElevTurbSmoothness.Location = new Point(5, 72);
            labelElevTurbSmoothness.Name = "labelElevTurbSmoothness";
            labelElevTurbSmoothness.Size = new Size(89, 13);
            labelElevTurbSmoothness.TabIndex = 4;
            labelElevTurbSmoothness.Text = "Smoothness = 30";
            // 
            // miniTrackbarElevTurbWeight
            // 
            miniTrackbarElevTurbWeight.Location = new Point(100, 19);
            miniTrackbarElevTurbWeight.Maximum = 100;
            miniTrackbarElevTurbWeight.Name = "miniTrackbarElevTurbWeight";
            miniTrackbarElevTurbWeight.Orientation = Orientation.Horizontal;
            miniTrackbarElevTurbWeight.Size = new Size(136, 19);
            miniTrackbarElevTurbWeight.TabIndex = 1;
            miniTrackbarElevTurbWeight.TickFrequency = 5;
            miniTrackbarElevTurbWeight.Value = 100;
            miniTrackbarElevTurbWeight.ValueChanged += miniTrackbarElevTurbWeight_ValueChanged;
            // 
            // labelElevTurbWeight
            // 
            labelElevTurbWeight.AutoSize = true;
            labelElevTurbWeight.Location = new Point(29, 21);
            labelElevTurbWeight.Name = "labelElevTurbWeight";
            labelElevTurbWeight.Size = new Size(71, 13);
            labelElevTurbWeight.TabIndex = 0;
            labelElevTurbWeight.Text = "Weight = 100";
            // 
            // miniTrackbarElevTurbSize
            // 
            miniTrackbarElevTurbSize.Location = new Point(100, 44);
            miniTrackbarElevTurbSize.Maximum = 100;
            miniTrackbarElevTurbSize.Name = "miniTrackbarElevTurbSize";
            miniTrackbarElevTurbSize.Orientation = Orientation.Horizontal;
            miniTrackbarElevTurbSize.Size = new Size(136, 19);
            miniTrackbarElevTurbSize.TabIndex = 3;
            miniTrackbarElevTurbSize.TickFrequency = 5;
            miniTrackbarElevTurbSize.Value = 18;
            miniTrackbarElevTurbSize.ValueChanged += miniTrackbarElevTurbSize_ValueChanged;
            // 
            // labelElevTurbFeatureSize
            // 
            labelElevTurbFeatureSize.AutoSize = true;
            labelElevTurbFeatureSize.Location = new Point(5, 48);
            labelElevTurbFeatureSize.Name = "labelElevTurbFeatureSize";
            labelElevTurbFeatureSize.Size = new Size(90, 13);
            labelElevTurbFeatureSize.TabIndex = 2;
            labelElevTurbFeatureSize.Text = "Feature Size = 18";
            // 
            // buttonGenElevTurb
            // 
            buttonGenElevTurb.Location = new Point(6, 93);
            buttonGenElevTurb.Name = "buttonGenElevTurb";
            buttonGenElevTurb.Size = new Size(230, 23);
            buttonGenElevTurb.TabIndex = 6;
            buttonGenElevTurb.Text = "Generate New Turbulence Field";
            buttonGenElevTurb.UseVisualStyleBackColor = true;
            buttonGenElevTurb.Click += buttonGenElevTurb_Click;
            // 
            // groupBoxCoastButtons
            // 
            groupBoxCoastButtons.Controls.Add(buttonCenterCoast);
            groupBoxCoastButtons.Controls.Add(buttonNECorner);
            groupBoxCoastButtons.Controls.Add(buttonWCoast);
            groupBoxCoastButtons.Controls.Add(buttonNWCorner);
            groupBoxCoastButtons.Controls.Add(buttonECoast);
            groupBoxCoastButtons.Controls.Add(buttonSECorner);
            groupBoxCoastButtons.Controls.Add(buttonNCoast);
            groupBoxCoastButtons.Controls.Add(buttonSWCorner);
            groupBoxCoastButtons.Controls.Add(buttonSCoast);
            groupBoxCoastButtons.Location = new Point(7, 176);
            groupBoxCoastButtons.Name = "groupBoxCoastButtons";
            groupBoxCoastButtons.Size = new Size(138, 127);
            groupBoxCoastButtons.TabIndex = 7;
            groupBoxCoastButtons.TabStop = false;
            groupBoxCoastButtons.Text = "Coast Control";
            // 
            // buttonCenterCoast
            // 
            buttonCenterCoast.BackColor = Color.DarkKhaki;
            buttonCenterCoast.Location = new Point(35, 39);
            buttonCenterCoast.Name = "buttonCenterCoast";
            buttonCenterCoast.Size = new Size(65, 53);
            buttonCenterCoast.TabIndex = 4;
            buttonCenterCoast.Text = "Inland Sea";
            buttonCenterCoast.UseVisualStyleBackColor = false;
            buttonCenterCoast.Click += buttonCenterCoast_Click;
            // 
            // buttonNECorner
            // 
            buttonNECorner.BackColor = Color.DarkKhaki;
            buttonNECorner.Enabled = false;
            buttonNECorner.FlatStyle = FlatStyle.Flat;
            buttonNECorner.Location = new Point(106, 16);
            buttonNECorner.Name = "buttonNECorner";
            buttonNECorner.Size = new Size(21, 18);
            buttonNECorner.TabIndex = 2;
            buttonNECorner.TabStop = false;
            buttonNECorner.UseVisualStyleBackColor = false;
            // 
            // buttonWCoast
            // 
            buttonWCoast.BackColor = Color.DarkKhaki;
            buttonWCoast.Location = new Point(8, 39);
            buttonWCoast.Name = "buttonWCoast";
            buttonWCoast.Size = new Size(21, 52);
            buttonWCoast.TabIndex = 3;
            buttonWCoast.Text = "W";
            buttonWCoast.UseVisualStyleBackColor = false;
            buttonWCoast.Click += buttonWCoast_Click;
            // 
            // buttonNWCorner
            // 
            buttonNWCorner.BackColor = Color.DarkKhaki;
            buttonNWCorner.Enabled = false;
            buttonNWCorner.FlatStyle = FlatStyle.Flat;
            buttonNWCorner.Location = new Point(8, 15);
            buttonNWCorner.Name = "buttonNWCorner";
            buttonNWCorner.Size = new Size(21, 18);
            buttonNWCorner.TabIndex = 0;
            buttonNWCorner.TabStop = false;
            buttonNWCorner.UseVisualStyleBackColor = false;
            // 
            // buttonECoast
            // 
            buttonECoast.BackColor = Color.DarkKhaki;
            buttonECoast.Location = new Point(106, 39);
            buttonECoast.Name = "buttonECoast";
            buttonECoast.Size = new Size(21, 53);
            buttonECoast.TabIndex = 5;
            buttonECoast.Text = "E";
            buttonECoast.UseVisualStyleBackColor = false;
            buttonECoast.Click += buttonECoast_Click;
            // 
            // buttonSECorner
            // 
            buttonSECorner.BackColor = Color.DarkKhaki;
            buttonSECorner.Enabled = false;
            buttonSECorner.FlatStyle = FlatStyle.Flat;
            buttonSECorner.Location = new Point(106, 97);
            buttonSECorner.Name = "buttonSECorner";
            buttonSECorner.Size = new Size(21, 20);
            buttonSECorner.TabIndex = 8;
            buttonSECorner.TabStop = false;
            buttonSECorner.UseVisualStyleBackColor = false;
            // 
            // buttonNCoast
            // 
            buttonNCoast.BackColor = Color.DarkKhaki;
            buttonNCoast.Location = new Point(35, 15);
            buttonNCoast.Name = "buttonNCoast";
            buttonNCoast.Size = new Size(65, 19);
            buttonNCoast.TabIndex = 1;
            buttonNCoast.Text = "N";
            buttonNCoast.UseVisualStyleBackColor = false;
            buttonNCoast.Click += buttonNCoast_Click;
            // 
            // buttonSWCorner
            // 
            buttonSWCorner.BackColor = Color.DarkKhaki;
            buttonSWCorner.Enabled = false;
            buttonSWCorner.FlatStyle = FlatStyle.Flat;
            buttonSWCorner.Location = new Point(8, 97);
            buttonSWCorner.Name = "buttonSWCorner";
            buttonSWCorner.Size = new Size(21, 20);
            buttonSWCorner.TabIndex = 6;
            buttonSWCorner.TabStop = false;
            buttonSWCorner.UseVisualStyleBackColor = false;
            // 
            // buttonSCoast
            // 
            buttonSCoast.BackColor = Color.DarkKhaki;
            buttonSCoast.Location = new Point(35, 97);
            buttonSCoast.Name = "buttonSCoast";
            buttonSCoast.Size = new Size(65, 20);
            buttonSCoast.TabIndex = 7;
            buttonSCoast.Text = "S";
            buttonSCoast.UseVisualStyleBackColor = false;
            buttonSCoast.Click += buttonSCoast_Click;
            // 
            // groupBoxSeaLevel
            // 
            groupBoxSeaLevel.Controls.Add(miniTrackbarSeaLevel);
            groupBoxSeaLevel.Controls.Add(labelSeaLevel);
            groupBoxSeaLevel.Location = new Point(7, 84);
            groupBoxSeaLevel.Name = "groupBoxSeaLevel";
            groupBoxSeaLevel.Size = new Size(245, 40);
            groupBoxSeaLevel.TabIndex = 5;
            groupBoxSeaLevel.TabStop = false;
            groupBoxSeaLevel.Text = "Percent Below Sea Level";
            // 
            // miniTrackbarSeaLevel
            // 
            miniTrackbarSeaLevel.Location = new Point(43, 13);
            miniTrackbarSeaLevel.Maximum = 100;
            miniTrackbarSeaLevel.Name = "miniTrackbarSeaLevel";
            miniTrackbarSeaLevel.Orientation = Orientation.Horizontal;
            miniTrackbarSeaLevel.Size = new Size(193, 21);
            miniTrackbarSeaLevel.TabIndex = 1;
            miniTrackbarSeaLevel.TickFrequency = 5;
            miniTrackbarSeaLevel.Value = 25;
            miniTrackbarSeaLevel.ValueChanged += miniTrackbarSeaLevel_ValueChanged;
            // 
            // labelSeaLevel
            // 
            labelSeaLevel.AutoSize = true;
            labelSeaLevel.Location = new Point(10, 19);
            labelSeaLevel.Name = "labelSeaLevel";
            labelSeaLevel.Size = new Size(27, 13);
            labelSeaLevel.TabIndex = 0;
            labelSeaLevel.Text = "%25";
            // 
            // groupBoxTreeLine
            // 
            groupBoxTreeLine.Controls.Add(miniTrackbarTreeLine);
            groupBoxTreeLine.Controls.Add(labelTreeLine);
            groupBoxTreeLine.Location = new Point(7, 125);
            groupBoxTreeLine.Name = "groupBoxTreeLine";
            groupBoxTreeLine.Size = new Size(245, 47);
            groupBoxTreeLine.TabIndex = 6;
            groupBoxTreeLine.TabStop = false;
            groupBoxTreeLine.Text = "Percent Below Tree Line";
            // 
            // miniTrackbarTreeLine
            // 
            miniTrackbarTreeLine.Location = new Point(42, 15);
            miniTrackbarTreeLine.Maximum = 100;
            miniTrackbarTreeLine.Name = "miniTrackbarTreeLine";
            miniTrackbarTreeLine.Orientation = Orientation.Horizontal;
            miniTrackbarTreeLine.Size = new Size(194, 21);
            miniTrackbarTreeLine.TabIndex = 1;
            miniTrackbarTreeLine.TickFrequency = 5;
            miniTrackbarTreeLine.Value = 75;
            miniTrackbarTreeLine.ValueChanged += miniTrackbarTreeLine_ValueChanged;
            // 
            // labelTreeLine
            // 
            labelTreeLine.AutoSize = true;
            labelTreeLine.Location = new Point(10, 16);
            labelTreeLine.Name = "labelTreeLine";
            labelTreeLine.Size = new Size(27, 13);
            labelTreeLine.TabIndex = 0;
            labelTreeLine.Text = "%75";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(65, 12);
            label2.Name = "label2";
            label2.Size = new Size(63, 13);
            label2.TabIndex = 0;
            label2.Text = "Zoom Level";
            // 
            // tabRain
            // 
            tabRain.AutoScroll = true;
            tabRain.Controls.Add(panel5);
            tabRain.Controls.Add(panelRainMap);
            tabRain.Location = new Point(4, 22);
            tabRain.Name = "tabRain";
            tabRain.Padding = new Padding(3);
            tabRain.Size = new Size(846, 601);
            tabRain.TabIndex = 2;
            tabRain.Text = "Rainfall Map";
            tabRain.UseVisualStyleBackColor = true;
            tabRain.Enter += tabRain_Enter;
            tabRain.Leave += tabRain_Leave;
            // 
            // panel5
            // 
            panel5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel5.AutoSize = true;
            panel5.Controls.Add(groupBox17);
            panel5.Controls.Add(groupBox16);
            panel5.Controls.Add(groupBox15);
            panel5.Controls.Add(groupBox14);
            panel5.Controls.Add(comboBoxRainZoom);
            panel5.Controls.Add(label7);
            panel5.Controls.Add(groupBox11);
            panel5.Location = new Point(578, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(260, 595);
            panel5.TabIndex = 0;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(groupBox9);
            groupBox17.Controls.Add(groupBox13);
            groupBox17.Controls.Add(buttonGenerateRain);
            groupBox17.Location = new Point(9, 174);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(245, 243);
            groupBox17.TabIndex = 5;
            groupBox17.TabStop = false;
            groupBox17.Text = "Rain Shadow Control";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(label118);
            groupBox9.Controls.Add(upDownWindAngle);
            groupBox9.Controls.Add(angleBox1);
            groupBox9.Location = new Point(6, 22);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(230, 137);
            groupBox9.TabIndex = 0;
            groupBox9.TabStop = false;
            groupBox9.Text = "Wind Direction";
            // 
            // label118
            // 
            label118.AutoSize = true;
            label118.Location = new Point(7, 110);
            label118.Name = "label118";
            label118.Size = new Size(89, 13);
            label118.TabIndex = 1;
            label118.Text = "Angle in degrees:";
            // 
            // upDownWindAngle
            // 
            upDownWindAngle.DecimalPlaces = 1;
            upDownWindAngle.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            upDownWindAngle.Location = new Point(100, 108);
            upDownWindAngle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            upDownWindAngle.Minimum = new decimal(new int[] { 5, 0, 0, -2147418112 });
            upDownWindAngle.Name = "upDownWindAngle";
            upDownWindAngle.Size = new Size(54, 20);
            upDownWindAngle.TabIndex = 2;
            upDownWindAngle.ValueChanged += upDownWindAngle_ValueChanged;
            // 
            // angleBox1
            // 
            angleBox1.Angle = 1.9999999999999991;
            angleBox1.AngleInDegrees = 114.59155902616459;
            angleBox1.Location = new Point(68, 14);
            angleBox1.Name = "angleBox1";
            angleBox1.Size = new Size(96, 93);
            angleBox1.TabIndex = 0;
            angleBox1.AngleChanged += angleBox1_AngleChanged;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(miniTrackbarShadowWeight);
            groupBox13.Controls.Add(labelShadowWeight);
            groupBox13.Location = new Point(6, 165);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(230, 40);
            groupBox13.TabIndex = 1;
            groupBox13.TabStop = false;
            groupBox13.Text = "Rain Shadow Map Weight";
            // 
            // miniTrackbarShadowWeight
            // 
            miniTrackbarShadowWeight.Location = new Point(43, 13);
            miniTrackbarShadowWeight.Maximum = 100;
            miniTrackbarShadowWeight.Name = "miniTrackbarShadowWeight";
            miniTrackbarShadowWeight.Orientation = Orientation.Horizontal;
            miniTrackbarShadowWeight.Size = new Size(181, 21);
            miniTrackbarShadowWeight.TabIndex = 1;
            miniTrackbarShadowWeight.TickFrequency = 5;
            miniTrackbarShadowWeight.Value = 100;
            miniTrackbarShadowWeight.ValueChanged += miniTrackbarShadowWeight_ValueChanged;
            // 
            // labelShadowWeight
            // 
            labelShadowWeight.AutoSize = true;
            labelShadowWeight.Location = new Point(10, 19);
            labelShadowWeight.Name = "labelShadowWeight";
            labelShadowWeight.Size = new Size(25, 13);
            labelShadowWeight.TabIndex = 0;
            labelShadowWeight.Text = "100";
            // 
            // buttonGenerateRain
            // 
            buttonGenerateRain.Location = new Point(6, 211);
            buttonGenerateRain.Name = "buttonGenerateRain";
            buttonGenerateRain.Size = new Size(230, 23);
            buttonGenerateRain.TabIndex = 2;
            buttonGenerateRain.Text = "Generate Rain Shadow Map";
            buttonGenerateRain.UseVisualStyleBackColor = true;
            buttonGenerateRain.Click += buttonGenerateRain_Click;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(miniTrackbarForest);
            groupBox16.Controls.Add(labelForest);
            groupBox16.Location = new Point(9, 128);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(245, 40);
            groupBox16.TabIndex = 4;
            groupBox16.TabStop = false;
            groupBox16.Text = "Percent Below Forest Threshold";
            // 
            // miniTrackbarForest
            // 
            miniTrackbarForest.Location = new Point(43, 13);
            miniTrackbarForest.Maximum = 100;
            miniTrackbarForest.Name = "miniTrackbarForest";
            miniTrackbarForest.Orientation = Orientation.Horizontal;
            miniTrackbarForest.Size = new Size(193, 21);
            miniTrackbarForest.TabIndex = 1;
            miniTrackbarForest.TickFrequency = 5;
            miniTrackbarForest.Value = 91;
            miniTrackbarForest.ValueChanged += miniTrackbarForest_ValueChanged;
            // 
            // labelForest
            // 
            labelForest.AutoSize = true;
            labelForest.Location = new Point(10, 19);
            labelForest.Name = "labelForest";
            labelForest.Size = new Size(27, 13);
            labelForest.TabIndex = 0;
            labelForest.Text = "%91";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(miniTrackbarGrass);
            groupBox15.Controls.Add(labelGrass);
            groupBox15.Location = new Point(9, 82);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(245, 40);
            groupBox15.TabIndex = 3;
            groupBox15.TabStop = false;
            groupBox15.Text = "Percent Below Grassland Threshold";
            // 
            // miniTrackbarGrass
            // 
            miniTrackbarGrass.Location = new Point(43, 13);
            miniTrackbarGrass.Maximum = 100;
            miniTrackbarGrass.Name = "miniTrackbarGrass";
            miniTrackbarGrass.Orientation = Orientation.Horizontal;
            miniTrackbarGrass.Size = new Size(193, 21);
            miniTrackbarGrass.TabIndex = 1;
            miniTrackbarGrass.TickFrequency = 5;
            miniTrackbarGrass.Value = 60;
            miniTrackbarGrass.ValueChanged += miniTrackbarGrass_ValueChanged;
            // 
            // labelGrass
            // 
            labelGrass.AutoSize = true;
            labelGrass.Location = new Point(10, 19);
            labelGrass.Name = "labelGrass";
            labelGrass.Size = new Size(27, 13);
            labelGrass.TabIndex = 0;
            labelGrass.Text = "%60";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(miniTrackbarDesert);
            groupBox14.Controls.Add(labelDesert);
            groupBox14.Location = new Point(9, 36);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(245, 40);
            groupBox14.TabIndex = 2;
            groupBox14.TabStop = false;
            groupBox14.Text = "Percent Below Desert Threshold";
            // 
            // miniTrackbarDesert
            // 
            miniTrackbarDesert.Location = new Point(43, 13);
            miniTrackbarDesert.Maximum = 100;
            miniTrackbarDesert.Name = "miniTrackbarDesert";
            miniTrackbarDesert.Orientation = Orientation.Horizontal;
            miniTrackbarDesert.Size = new Size(193, 21);
            miniTrackbarDesert.TabIndex = 1;
            miniTrackbarDesert.TickFrequency = 5;
            miniTrackbarDesert.Value = 20;
            miniTrackbarDesert.ValueChanged += miniTrackbarDesert_ValueChanged;
            // 
            // labelDesert
            // 
            labelDesert.AutoSize = true;
            labelDesert.Location = new Point(10, 19);
            labelDesert.Name = "labelDesert";
            labelDesert.Size = new Size(27, 13);
            labelDesert.TabIndex = 0;
            labelDesert.Text = "%20";
            // 
            // comboBoxRainZoom
            // 
            comboBoxRainZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRainZoom.FormattingEnabled = true;
            comboBoxRainZoom.Items.AddRange(new object[] { "100%", "200%", "300%", "400%", "500%", "600%", "700%", "800%" });
            comboBoxRainZoom.Location = new Point(128, 9);
            comboBoxRainZoom.Name = "comboBoxRainZoom";
            comboBoxRainZoom.Size = new Size(64, 21);
            comboBoxRainZoom.TabIndex = 1;
            comboBoxRainZoom.SelectedIndexChanged += comboBoxRainZoom_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(59, 12);
            label7.Name = "label7";
            label7.Size = new Size(63, 13);
            label7.TabIndex = 0;
            label7.Text = "Zoom Level";
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(miniTrackbarRainNoiseSmoothness);
            groupBox11.Controls.Add(labelRainNoiseSmoothness);
            groupBox11.Controls.Add(miniTrackbarRainNoiseWeight);
            groupBox11.Controls.Add(labelRainNoiseWeight);
            groupBox11.Controls.Add(miniTrackbarRainNoiseSize);
            groupBox11.Controls.Add(labelRainNoiseSize);
            groupBox11.Controls.Add(buttonGenerateRainNoise);
            groupBox11.Location = new Point(9, 423);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(245, 126);
            groupBox11.TabIndex = 6;
            groupBox11.TabStop = false;
            groupBox11.Text = "Noise Control";
            // 
            // miniTrackbarRainNoiseSmoothness
            // 
            miniTrackbarRainNoiseSmoothness.Location = new Point(103, 69);
            miniTrackbarRainNoiseSmoothness.Maximum = 100;
            miniTrackbarRainNoiseSmoothness.Name = "miniTrackbarRainNoiseSmoothness";
            miniTrackbarRainNoiseSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarRainNoiseSmoothness.Size = new Size(136, 19);
            miniTrackbarRainNoiseSmoothness.TabIndex = 5;
            miniTrackbarRainNoiseSmoothness.TickFrequency = 5;
            miniTrackbarRainNoiseSmoothness.Value = 50;
            miniTrackbarRainNoiseSmoothness.ValueChanged += miniTrackbarRainNoiseSmoothness_ValueChanged;
            // 
            // labelRainNoiseSmoothness
            // 
            labelRainNoiseSmoothness.AutoSize = true;
            labelRainNoiseSmoothness.Location = new Point(7, 71);
            labelRainNoiseSmoothness.Name = "labelRainNoiseSmoothness";
            labelRainNoiseSmoothness.Size = new Size(89, 13);
            labelRainNoiseSmoothness.TabIndex = 4;
            labelRainNoiseSmoothness.Text = "Smoothness = 50";
            // 
            // miniTrackbarRainNoiseWeight
            // 
            miniTrackbarRainNoiseWeight.Location = new Point(103, 19);
            miniTrackbarRainNoiseWeight.Maximum = 100;
            miniTrackbarRainNoiseWeight.Name = "miniTrackbarRainNoiseWeight";
            miniTrackbarRainNoiseWeight.Orientation = Orientation.Horizontal;
            miniTrackbarRainNoiseWeight.Size = new Size(136, 19);
            miniTrackbarRainNoiseWeight.TabIndex = 1;
            miniTrackbarRainNoiseWeight.TickFrequency = 5;
            miniTrackbarRainNoiseWeight.Value = 9;
            miniTrackbarRainNoiseWeight.ValueChanged += miniTrackbarRainNoiseWeight_ValueChanged;
            // 
            // labelRainNoiseWeight
            // 
            labelRainNoiseWeight.AutoSize = true;
            labelRainNoiseWeight.Location = new Point(32, 21);
            labelRainNoiseWeight.Name = "labelRainNoiseWeight";
            labelRainNoiseWeight.Size = new Size(59, 13);
            labelRainNoiseWeight.TabIndex = 0;
            labelRainNoiseWeight.Text = "Weight = 9";
            // 
            // miniTrackbarRainNoiseSize
            // 
            miniTrackbarRainNoiseSize.Location = new Point(103, 44);
            miniTrackbarRainNoiseSize.Maximum = 100;
            miniTrackbarRainNoiseSize.Name = "miniTrackbarRainNoiseSize";
            miniTrackbarRainNoiseSize.Orientation = Orientation.Horizontal;
            miniTrackbarRainNoiseSize.Size = new Size(136, 19);
            miniTrackbarRainNoiseSize.TabIndex = 3;
            miniTrackbarRainNoiseSize.TickFrequency = 5;
            miniTrackbarRainNoiseSize.Value = 50;
            miniTrackbarRainNoiseSize.ValueChanged += miniTrackbarRainNoiseSize_ValueChanged;
            // 
            // labelRainNoiseSize
            // 
            labelRainNoiseSize.AutoSize = true;
            labelRainNoiseSize.Location = new Point(7, 46);
            labelRainNoiseSize.Name = "labelRainNoiseSize";
            labelRainNoiseSize.Size = new Size(90, 13);
            labelRainNoiseSize.TabIndex = 2;
            labelRainNoiseSize.Text = "Feature Size = 50";
            // 
            // buttonGenerateRainNoise
            // 
            buttonGenerateRainNoise.Location = new Point(9, 94);
            buttonGenerateRainNoise.Name = "buttonGenerateRainNoise";
            buttonGenerateRainNoise.Size = new Size(230, 23);
            buttonGenerateRainNoise.TabIndex = 6;
            buttonGenerateRainNoise.Text = "Generate New Noise Field";
            buttonGenerateRainNoise.UseVisualStyleBackColor = true;
            buttonGenerateRainNoise.Click += buttonGenerateRainNoise_Click;
            // 
            // panelRainMap
            // 
            panelRainMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelRainMap.AutoScroll = true;
            panelRainMap.BorderStyle = BorderStyle.Fixed3D;
            panelRainMap.Controls.Add(groupBoxRainShadow);
            panelRainMap.Controls.Add(groupBoxRainMap);
            panelRainMap.Controls.Add(groupBoxRainNoise);
            panelRainMap.Location = new Point(0, 0);
            panelRainMap.Name = "panelRainMap";
            panelRainMap.Size = new Size(572, 595);
            panelRainMap.TabIndex = 3;
            // 
            // groupBoxRainShadow
            // 
            groupBoxRainShadow.AutoSize = true;
            groupBoxRainShadow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxRainShadow.Controls.Add(picBoxRainShadow);
            groupBoxRainShadow.Location = new Point(3, 97);
            groupBoxRainShadow.Name = "groupBoxRainShadow";
            groupBoxRainShadow.Size = new Size(112, 88);
            groupBoxRainShadow.TabIndex = 0;
            groupBoxRainShadow.TabStop = false;
            groupBoxRainShadow.Text = "Rain Shadow Map";
            groupBoxRainShadow.SizeChanged += groupBoxRainShadow_SizeChanged;
            // 
            // picBoxRainShadow
            // 
            picBoxRainShadow.Location = new Point(6, 19);
            picBoxRainShadow.Name = "picBoxRainShadow";
            picBoxRainShadow.Size = new Size(100, 50);
            picBoxRainShadow.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxRainShadow.TabIndex = 0;
            picBoxRainShadow.TabStop = false;
            // 
            // groupBoxRainMap
            // 
            groupBoxRainMap.AutoSize = true;
            groupBoxRainMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxRainMap.Controls.Add(picBoxRainMap);
            groupBoxRainMap.Location = new Point(3, 3);
            groupBoxRainMap.Name = "groupBoxRainMap";
            groupBoxRainMap.Size = new Size(112, 88);
            groupBoxRainMap.TabIndex = 1;
            groupBoxRainMap.TabStop = false;
            groupBoxRainMap.Text = "Rainfall Map";
            groupBoxRainMap.SizeChanged += groupBoxRainMap_SizeChanged;
            // 
            // picBoxRainMap
            // 
            picBoxRainMap.Location = new Point(6, 19);
            picBoxRainMap.Name = "picBoxRainMap";
            picBoxRainMap.Size = new Size(100, 50);
            picBoxRainMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxRainMap.TabIndex = 0;
            picBoxRainMap.TabStop = false;
            picBoxRainMap.MouseDown += picBoxRainMap_MouseDown;
            picBoxRainMap.MouseMove += picBoxRainMap_MouseMove;
            picBoxRainMap.MouseUp += picBoxRainMap_MouseUp;
            // 
            // groupBoxRainNoise
            // 
            groupBoxRainNoise.AutoSize = true;
            groupBoxRainNoise.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxRainNoise.Controls.Add(picBoxRainNoise);
            groupBoxRainNoise.Location = new Point(4, 191);
            groupBoxRainNoise.Name = "groupBoxRainNoise";
            groupBoxRainNoise.Size = new Size(112, 88);
            groupBoxRainNoise.TabIndex = 2;
            groupBoxRainNoise.TabStop = false;
            groupBoxRainNoise.Text = "Noise Field";
            // 
            // picBoxRainNoise
            // 
            picBoxRainNoise.Location = new Point(6, 19);
            picBoxRainNoise.Name = "picBoxRainNoise";
            picBoxRainNoise.Size = new Size(100, 50);
            picBoxRainNoise.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxRainNoise.TabIndex = 0;
            picBoxRainNoise.TabStop = false;
            picBoxRainNoise.MouseDown += picBoxRainNoise_MouseDown;
            picBoxRainNoise.MouseMove += picBoxRainNoise_MouseMove;
            // 
            // tabDrain
            // 
            tabDrain.AutoScroll = true;
            tabDrain.Controls.Add(panel7);
            tabDrain.Controls.Add(panel6);
            tabDrain.Location = new Point(4, 22);
            tabDrain.Name = "tabDrain";
            tabDrain.Padding = new Padding(3);
            tabDrain.Size = new Size(846, 601);
            tabDrain.TabIndex = 3;
            tabDrain.Text = "Drainage Map";
            tabDrain.UseVisualStyleBackColor = true;
            tabDrain.Enter += tabDrain_Enter;
            tabDrain.Leave += tabDrain_Leave;
            // 
            // panel7
            // 
            panel7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel7.AutoSize = true;
            panel7.Controls.Add(groupBox20);
            panel7.Controls.Add(groupBox21);
            panel7.Controls.Add(groupBox22);
            panel7.Controls.Add(groupBox18);
            panel7.Controls.Add(groupBox12);
            panel7.Controls.Add(comboBoxDrainZoom);
            panel7.Controls.Add(label9);
            panel7.Location = new Point(575, 0);
            panel7.Name = "panel7";
            panel7.Size = new Size(268, 452);
            panel7.TabIndex = 17;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(miniTrackbarHills);
            groupBox20.Controls.Add(labelHills);
            groupBox20.Location = new Point(12, 127);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(245, 40);
            groupBox20.TabIndex = 4;
            groupBox20.TabStop = false;
            groupBox20.Text = "Percent Below Hills Threshold";
            // 
            // miniTrackbarHills
            // 
            miniTrackbarHills.Location = new Point(43, 13);
            miniTrackbarHills.Maximum = 100;
            miniTrackbarHills.Name = "miniTrackbarHills";
            miniTrackbarHills.Orientation = Orientation.Horizontal;
            miniTrackbarHills.Size = new Size(193, 21);
            miniTrackbarHills.TabIndex = 1;
            miniTrackbarHills.TickFrequency = 5;
            miniTrackbarHills.Value = 85;
            miniTrackbarHills.ValueChanged += miniTrackbarHills_ValueChanged;
            // 
            // labelHills
            // 
            labelHills.AutoSize = true;
            labelHills.Location = new Point(10, 19);
            labelHills.Name = "labelHills";
            labelHills.Size = new Size(27, 13);
            labelHills.TabIndex = 0;
            labelHills.Text = "%85";
            // 
            // groupBox21
            // 
            groupBox21.Controls.Add(miniTrackbarRocky);
            groupBox21.Controls.Add(labelRocky);
            groupBox21.Location = new Point(12, 81);
            groupBox21.Name = "groupBox21";
            groupBox21.Size = new Size(245, 40);
            groupBox21.TabIndex = 3;
            groupBox21.TabStop = false;
            groupBox21.Text = "Percent Below Rocky/Grass Threshold";
            // 
            // miniTrackbarRocky
            // 
            miniTrackbarRocky.Location = new Point(43, 13);
            miniTrackbarRocky.Maximum = 100;
            miniTrackbarRocky.Name = "miniTrackbarRocky";
            miniTrackbarRocky.Orientation = Orientation.Horizontal;
            miniTrackbarRocky.Size = new Size(193, 21);
            miniTrackbarRocky.TabIndex = 1;
            miniTrackbarRocky.TickFrequency = 5;
            miniTrackbarRocky.Value = 50;
            miniTrackbarRocky.ValueChanged += miniTrackbarRocky_ValueChanged;
            // 
            // labelRocky
            // 
            labelRocky.AutoSize = true;
            labelRocky.Location = new Point(10, 19);
            labelRocky.Name = "labelRocky";
            labelRocky.Size = new Size(27, 13);
            labelRocky.TabIndex = 0;
            labelRocky.Text = "%50";
            // 
            // groupBox22
            // 
            groupBox22.Controls.Add(miniTrackbarDune);
            groupBox22.Controls.Add(labelDune);
            groupBox22.Location = new Point(12, 35);
            groupBox22.Name = "groupBox22";
            groupBox22.Size = new Size(245, 40);
            groupBox22.TabIndex = 2;
            groupBox22.TabStop = false;
            groupBox22.Text = "Percent Below Dune/Swamp Threshold";
            // 
            // miniTrackbarDune
            // 
            miniTrackbarDune.Location = new Point(43, 13);
            miniTrackbarDune.Maximum = 100;
            miniTrackbarDune.Name = "miniTrackbarDune";
            miniTrackbarDune.Orientation = Orientation.Horizontal;
            miniTrackbarDune.Size = new Size(193, 21);
            miniTrackbarDune.TabIndex = 1;
            miniTrackbarDune.TickFrequency = 5;
            miniTrackbarDune.Value = 15;
            miniTrackbarDune.ValueChanged += miniTrackbarDune_ValueChanged;
            // 
            // labelDune
            // 
            labelDune.AutoSize = true;
            labelDune.Location = new Point(10, 19);
            labelDune.Name = "labelDune";
            labelDune.Size = new Size(27, 13);
            labelDune.TabIndex = 0;
            labelDune.Text = "%15";
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(label121);
            groupBox18.Controls.Add(upDownDrainFilterSize);
            groupBox18.Controls.Add(panelDrainFilterSize);
            groupBox18.Controls.Add(groupBox19);
            groupBox18.Controls.Add(buttonGenerateDrain);
            groupBox18.Location = new Point(12, 173);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(245, 144);
            groupBox18.TabIndex = 5;
            groupBox18.TabStop = false;
            groupBox18.Text = "Elevation Standard Deviation Map";
            // 
            // label121
            // 
            label121.AutoSize = true;
            label121.Location = new Point(48, 35);
            label121.Name = "label121";
            label121.Size = new Size(55, 13);
            label121.TabIndex = 0;
            label121.Text = "Filter Size:";
            // 
            // upDownDrainFilterSize
            // 
            upDownDrainFilterSize.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            upDownDrainFilterSize.Location = new Point(104, 33);
            upDownDrainFilterSize.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            upDownDrainFilterSize.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            upDownDrainFilterSize.Name = "upDownDrainFilterSize";
            upDownDrainFilterSize.Size = new Size(52, 20);
            upDownDrainFilterSize.TabIndex = 1;
            upDownDrainFilterSize.Value = new decimal(new int[] { 15, 0, 0, 0 });
            upDownDrainFilterSize.ValueChanged += upDownDrainFilterSize_ValueChanged;
            // 
            // panelDrainFilterSize
            // 
            panelDrainFilterSize.BackColor = Color.DimGray;
            panelDrainFilterSize.BorderStyle = BorderStyle.FixedSingle;
            panelDrainFilterSize.Location = new Point(162, 31);
            panelDrainFilterSize.Name = "panelDrainFilterSize";
            panelDrainFilterSize.Size = new Size(15, 15);
            panelDrainFilterSize.TabIndex = 2;
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(miniTrackbarStdDevWeight);
            groupBox19.Controls.Add(labelStdDevWeight);
            groupBox19.Location = new Point(6, 65);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(230, 40);
            groupBox19.TabIndex = 3;
            groupBox19.TabStop = false;
            groupBox19.Text = "Elevation Standard Deviation Map Weight";
            // 
            // miniTrackbarStdDevWeight
            // 
            miniTrackbarStdDevWeight.Location = new Point(43, 13);
            miniTrackbarStdDevWeight.Maximum = 100;
            miniTrackbarStdDevWeight.Name = "miniTrackbarStdDevWeight";
            miniTrackbarStdDevWeight.Orientation = Orientation.Horizontal;
            miniTrackbarStdDevWeight.Size = new Size(181, 21);
            miniTrackbarStdDevWeight.TabIndex = 1;
            miniTrackbarStdDevWeight.TickFrequency = 5;
            miniTrackbarStdDevWeight.Value = 100;
            miniTrackbarStdDevWeight.ValueChanged += miniTrackbarStdDevWeight_ValueChanged;
            // 
            // labelStdDevWeight
            // 
            labelStdDevWeight.AutoSize = true;
            labelStdDevWeight.Location = new Point(10, 19);
            labelStdDevWeight.Name = "labelStdDevWeight";
            labelStdDevWeight.Size = new Size(25, 13);
            labelStdDevWeight.TabIndex = 0;
            labelStdDevWeight.Text = "100";
            // 
            // buttonGenerateDrain
            // 
            buttonGenerateDrain.Location = new Point(7, 111);
            buttonGenerateDrain.Name = "buttonGenerateDrain";
            buttonGenerateDrain.Size = new Size(229, 23);
            buttonGenerateDrain.TabIndex = 4;
            buttonGenerateDrain.Text = "Generate Elevation Standard Deviation Map";
            buttonGenerateDrain.UseVisualStyleBackColor = true;
            buttonGenerateDrain.Click += buttonGenerateDrain_Click;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(miniTrackbarDrainNoiseSmoothness);
            groupBox12.Controls.Add(labelDrainNoiseSmoothness);
            groupBox12.Controls.Add(miniTrackbarDrainNoiseWeight);
            groupBox12.Controls.Add(labelDrainNoiseWeight);
            groupBox12.Controls.Add(miniTrackbarDrainNoiseSize);
            groupBox12.Controls.Add(labelDrainNoiseSize);
            groupBox12.Controls.Add(buttonGenerateDrainNoise);
            groupBox12.Location = new Point(12, 323);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(245, 126);
            groupBox12.TabIndex = 6;
            groupBox12.TabStop = false;
            groupBox12.Text = "Noise Control";
            // 
            // miniTrackbarDrainNoiseSmoothness
            // 
            miniTrackbarDrainNoiseSmoothness.Location = new Point(103, 69);
            miniTrackbarDrainNoiseSmoothness.Maximum = 100;
            miniTrackbarDrainNoiseSmoothness.Name = "miniTrackbarDrainNoiseSmoothness";
            miniTrackbarDrainNoiseSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarDrainNoiseSmoothness.Size = new Size(136, 19);
            miniTrackbarDrainNoiseSmoothness.TabIndex = 5;
            miniTrackbarDrainNoiseSmoothness.TickFrequency = 5;
            miniTrackbarDrainNoiseSmoothness.Value = 50;
            miniTrackbarDrainNoiseSmoothness.ValueChanged += miniTrackbarDrainNoiseSmoothness_ValueChanged;
            // 
            // labelDrainNoiseSmoothness
            // 
            labelDrainNoiseSmoothness.AutoSize = true;
            labelDrainNoiseSmoothness.Location = new Point(7, 71);
            labelDrainNoiseSmoothness.Name = "labelDrainNoiseSmoothness";
            labelDrainNoiseSmoothness.Size = new Size(89, 13);
            labelDrainNoiseSmoothness.TabIndex = 4;
            labelDrainNoiseSmoothness.Text = "Smoothness = 50";
            // 
            // miniTrackbarDrainNoiseWeight
            // 
            miniTrackbarDrainNoiseWeight.Location = new Point(103, 19);
            miniTrackbarDrainNoiseWeight.Maximum = 100;
            miniTrackbarDrainNoiseWeight.Name = "miniTrackbarDrainNoiseWeight";
            miniTrackbarDrainNoiseWeight.Orientation = Orientation.Horizontal;
            miniTrackbarDrainNoiseWeight.Size = new Size(136, 19);
            miniTrackbarDrainNoiseWeight.TabIndex = 1;
            miniTrackbarDrainNoiseWeight.TickFrequency = 5;
            miniTrackbarDrainNoiseWeight.Value = 9;
            miniTrackbarDrainNoiseWeight.ValueChanged += miniTrackbarDrainNoiseWeight_ValueChanged;
            // 
            // labelDrainNoiseWeight
            // 
            labelDrainNoiseWeight.AutoSize = true;
            labelDrainNoiseWeight.Location = new Point(32, 21);
            labelDrainNoiseWeight.Name = "labelDrainNoiseWeight";
            labelDrainNoiseWeight.Size = new Size(59, 13);
            labelDrainNoiseWeight.TabIndex = 0;
            labelDrainNoiseWeight.Text = "Weight = 9";
            // 
            // miniTrackbarDrainNoiseSize
            // 
            miniTrackbarDrainNoiseSize.Location = new Point(103, 44);
            miniTrackbarDrainNoiseSize.Maximum = 100;
            miniTrackbarDrainNoiseSize.Name = "miniTrackbarDrainNoiseSize";
            miniTrackbarDrainNoiseSize.Orientation = Orientation.Horizontal;
            miniTrackbarDrainNoiseSize.Size = new Size(136, 19);
            miniTrackbarDrainNoiseSize.TabIndex = 3;
            miniTrackbarDrainNoiseSize.TickFrequency = 5;
            miniTrackbarDrainNoiseSize.Value = 50;
            miniTrackbarDrainNoiseSize.ValueChanged += miniTrackbarDrainNoiseSize_ValueChanged;
            // 
            // labelDrainNoiseSize
            // 
            labelDrainNoiseSize.AutoSize = true;
            labelDrainNoiseSize.Location = new Point(7, 46);
            labelDrainNoiseSize.Name = "labelDrainNoiseSize";
            labelDrainNoiseSize.Size = new Size(90, 13);
            labelDrainNoiseSize.TabIndex = 2;
            labelDrainNoiseSize.Text = "Feature Size = 50";
            // 
            // buttonGenerateDrainNoise
            // 
            buttonGenerateDrainNoise.Location = new Point(9, 94);
            buttonGenerateDrainNoise.Name = "buttonGenerateDrainNoise";
            buttonGenerateDrainNoise.Size = new Size(230, 23);
            buttonGenerateDrainNoise.TabIndex = 6;
            buttonGenerateDrainNoise.Text = "Generate New Noise Field";
            buttonGenerateDrainNoise.UseVisualStyleBackColor = true;
            buttonGenerateDrainNoise.Click += buttonGenerateDrainNoise_Click;
            // 
            // comboBoxDrainZoom
            // 
            comboBoxDrainZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDrainZoom.FormattingEnabled = true;
            comboBoxDrainZoom.Items.AddRange(new object[] { "100%", "200%", "300%", "400%", "500%", "600%", "700%", "800%" });
            comboBoxDrainZoom.Location = new Point(135, 8);
            comboBoxDrainZoom.Name = "comboBoxDrainZoom";
            comboBoxDrainZoom.Size = new Size(64, 21);
            comboBoxDrainZoom.TabIndex = 1;
            comboBoxDrainZoom.SelectedIndexChanged += comboBoxDrainZoom_SelectedIndexChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(66, 11);
            label9.Name = "label9";
            label9.Size = new Size(63, 13);
            label9.TabIndex = 0;
            label9.Text = "Zoom Level";
            // 
            // panel6
            // 
            panel6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel6.AutoScroll = true;
            panel6.BorderStyle = BorderStyle.Fixed3D;
            panel6.Controls.Add(groupBoxDrainNoise);
            panel6.Controls.Add(groupBoxStdDev);
            panel6.Controls.Add(groupBoxDrainMap);
            panel6.Location = new Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new Size(572, 595);
            panel6.TabIndex = 4;
            // 
            // groupBoxDrainNoise
            // 
            groupBoxDrainNoise.AutoSize = true;
            groupBoxDrainNoise.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxDrainNoise.Controls.Add(picBoxDrainNoise);
            groupBoxDrainNoise.Location = new Point(4, 189);
            groupBoxDrainNoise.Name = "groupBoxDrainNoise";
            groupBoxDrainNoise.Size = new Size(112, 88);
            groupBoxDrainNoise.TabIndex = 3;
            groupBoxDrainNoise.TabStop = false;
            groupBoxDrainNoise.Text = "Noise Field";
            // 
            // picBoxDrainNoise
            // 
            picBoxDrainNoise.Location = new Point(6, 19);
            picBoxDrainNoise.Name = "picBoxDrainNoise";
            picBoxDrainNoise.Size = new Size(100, 50);
            picBoxDrainNoise.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxDrainNoise.TabIndex = 0;
            picBoxDrainNoise.TabStop = false;
            picBoxDrainNoise.MouseDown += picBoxDrainNoise_MouseDown;
            picBoxDrainNoise.MouseMove += picBoxDrainNoise_MouseMove;
            // 
            // groupBoxStdDev
            // 
            groupBoxStdDev.AutoSize = true;
            groupBoxStdDev.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxStdDev.Controls.Add(picBoxStdDev);
            groupBoxStdDev.Location = new Point(3, 97);
            groupBoxStdDev.Name = "groupBoxStdDev";
            groupBoxStdDev.Size = new Size(112, 88);
            groupBoxStdDev.TabIndex = 3;
            groupBoxStdDev.TabStop = false;
            groupBoxStdDev.Text = "Elevation Standard Deviation Map";
            groupBoxStdDev.SizeChanged += groupBoxStdDev_SizeChanged;
            // 
            // picBoxStdDev
            // 
            picBoxStdDev.Location = new Point(6, 19);
            picBoxStdDev.Name = "picBoxStdDev";
            picBoxStdDev.Size = new Size(100, 50);
            picBoxStdDev.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxStdDev.TabIndex = 0;
            picBoxStdDev.TabStop = false;
            // 
            // groupBoxDrainMap
            // 
            groupBoxDrainMap.AutoSize = true;
            groupBoxDrainMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxDrainMap.Controls.Add(picBoxDrainMap);
            groupBoxDrainMap.Location = new Point(3, 3);
            groupBoxDrainMap.Name = "groupBoxDrainMap";
            groupBoxDrainMap.Size = new Size(112, 88);
            groupBoxDrainMap.TabIndex = 2;
            groupBoxDrainMap.TabStop = false;
            groupBoxDrainMap.Text = "Drainage Map";
            groupBoxDrainMap.SizeChanged += groupBoxDrainMap_SizeChanged;
            // 
            // picBoxDrainMap
            // 
            picBoxDrainMap.Location = new Point(6, 19);
            picBoxDrainMap.Name = "picBoxDrainMap";
            picBoxDrainMap.Size = new Size(100, 50);
            picBoxDrainMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxDrainMap.TabIndex = 0;
            picBoxDrainMap.TabStop = false;
            picBoxDrainMap.MouseDown += picBoxDrainMap_MouseDown;
            picBoxDrainMap.MouseMove += picBoxDrainMap_MouseMove;
            picBoxDrainMap.MouseUp += picBoxDrainMap_MouseUp;
            // 
            // tabVolcanism
            // 
            tabVolcanism.AutoScroll = true;
            tabVolcanism.Controls.Add(panel8);
            tabVolcanism.Controls.Add(panel2);
            tabVolcanism.Location = new Point(4, 22);
            tabVolcanism.Name = "tabVolcanism";
            tabVolcanism.Padding = new Padding(3);
            tabVolcanism.Size = new Size(846, 601);
            tabVolcanism.TabIndex = 7;
            tabVolcanism.Text = "Volcanism Map";
            tabVolcanism.UseVisualStyleBackColor = true;
            tabVolcanism.Enter += tabVolcanism_Enter;
            tabVolcanism.Leave += tabVolcanism_Leave;
            // 
            // panel8
            // 
            panel8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel8.AutoSize = true;
            panel8.Controls.Add(groupBox26);
            panel8.Controls.Add(groupBox27);
            panel8.Controls.Add(groupBox28);
            panel8.Controls.Add(groupBox29);
            panel8.Controls.Add(groupBox31);
            panel8.Controls.Add(comboBoxVolcZoom);
            panel8.Controls.Add(label126);
            panel8.Location = new Point(575, 0);
            panel8.Name = "panel8";
            panel8.Size = new Size(268, 488);
            panel8.TabIndex = 18;
            // 
            // groupBox26
            // 
            groupBox26.Controls.Add(miniTrackbarVolcZero);
            groupBox26.Controls.Add(labelVolcZero);
            groupBox26.Location = new Point(18, 35);
            groupBox26.Name = "groupBox26";
            groupBox26.Size = new Size(245, 40);
            groupBox26.TabIndex = 6;
            groupBox26.TabStop = false;
            groupBox26.Text = "Percent Below Zero Volcanism ";
            // 
            // miniTrackbarVolcZero
            // 
            miniTrackbarVolcZero.Location = new Point(43, 13);
            miniTrackbarVolcZero.Maximum = 100;
            miniTrackbarVolcZero.Name = "miniTrackbarVolcZero";
            miniTrackbarVolcZero.Orientation = Orientation.Horizontal;
            miniTrackbarVolcZero.Size = new Size(193, 21);
            miniTrackbarVolcZero.TabIndex = 1;
            miniTrackbarVolcZero.TickFrequency = 5;
            miniTrackbarVolcZero.Value = 70;
            miniTrackbarVolcZero.ValueChanged += miniTrackbarVolcZero_ValueChanged;
            // 
            // labelVolcZero
            // 
            labelVolcZero.AutoSize = true;
            labelVolcZero.Location = new Point(10, 19);
            labelVolcZero.Name = "labelVolcZero";
            labelVolcZero.Size = new Size(27, 13);
            labelVolcZero.TabIndex = 0;
            labelVolcZero.Text = "%70";
            // 
            // groupBox27
            // 
            groupBox27.Controls.Add(miniTrackbarVolcanoThresh);
            groupBox27.Controls.Add(labelVolcanoThresh);
            groupBox27.Location = new Point(18, 128);
            groupBox27.Name = "groupBox27";
            groupBox27.Size = new Size(245, 40);
            groupBox27.TabIndex = 3;
            groupBox27.TabStop = false;
            groupBox27.Text = "Percent Below Volcano Threshold";
            // 
            // miniTrackbarVolcanoThresh
            // 
            miniTrackbarVolcanoThresh.Location = new Point(43, 13);
            miniTrackbarVolcanoThresh.Maximum = 100;
            miniTrackbarVolcanoThresh.Name = "miniTrackbarVolcanoThresh";
            miniTrackbarVolcanoThresh.Orientation = Orientation.Horizontal;
            miniTrackbarVolcanoThresh.Size = new Size(193, 21);
            miniTrackbarVolcanoThresh.TabIndex = 1;
            miniTrackbarVolcanoThresh.TickFrequency = 5;
            miniTrackbarVolcanoThresh.Value = 85;
            miniTrackbarVolcanoThresh.ValueChanged += miniTrackbarVolcanoThresh_ValueChanged;
            // 
            // labelVolcanoThresh
            // 
            labelVolcanoThresh.AutoSize = true;
            labelVolcanoThresh.Location = new Point(10, 19);
            labelVolcanoThresh.Name = "labelVolcanoThresh";
            labelVolcanoThresh.Size = new Size(27, 13);
            labelVolcanoThresh.TabIndex = 0;
            labelVolcanoThresh.Text = "%85";
            // 
            // groupBox28
            // 
            groupBox28.Controls.Add(miniTrackbarVolcIg);
            groupBox28.Controls.Add(labelVolcIg);
            groupBox28.Location = new Point(18, 81);
            groupBox28.Name = "groupBox28";
            groupBox28.Size = new Size(245, 40);
            groupBox28.TabIndex = 2;
            groupBox28.TabStop = false;
            groupBox28.Text = "Percent Below Igneous Extrusive Threshold";
            // 
            // miniTrackbarVolcIg
            // 
            miniTrackbarVolcIg.Location = new Point(43, 13);
            miniTrackbarVolcIg.Maximum = 100;
            miniTrackbarVolcIg.Name = "miniTrackbarVolcIg";
            miniTrackbarVolcIg.Orientation = Orientation.Horizontal;
            miniTrackbarVolcIg.Size = new Size(193, 21);
            miniTrackbarVolcIg.TabIndex = 1;
            miniTrackbarVolcIg.TickFrequency = 5;
            miniTrackbarVolcIg.Value = 70;
            miniTrackbarVolcIg.ValueChanged += miniTrackbarVolcIg_ValueChanged;
            // 
            // labelVolcIg
            // 
            labelVolcIg.AutoSize = true;
            labelVolcIg.Location = new Point(10, 19);
            labelVolcIg.Name = "labelVolcIg";
            labelVolcIg.Size = new Size(27, 13);
            labelVolcIg.TabIndex = 0;
            labelVolcIg.Text = "%70";
            // 
            // groupBox29
            // 
            groupBox29.Controls.Add(groupBox24);
            groupBox29.Controls.Add(groupBox23);
            groupBox29.Controls.Add(groupBox30);
            groupBox29.Controls.Add(buttonGenVolcCuspMap);
            groupBox29.Location = new Point(18, 174);
            groupBox29.Name = "groupBox29";
            groupBox29.Size = new Size(245, 174);
            groupBox29.TabIndex = 4;
            groupBox29.TabStop = false;
            groupBox29.Text = "Elevation Cusp Map";
            // 
            // groupBox24
            // 
            groupBox24.Controls.Add(miniTrackbarVolcLowCusp);
            groupBox24.Controls.Add(labelVolcLowCusp);
            groupBox24.Location = new Point(6, 59);
            groupBox24.Name = "groupBox24";
            groupBox24.Size = new Size(230, 40);
            groupBox24.TabIndex = 1;
            groupBox24.TabStop = false;
            groupBox24.Text = "Lower Elevation Cusp";
            // 
            // miniTrackbarVolcLowCusp
            // 
            miniTrackbarVolcLowCusp.Location = new Point(43, 13);
            miniTrackbarVolcLowCusp.Maximum = 100;
            miniTrackbarVolcLowCusp.Name = "miniTrackbarVolcLowCusp";
            miniTrackbarVolcLowCusp.Orientation = Orientation.Horizontal;
            miniTrackbarVolcLowCusp.Size = new Size(181, 21);
            miniTrackbarVolcLowCusp.TabIndex = 1;
            miniTrackbarVolcLowCusp.TickFrequency = 5;
            miniTrackbarVolcLowCusp.Value = 25;
            miniTrackbarVolcLowCusp.ValueChanged += miniTrackbarVolcLowCusp_ValueChanged;
            // 
            // labelVolcLowCusp
            // 
            labelVolcLowCusp.AutoSize = true;
            labelVolcLowCusp.Location = new Point(10, 19);
            labelVolcLowCusp.Name = "labelVolcLowCusp";
            labelVolcLowCusp.Size = new Size(19, 13);
            labelVolcLowCusp.TabIndex = 0;
            labelVolcLowCusp.Text = "25";
            // 
            // groupBox23
            // 
            groupBox23.Controls.Add(miniTrackbarVolcHighCusp);
            groupBox23.Controls.Add(labelVolcHighCusp);
            groupBox23.Location = new Point(6, 19);
            groupBox23.Name = "groupBox23";
            groupBox23.Size = new Size(230, 40);
            groupBox23.TabIndex = 0;
            groupBox23.TabStop = false;
            groupBox23.Text = "Higher Elevation Cusp";
            // 
            // miniTrackbarVolcHighCusp
            // 
            miniTrackbarVolcHighCusp.Location = new Point(43, 13);
            miniTrackbarVolcHighCusp.Maximum = 100;
            miniTrackbarVolcHighCusp.Name = "miniTrackbarVolcHighCusp";
            miniTrackbarVolcHighCusp.Orientation = Orientation.Horizontal;
            miniTrackbarVolcHighCusp.Size = new Size(181, 21);
            miniTrackbarVolcHighCusp.TabIndex = 1;
            miniTrackbarVolcHighCusp.TickFrequency = 5;
            miniTrackbarVolcHighCusp.Value = 75;
            miniTrackbarVolcHighCusp.ValueChanged += miniTrackbarVolcHighCusp_ValueChanged;
            // 
            // labelVolcHighCusp
            // 
            labelVolcHighCusp.AutoSize = true;
            labelVolcHighCusp.Location = new Point(10, 19);
            labelVolcHighCusp.Name = "labelVolcHighCusp";
            labelVolcHighCusp.Size = new Size(19, 13);
            labelVolcHighCusp.TabIndex = 0;
            labelVolcHighCusp.Text = "75";
            // 
            // groupBox30
            // 
            groupBox30.Controls.Add(miniTrackbarVolcCuspWeight);
            groupBox30.Controls.Add(labelVolcCuspWeight);
            groupBox30.Location = new Point(6, 99);
            groupBox30.Name = "groupBox30";
            groupBox30.Size = new Size(230, 40);
            groupBox30.TabIndex = 2;
            groupBox30.TabStop = false;
            groupBox30.Text = "Elevation Cusp Map Weight";
            // 
            // miniTrackbarVolcCuspWeight
            // 
            miniTrackbarVolcCuspWeight.Location = new Point(43, 13);
            miniTrackbarVolcCuspWeight.Maximum = 100;
            miniTrackbarVolcCuspWeight.Name = "miniTrackbarVolcCuspWeight";
            miniTrackbarVolcCuspWeight.Orientation = Orientation.Horizontal;
            miniTrackbarVolcCuspWeight.Size = new Size(181, 21);
            miniTrackbarVolcCuspWeight.TabIndex = 1;
            miniTrackbarVolcCuspWeight.TickFrequency = 5;
            miniTrackbarVolcCuspWeight.Value = 100;
            miniTrackbarVolcCuspWeight.ValueChanged += miniTrackbarVolcCuspWeight_ValueChanged;
            // 
            // labelVolcCuspWeight
            // 
            labelVolcCuspWeight.AutoSize = true;
            labelVolcCuspWeight.Location = new Point(10, 19);
            labelVolcCuspWeight.Name = "labelVolcCuspWeight";
            labelVolcCuspWeight.Size = new Size(25, 13);
            labelVolcCuspWeight.TabIndex = 0;
            labelVolcCuspWeight.Text = "100";
            // 
            // buttonGenVolcCuspMap
            // 
            buttonGenVolcCuspMap.Location = new Point(7, 145);
            buttonGenVolcCuspMap.Name = "buttonGenVolcCuspMap";
            buttonGenVolcCuspMap.Size = new Size(229, 23);
            buttonGenVolcCuspMap.TabIndex = 3;
            buttonGenVolcCuspMap.Text = "Generate Elevation Cusp Map";
            buttonGenVolcCuspMap.UseVisualStyleBackColor = true;
            buttonGenVolcCuspMap.Click += buttonGenVolcCuspMap_Click;
            // 
            // groupBox31
            // 
            groupBox31.Controls.Add(miniTrackbarVolcNoiseSmoothness);
            groupBox31.Controls.Add(labelVolcNoiseSmoothness);
            groupBox31.Controls.Add(miniTrackbarVolcNoiseWeight);
            groupBox31.Controls.Add(labelVolcNoiseWeight);
            groupBox31.Controls.Add(miniTrackbarVolcNoiseSize);
            groupBox31.Controls.Add(labelVolcNoiseSize);
            groupBox31.Controls.Add(buttonGenVolcNoise);
            groupBox31.Location = new Point(18, 354);
            groupBox31.Name = "groupBox31";
            groupBox31.Size = new Size(245, 126);
            groupBox31.TabIndex = 5;
            groupBox31.TabStop = false;
            groupBox31.Text = "Noise Control";
            // 
            // miniTrackbarVolcNoiseSmoothness
            // 
            miniTrackbarVolcNoiseSmoothness.Location = new Point(103, 69);
            miniTrackbarVolcNoiseSmoothness.Maximum = 100;
            miniTrackbarVolcNoiseSmoothness.Name = "miniTrackbarVolcNoiseSmoothness";
            miniTrackbarVolcNoiseSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarVolcNoiseSmoothness.Size = new Size(136, 19);
            miniTrackbarVolcNoiseSmoothness.TabIndex = 5;
            miniTrackbarVolcNoiseSmoothness.TickFrequency = 5;
            miniTrackbarVolcNoiseSmoothness.Value = 50;
            miniTrackbarVolcNoiseSmoothness.ValueChanged += miniTrackbarVolcNoiseSmoothness_ValueChanged;
            // 
            // labelVolcNoiseSmoothness
            // 
            labelVolcNoiseSmoothness.AutoSize = true;
            labelVolcNoiseSmoothness.Location = new Point(7, 71);
            labelVolcNoiseSmoothness.Name = "labelVolcNoiseSmoothness";
            labelVolcNoiseSmoothness.Size = new Size(89, 13);
            labelVolcNoiseSmoothness.TabIndex = 4;
            labelVolcNoiseSmoothness.Text = "Smoothness = 50";
            // 
            // miniTrackbarVolcNoiseWeight
            // 
            miniTrackbarVolcNoiseWeight.Location = new Point(103, 19);
            miniTrackbarVolcNoiseWeight.Maximum = 100;
            miniTrackbarVolcNoiseWeight.Name = "miniTrackbarVolcNoiseWeight";
            miniTrackbarVolcNoiseWeight.Orientation = Orientation.Horizontal;
            miniTrackbarVolcNoiseWeight.Size = new Size(136, 19);
            miniTrackbarVolcNoiseWeight.TabIndex = 1;
            miniTrackbarVolcNoiseWeight.TickFrequency = 5;
            miniTrackbarVolcNoiseWeight.Value = 50;
            miniTrackbarVolcNoiseWeight.ValueChanged += miniTrackbarVolcNoiseWeight_ValueChanged;
            // 
            // labelVolcNoiseWeight
            // 
            labelVolcNoiseWeight.AutoSize = true;
            labelVolcNoiseWeight.Location = new Point(32, 21);
            labelVolcNoiseWeight.Name = "labelVolcNoiseWeight";
            labelVolcNoiseWeight.Size = new Size(65, 13);
            labelVolcNoiseWeight.TabIndex = 0;
            labelVolcNoiseWeight.Text = "Weight = 50";
            // 
            // miniTrackbarVolcNoiseSize
            // 
            miniTrackbarVolcNoiseSize.Location = new Point(103, 44);
            miniTrackbarVolcNoiseSize.Maximum = 100;
            miniTrackbarVolcNoiseSize.Name = "miniTrackbarVolcNoiseSize";
            miniTrackbarVolcNoiseSize.Orientation = Orientation.Horizontal;
            miniTrackbarVolcNoiseSize.Size = new Size(136, 19);
            miniTrackbarVolcNoiseSize.TabIndex = 3;
            miniTrackbarVolcNoiseSize.TickFrequency = 5;
            miniTrackbarVolcNoiseSize.Value = 50;
            miniTrackbarVolcNoiseSize.ValueChanged += miniTrackbarVolcNoiseSize_ValueChanged;
            // 
            // labelVolcNoiseSize
            // 
            labelVolcNoiseSize.AutoSize = true;
            labelVolcNoiseSize.Location = new Point(7, 46);
            labelVolcNoiseSize.Name = "labelVolcNoiseSize";
            labelVolcNoiseSize.Size = new Size(90, 13);
            labelVolcNoiseSize.TabIndex = 2;
            labelVolcNoiseSize.Text = "Feature Size = 50";
            // 
            // buttonGenVolcNoise
            // 
            buttonGenVolcNoise.Location = new Point(9, 94);
            buttonGenVolcNoise.Name = "buttonGenVolcNoise";
            buttonGenVolcNoise.Size = new Size(230, 23);
            buttonGenVolcNoise.TabIndex = 6;
            buttonGenVolcNoise.Text = "Generate New Noise Field";
            buttonGenVolcNoise.UseVisualStyleBackColor = true;
            buttonGenVolcNoise.Click += buttonGenVolcNoise_Click;
            // 
            // comboBoxVolcZoom
            // 
            comboBoxVolcZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxVolcZoom.FormattingEnabled = true;
            comboBoxVolcZoom.Items.AddRange(new object[] { "100%", "200%", "300%", "400%", "500%", "600%", "700%", "800%" });
            comboBoxVolcZoom.Location = new Point(135, 8);
            comboBoxVolcZoom.Name = "comboBoxVolcZoom";
            comboBoxVolcZoom.Size = new Size(64, 21);
            comboBoxVolcZoom.TabIndex = 1;
            comboBoxVolcZoom.SelectedIndexChanged += comboBoxVolcZoom_SelectedIndexChanged;
            // 
            // label126
            // 
            label126.AutoSize = true;
            label126.Location = new Point(66, 11);
            label126.Name = "label126";
            label126.Size = new Size(63, 13);
            label126.TabIndex = 0;
            label126.Text = "Zoom Level";
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel2.AutoScroll = true;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(groupBoxVolcNoise);
            panel2.Controls.Add(groupBoxVolcCusp);
            panel2.Controls.Add(groupBoxVolcMap);
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(572, 595);
            panel2.TabIndex = 5;
            // 
            // groupBoxVolcNoise
            // 
            groupBoxVolcNoise.AutoSize = true;
            groupBoxVolcNoise.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxVolcNoise.Controls.Add(picBoxVolcNoise);
            groupBoxVolcNoise.Location = new Point(4, 189);
            groupBoxVolcNoise.Name = "groupBoxVolcNoise";
            groupBoxVolcNoise.Size = new Size(112, 88);
            groupBoxVolcNoise.TabIndex = 3;
            groupBoxVolcNoise.TabStop = false;
            groupBoxVolcNoise.Text = "Noise Field";
            // 
            // picBoxVolcNoise
            // 
            picBoxVolcNoise.Location = new Point(6, 19);
            picBoxVolcNoise.Name = "picBoxVolcNoise";
            picBoxVolcNoise.Size = new Size(100, 50);
            picBoxVolcNoise.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxVolcNoise.TabIndex = 0;
            picBoxVolcNoise.TabStop = false;
            picBoxVolcNoise.MouseDown += picBoxVolcNoise_MouseDown;
            picBoxVolcNoise.MouseMove += picBoxVolcNoise_MouseMove;
            // 
            // groupBoxVolcCusp
            // 
            groupBoxVolcCusp.AutoSize = true;
            groupBoxVolcCusp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxVolcCusp.Controls.Add(picBoxVolcCusp);
            groupBoxVolcCusp.Location = new Point(3, 97);
            groupBoxVolcCusp.Name = "groupBoxVolcCusp";
            groupBoxVolcCusp.Size = new Size(112, 88);
            groupBoxVolcCusp.TabIndex = 3;
            groupBoxVolcCusp.TabStop = false;
            groupBoxVolcCusp.Text = "Elevation Cusp Map";
            groupBoxVolcCusp.SizeChanged += groupBoxVolcCusp_SizeChanged;
            // 
            // picBoxVolcCusp
            // 
            picBoxVolcCusp.Location = new Point(6, 19);
            picBoxVolcCusp.Name = "picBoxVolcCusp";
            picBoxVolcCusp.Size = new Size(100, 50);
            picBoxVolcCusp.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxVolcCusp.TabIndex = 0;
            picBoxVolcCusp.TabStop = false;
            // 
            // groupBoxVolcMap
            // 
            groupBoxVolcMap.AutoSize = true;
            groupBoxVolcMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxVolcMap.Controls.Add(picBoxVolcMap);
            groupBoxVolcMap.Location = new Point(3, 3);
            groupBoxVolcMap.Name = "groupBoxVolcMap";
            groupBoxVolcMap.Size = new Size(112, 88);
            groupBoxVolcMap.TabIndex = 2;
            groupBoxVolcMap.TabStop = false;
            groupBoxVolcMap.Text = "Volcanism Map";
            groupBoxVolcMap.SizeChanged += groupBoxVolcMap_SizeChanged;
            // 
            // picBoxVolcMap
            // 
            picBoxVolcMap.Location = new Point(6, 19);
            picBoxVolcMap.Name = "picBoxVolcMap";
            picBoxVolcMap.Size = new Size(100, 50);
            picBoxVolcMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxVolcMap.TabIndex = 0;
            picBoxVolcMap.TabStop = false;
            picBoxVolcMap.MouseDown += picBoxVolcMap_MouseDown;
            picBoxVolcMap.MouseMove += picBoxVolcMap_MouseMove;
            picBoxVolcMap.MouseUp += picBoxVolcMap_MouseUp;
            // 
            // tabSavage
            // 
            tabSavage.AutoScroll = true;
            tabSavage.Controls.Add(panel10);
            tabSavage.Controls.Add(panel9);
            tabSavage.Location = new Point(4, 22);
            tabSavage.Name = "tabSavage";
            tabSavage.Padding = new Padding(3);
            tabSavage.Size = new Size(846, 601);
            tabSavage.TabIndex = 6;
            tabSavage.Text = "Savagery Map";
            tabSavage.UseVisualStyleBackColor = true;
            tabSavage.Enter += tabSavage_Enter;
            tabSavage.Leave += tabSavage_Leave;
            // 
            // panel10
            // 
            panel10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel10.AutoSize = true;
            panel10.Controls.Add(groupBox33);
            panel10.Controls.Add(groupBox34);
            panel10.Controls.Add(groupBox35);
            panel10.Controls.Add(groupBox39);
            panel10.Controls.Add(comboBoxSavZoom);
            panel10.Controls.Add(label127);
            panel10.Location = new Point(575, 0);
            panel10.Name = "panel10";
            panel10.Size = new Size(268, 430);
            panel10.TabIndex = 19;
            // 
            // groupBox33
            // 
            groupBox33.Controls.Add(miniTrackbarSavNeutral);
            groupBox33.Controls.Add(labelSavNeutral);
            groupBox33.Location = new Point(12, 81);
            groupBox33.Name = "groupBox33";
            groupBox33.Size = new Size(245, 40);
            groupBox33.TabIndex = 3;
            groupBox33.TabStop = false;
            groupBox33.Text = "Percent Below Neutral Threshold";
            // 
            // miniTrackbarSavNeutral
            // 
            miniTrackbarSavNeutral.Location = new Point(43, 13);
            miniTrackbarSavNeutral.Maximum = 100;
            miniTrackbarSavNeutral.Name = "miniTrackbarSavNeutral";
            miniTrackbarSavNeutral.Orientation = Orientation.Horizontal;
            miniTrackbarSavNeutral.Size = new Size(193, 21);
            miniTrackbarSavNeutral.TabIndex = 1;
            miniTrackbarSavNeutral.TickFrequency = 5;
            miniTrackbarSavNeutral.Value = 66;
            miniTrackbarSavNeutral.ValueChanged += miniTrackbarSavNeutral_ValueChanged;
            // 
            // labelSavNeutral
            // 
            labelSavNeutral.AutoSize = true;
            labelSavNeutral.Location = new Point(10, 19);
            labelSavNeutral.Name = "labelSavNeutral";
            labelSavNeutral.Size = new Size(27, 13);
            labelSavNeutral.TabIndex = 0;
            labelSavNeutral.Text = "%66";
            // 
            // groupBox34
            // 
            groupBox34.Controls.Add(miniTrackbarSavBenign);
            groupBox34.Controls.Add(labelSavBenign);
            groupBox34.Location = new Point(12, 35);
            groupBox34.Name = "groupBox34";
            groupBox34.Size = new Size(245, 40);
            groupBox34.TabIndex = 2;
            groupBox34.TabStop = false;
            groupBox34.Text = "Percent Below Benign Threshold";
            // 
            // miniTrackbarSavBenign
            // 
            miniTrackbarSavBenign.Location = new Point(43, 13);
            miniTrackbarSavBenign.Maximum = 100;
            miniTrackbarSavBenign.Name = "miniTrackbarSavBenign";
            miniTrackbarSavBenign.Orientation = Orientation.Horizontal;
            miniTrackbarSavBenign.Size = new Size(193, 21);
            miniTrackbarSavBenign.TabIndex = 1;
            miniTrackbarSavBenign.TickFrequency = 5;
            miniTrackbarSavBenign.Value = 33;
            miniTrackbarSavBenign.ValueChanged += miniTrackbarSavBenign_ValueChanged;
            // 
            // labelSavBenign
            // 
            labelSavBenign.AutoSize = true;
            labelSavBenign.Location = new Point(10, 19);
            labelSavBenign.Name = "labelSavBenign";
            labelSavBenign.Size = new Size(27, 13);
            labelSavBenign.TabIndex = 0;
            labelSavBenign.Text = "%33";
            // 
            // groupBox35
            // 
            groupBox35.Controls.Add(groupBox25);
            groupBox35.Controls.Add(label10);
            groupBox35.Controls.Add(comboBoxSavGradType);
            groupBox35.Controls.Add(groupBox38);
            groupBox35.Controls.Add(buttonGenSavGradMap);
            groupBox35.Location = new Point(12, 127);
            groupBox35.Name = "groupBox35";
            groupBox35.Size = new Size(245, 174);
            groupBox35.TabIndex = 4;
            groupBox35.TabStop = false;
            groupBox35.Text = "Savagery Gradient Map";
            // 
            // groupBox25
            // 
            groupBox25.Controls.Add(buttonSetGradientCenter);
            groupBox25.Controls.Add(label119);
            groupBox25.Controls.Add(label11);
            groupBox25.Controls.Add(upDownSavHeartY);
            groupBox25.Controls.Add(upDownSavHeartX);
            groupBox25.Location = new Point(7, 43);
            groupBox25.Name = "groupBox25";
            groupBox25.Size = new Size(229, 48);
            groupBox25.TabIndex = 2;
            groupBox25.TabStop = false;
            groupBox25.Text = "Gradient Center Point";
            // 
            // buttonSetGradientCenter
            // 
            buttonSetGradientCenter.Enabled = false;
            buttonSetGradientCenter.ImageAlign = ContentAlignment.TopLeft;
            buttonSetGradientCenter.Location = new Point(10, 14);
            buttonSetGradientCenter.Name = "buttonSetGradientCenter";
            buttonSetGradientCenter.Size = new Size(26, 30);
            buttonSetGradientCenter.TabIndex = 0;
            buttonSetGradientCenter.TabStop = false;
            buttonSetGradientCenter.UseVisualStyleBackColor = true;
            buttonSetGradientCenter.Click += buttonSetGradientCenter_Click;
            // 
            // label119
            // 
            label119.AutoSize = true;
            label119.Location = new Point(141, 21);
            label119.Name = "label119";
            label119.Size = new Size(17, 13);
            label119.TabIndex = 3;
            label119.Text = "Y:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(47, 21);
            label11.Name = "label11";
            label11.Size = new Size(17, 13);
            label11.TabIndex = 1;
            label11.Text = "X:";
            // 
            // upDownSavHeartY
            // 
            upDownSavHeartY.Enabled = false;
            upDownSavHeartY.Location = new Point(164, 19);
            upDownSavHeartY.Maximum = new decimal(new int[] { 257, 0, 0, 0 });
            upDownSavHeartY.Name = "upDownSavHeartY";
            upDownSavHeartY.Size = new Size(59, 20);
            upDownSavHeartY.TabIndex = 4;
            upDownSavHeartY.ValueChanged += upDownSavHeartY_ValueChanged;
            // 
            // upDownSavHeartX
            // 
            upDownSavHeartX.Enabled = false;
            upDownSavHeartX.Location = new Point(70, 19);
            upDownSavHeartX.Maximum = new decimal(new int[] { 257, 0, 0, 0 });
            upDownSavHeartX.Name = "upDownSavHeartX";
            upDownSavHeartX.Size = new Size(59, 20);
            upDownSavHeartX.TabIndex = 2;
            upDownSavHeartX.ValueChanged += upDownSavHeartX_ValueChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(19, 19);
            label10.Name = "label10";
            label10.Size = new Size(77, 13);
            label10.TabIndex = 0;
            label10.Text = "Gradient Type:";
            // 
            // comboBoxSavGradType
            // 
            comboBoxSavGradType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSavGradType.FormattingEnabled = true;
            comboBoxSavGradType.Items.AddRange(new object[] { "Savage East", "Wild West", "Heart of Savagery", "Surrounded!" });
            comboBoxSavGradType.Location = new Point(103, 16);
            comboBoxSavGradType.Name = "comboBoxSavGradType";
            comboBoxSavGradType.Size = new Size(122, 21);
            comboBoxSavGradType.TabIndex = 1;
            comboBoxSavGradType.SelectedIndexChanged += comboBoxSavGradType_SelectedIndexChanged;
            // 
            // groupBox38
            // 
            groupBox38.Controls.Add(miniTrackbarSavGradWeight);
            groupBox38.Controls.Add(labelSavGradWeight);
            groupBox38.Location = new Point(6, 97);
            groupBox38.Name = "groupBox38";
            groupBox38.Size = new Size(230, 40);
            groupBox38.TabIndex = 3;
            groupBox38.TabStop = false;
            groupBox38.Text = "Savagery Gradient Map Weight";
            // 
            // miniTrackbarSavGradWeight
            // 
            miniTrackbarSavGradWeight.Location = new Point(43, 13);
            miniTrackbarSavGradWeight.Maximum = 100;
            miniTrackbarSavGradWeight.Name = "miniTrackbarSavGradWeight";
            miniTrackbarSavGradWeight.Orientation = Orientation.Horizontal;
            miniTrackbarSavGradWeight.Size = new Size(181, 21);
            miniTrackbarSavGradWeight.TabIndex = 1;
            miniTrackbarSavGradWeight.TickFrequency = 5;
            miniTrackbarSavGradWeight.Value = 100;
            miniTrackbarSavGradWeight.ValueChanged += miniTrackbarSavGradWeight_ValueChanged;
            // 
            // labelSavGradWeight
            // 
            labelSavGradWeight.AutoSize = true;
            labelSavGradWeight.Location = new Point(10, 19);
            labelSavGradWeight.Name = "labelSavGradWeight";
            labelSavGradWeight.Size = new Size(25, 13);
            labelSavGradWeight.TabIndex = 0;
            labelSavGradWeight.Text = "100";
            // 
            // buttonGenSavGradMap
            // 
            buttonGenSavGradMap.Location = new Point(7, 143);
            buttonGenSavGradMap.Name = "buttonGenSavGradMap";
            buttonGenSavGradMap.Size = new Size(229, 23);
            buttonGenSavGradMap.TabIndex = 4;
            buttonGenSavGradMap.Text = "Generate Savagery Gradient Map";
            buttonGenSavGradMap.UseVisualStyleBackColor = true;
            buttonGenSavGradMap.Click += buttonGenSavGradMap_Click;
            // 
            // groupBox39
            // 
            groupBox39.Controls.Add(miniTrackbarSavNoiseSmoothness);
            groupBox39.Controls.Add(labelSavNoiseSmoothness);
            groupBox39.Controls.Add(miniTrackbarSavNoiseWeight);
            groupBox39.Controls.Add(labelSavNoiseWeight);
            groupBox39.Controls.Add(miniTrackbarSavNoiseSize);
            groupBox39.Controls.Add(labelSavNoiseSize);
            groupBox39.Controls.Add(buttonGenSavNoiseMap);
            groupBox39.Location = new Point(12, 301);
            groupBox39.Name = "groupBox39";
            groupBox39.Size = new Size(245, 126);
            groupBox39.TabIndex = 5;
            groupBox39.TabStop = false;
            groupBox39.Text = "Noise Control";
            // 
            // miniTrackbarSavNoiseSmoothness
            // 
            miniTrackbarSavNoiseSmoothness.Location = new Point(103, 69);
            miniTrackbarSavNoiseSmoothness.Maximum = 100;
            miniTrackbarSavNoiseSmoothness.Name = "miniTrackbarSavNoiseSmoothness";
            miniTrackbarSavNoiseSmoothness.Orientation = Orientation.Horizontal;
            miniTrackbarSavNoiseSmoothness.Size = new Size(136, 19);
            miniTrackbarSavNoiseSmoothness.TabIndex = 5;
            miniTrackbarSavNoiseSmoothness.TickFrequency = 5;
            miniTrackbarSavNoiseSmoothness.Value = 50;
            miniTrackbarSavNoiseSmoothness.ValueChanged += miniTrackbarSavNoiseSmoothness_ValueChanged;
            // 
            // labelSavNoiseSmoothness
            // 
            labelSavNoiseSmoothness.AutoSize = true;
            labelSavNoiseSmoothness.Location = new Point(7, 71);
            labelSavNoiseSmoothness.Name = "labelSavNoiseSmoothness";
            labelSavNoiseSmoothness.Size = new Size(89, 13);
            labelSavNoiseSmoothness.TabIndex = 4;
            labelSavNoiseSmoothness.Text = "Smoothness = 50";
            // 
            // miniTrackbarSavNoiseWeight
            // 
            miniTrackbarSavNoiseWeight.Location = new Point(103, 19);
            miniTrackbarSavNoiseWeight.Maximum = 100;
            miniTrackbarSavNoiseWeight.Name = "miniTrackbarSavNoiseWeight";
            miniTrackbarSavNoiseWeight.Orientation = Orientation.Horizontal;
            miniTrackbarSavNoiseWeight.Size = new Size(136, 19);
            miniTrackbarSavNoiseWeight.TabIndex = 1;
            miniTrackbarSavNoiseWeight.TickFrequency = 5;
            miniTrackbarSavNoiseWeight.Value = 50;
            miniTrackbarSavNoiseWeight.ValueChanged += miniTrackbarSavNoiseWeight_ValueChanged;
            // 
            // labelSavNoiseWeight
            // 
            labelSavNoiseWeight.AutoSize = true;
            labelSavNoiseWeight.Location = new Point(32, 21);
            labelSavNoiseWeight.Name = "labelSavNoiseWeight";
            labelSavNoiseWeight.Size = new Size(65, 13);
            labelSavNoiseWeight.TabIndex = 0;
            labelSavNoiseWeight.Text = "Weight = 50";
            // 
            // miniTrackbarSavNoiseSize
            // 
            miniTrackbarSavNoiseSize.Location = new Point(103, 44);
            miniTrackbarSavNoiseSize.Maximum = 100;
            miniTrackbarSavNoiseSize.Name = "miniTrackbarSavNoiseSize";
            miniTrackbarSavNoiseSize.Orientation = Orientation.Horizontal;
            miniTrackbarSavNoiseSize.Size = new Size(136, 19);
            miniTrackbarSavNoiseSize.TabIndex = 3;
            miniTrackbarSavNoiseSize.TickFrequency = 5;
            miniTrackbarSavNoiseSize.Value = 50;
            miniTrackbarSavNoiseSize.ValueChanged += miniTrackbarSavNoiseSize_ValueChanged;
            // 
            // labelSavNoiseSize
            // 
            labelSavNoiseSize.AutoSize = true;
            labelSavNoiseSize.Location = new Point(7, 46);
            labelSavNoiseSize.Name = "labelSavNoiseSize";
            labelSavNoiseSize.Size = new Size(90, 13);
            labelSavNoiseSize.TabIndex = 2;
            labelSavNoiseSize.Text = "Feature Size = 50";
            // 
            // buttonGenSavNoiseMap
            // 
            buttonGenSavNoiseMap.Location = new Point(9, 94);
            buttonGenSavNoiseMap.Name = "buttonGenSavNoiseMap";
            buttonGenSavNoiseMap.Size = new Size(230, 23);
            buttonGenSavNoiseMap.TabIndex = 6;
            buttonGenSavNoiseMap.Text = "Generate New Noise Field";
            buttonGenSavNoiseMap.UseVisualStyleBackColor = true;
            buttonGenSavNoiseMap.Click += buttonGenSavNoiseMap_Click;
            // 
            // comboBoxSavZoom
            // 
            comboBoxSavZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSavZoom.FormattingEnabled = true;
            comboBoxSavZoom.Items.AddRange(new object[] { "100%", "200%", "300%", "400%", "500%", "600%", "700%", "800%" });
            comboBoxSavZoom.Location = new Point(135, 8);
            comboBoxSavZoom.Name = "comboBoxSavZoom";
            comboBoxSavZoom.Size = new Size(64, 21);
            comboBoxSavZoom.TabIndex = 1;
            comboBoxSavZoom.SelectedIndexChanged += comboBoxSavZoom_SelectedIndexChanged;
            // 
            // label127
            // 
            label127.AutoSize = true;
            label127.Location = new Point(66, 11);
            label127.Name = "label127";
            label127.Size = new Size(63, 13);
            label127.TabIndex = 0;
            label127.Text = "Zoom Level";
            // 
            // panel9
            // 
            panel9.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel9.AutoScroll = true;
            panel9.BorderStyle = BorderStyle.Fixed3D;
            panel9.Controls.Add(groupBoxSavNoise);
            panel9.Controls.Add(groupBoxSavGradMap);
            panel9.Controls.Add(groupBoxSavMap);
            panel9.Location = new Point(0, 0);
            panel9.Name = "panel9";
            panel9.Size = new Size(572, 595);
            panel9.TabIndex = 6;
            // 
            // groupBoxSavNoise
            // 
            groupBoxSavNoise.AutoSize = true;
            groupBoxSavNoise.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxSavNoise.Controls.Add(picBoxSavNoise);
            groupBoxSavNoise.Location = new Point(4, 189);
            groupBoxSavNoise.Name = "groupBoxSavNoise";
            groupBoxSavNoise.Size = new Size(112, 88);
            groupBoxSavNoise.TabIndex = 3;
            groupBoxSavNoise.TabStop = false;
            groupBoxSavNoise.Text = "Noise Field";
            // 
            // picBoxSavNoise
            // 
            picBoxSavNoise.Location = new Point(6, 19);
            picBoxSavNoise.Name = "picBoxSavNoise";
            picBoxSavNoise.Size = new Size(100, 50);
            picBoxSavNoise.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxSavNoise.TabIndex = 0;
            picBoxSavNoise.TabStop = false;
            picBoxSavNoise.MouseDown += picBoxSavNoise_MouseDown;
            picBoxSavNoise.MouseMove += picBoxSavNoise_MouseMove;
            // 
            // groupBoxSavGradMap
            // 
            groupBoxSavGradMap.AutoSize = true;
            groupBoxSavGradMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxSavGradMap.Controls.Add(picBoxSavGradMap);
            groupBoxSavGradMap.Location = new Point(3, 97);
            groupBoxSavGradMap.Name = "groupBoxSavGradMap";
            groupBoxSavGradMap.Size = new Size(112, 88);
            groupBoxSavGradMap.TabIndex = 3;
            groupBoxSavGradMap.TabStop = false;
            groupBoxSavGradMap.Text = "Savagery Gradient Map";
            groupBoxSavGradMap.SizeChanged += groupBoxSavGradMap_SizeChanged;
            // 
            // picBoxSavGradMap
            // 
            picBoxSavGradMap.Location = new Point(6, 19);
            picBoxSavGradMap.Name = "picBoxSavGradMap";
            picBoxSavGradMap.Size = new Size(100, 50);
            picBoxSavGradMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxSavGradMap.TabIndex = 0;
            picBoxSavGradMap.TabStop = false;
            // 
            // groupBoxSavMap
            // 
            groupBoxSavMap.AutoSize = true;
            groupBoxSavMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxSavMap.Controls.Add(picBoxSavMap);
            groupBoxSavMap.Location = new Point(3, 3);
            groupBoxSavMap.Name = "groupBoxSavMap";
            groupBoxSavMap.Size = new Size(112, 88);
            groupBoxSavMap.TabIndex = 2;
            groupBoxSavMap.TabStop = false;
            groupBoxSavMap.Text = "Savagery Map";
            groupBoxSavMap.SizeChanged += groupBoxSavMap_SizeChanged;
            // 
            // picBoxSavMap
            // 
            picBoxSavMap.Location = new Point(6, 19);
            picBoxSavMap.Name = "picBoxSavMap";
            picBoxSavMap.Size = new Size(100, 50);
            picBoxSavMap.SizeMode = PictureBoxSizeMode.AutoSize;
            picBoxSavMap.TabIndex = 0;
            picBoxSavMap.TabStop = false;
            picBoxSavMap.MouseDown += picBoxSavMap_MouseDown;
            picBoxSavMap.MouseMove += picBoxSavMap_MouseMove;
            picBoxSavMap.MouseUp += picBoxSavMap_MouseUp;
            // 
            // tabOptions
            // 
            tabOptions.AutoScroll = true;
            tabOptions.Controls.Add(label125);
            tabOptions.Controls.Add(label124);
            tabOptions.Controls.Add(upDownAutoSaveMinutes);
            tabOptions.Controls.Add(textBoxCharSetName);
            tabOptions.Controls.Add(buttonOpenCharSet);
            tabOptions.Controls.Add(label12);
            tabOptions.Location = new Point(4, 22);
            tabOptions.Name = "tabOptions";
            tabOptions.Padding = new Padding(3);
            tabOptions.Size = new Size(846, 601);
            tabOptions.TabIndex = 10;
            tabOptions.Text = "Options";
            tabOptions.UseVisualStyleBackColor = true;
            // 
            // label125
            // 
            label125.AutoSize = true;
            label125.Location = new Point(177, 38);
            label125.Name = "label125";
            label125.Size = new Size(43, 13);
            label125.TabIndex = 5;
            label125.Text = "minutes";
            // 
            // label124
            // 
            label124.AutoSize = true;
            label124.Location = new Point(31, 38);
            label124.Name = "label124";
            label124.Size = new Size(84, 13);
            label124.TabIndex = 3;
            label124.Text = "Auto save every";
            // 
            // upDownAutoSaveMinutes
            // 
            upDownAutoSaveMinutes.Location = new Point(121, 36);
            upDownAutoSaveMinutes.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            upDownAutoSaveMinutes.Name = "upDownAutoSaveMinutes";
            upDownAutoSaveMinutes.Size = new Size(50, 20);
            upDownAutoSaveMinutes.TabIndex = 4;
            upDownAutoSaveMinutes.ValueChanged += upDownAutoSaveMinutes_ValueChanged;
            // 
            // textBoxCharSetName
            // 
            textBoxCharSetName.Location = new Point(121, 10);
            textBoxCharSetName.Name = "textBoxCharSetName";
            textBoxCharSetName.ReadOnly = true;
            textBoxCharSetName.Size = new Size(153, 20);
            textBoxCharSetName.TabIndex = 1;
            textBoxCharSetName.TabStop = false;
            // 
            // buttonOpenCharSet
            // 
            buttonOpenCharSet.Location = new Point(280, 6);
            buttonOpenCharSet.Name = "buttonOpenCharSet";
            buttonOpenCharSet.Size = new Size(75, 23);
            buttonOpenCharSet.TabIndex = 2;
            buttonOpenCharSet.Text = "Browse";
            buttonOpenCharSet.UseVisualStyleBackColor = true;
            buttonOpenCharSet.Click += buttonOpenCharSet_Click;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(10, 13);
            label12.Name = "label12";
            label12.Size = new Size(105, 13);
            label12.TabIndex = 0;
            label12.Text = "DF character set file:";
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(panel1);
            tabPage5.Location = new Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(838, 651);
            tabPage5.TabIndex = 0;
            tabPage5.Text = "tabPage1";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.AutoScroll = true;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(pictureBox2);
            panel1.Location = new Point(3, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(572, 639);
            panel1.TabIndex = 2;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(3, 3);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(100, 50);
            pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 0;
            pictureBox2.TabStop = false;
            // 
            // tabPage6
            // 
            tabPage6.Location = new Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(838, 651);
            tabPage6.TabIndex = 1;
            tabPage6.Text = "tabPage2";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            tabPage7.Location = new Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(838, 651);
            tabPage7.TabIndex = 2;
            tabPage7.Text = "tabPage3";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            tabPage8.Location = new Point(4, 22);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new Padding(3);
            tabPage8.Size = new Size(838, 651);
            tabPage8.TabIndex = 3;
            tabPage8.Text = "tabPage4";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(trackBar1);
            groupBox1.Controls.Add(button1);
            groupBox1.Location = new Point(8, 365);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(245, 109);
            groupBox1.TabIndex = 24;
            groupBox1.TabStop = false;
            groupBox1.Text = "Noise Control";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(87, 16);
            label3.Name = "label3";
            label3.Size = new Size(90, 13);
            label3.TabIndex = 7;
            label3.Text = "Feature Size = 50";
            // 
            // trackBar1
            // 
            trackBar1.Location = new Point(6, 32);
            trackBar1.Maximum = 101;
            trackBar1.Minimum = 1;
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(230, 42);
            trackBar1.TabIndex = 6;
            trackBar1.TickFrequency = 5;
            trackBar1.Value = 50;
            // 
            // button1
            // 
            button1.Location = new Point(6, 80);
            button1.Name = "button1";
            button1.Size = new Size(230, 23);
            button1.TabIndex = 5;
            button1.Text = "Generate New Noise Field";
            button1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(button2);
            groupBox2.Controls.Add(button3);
            groupBox2.Controls.Add(button4);
            groupBox2.Controls.Add(button5);
            groupBox2.Controls.Add(button6);
            groupBox2.Controls.Add(button7);
            groupBox2.Controls.Add(button8);
            groupBox2.Controls.Add(button9);
            groupBox2.Controls.Add(button10);
            groupBox2.Location = new Point(8, 178);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(245, 181);
            groupBox2.TabIndex = 23;
            groupBox2.TabStop = false;
            groupBox2.Text = "Coast Control";
            // 
            // button2
            // 
            button2.BackColor = Color.DarkKhaki;
            button2.Location = new Point(79, 48);
            button2.Name = "button2";
            button2.Size = new Size(88, 87);
            button2.TabIndex = 14;
            button2.Text = "Inland Sea";
            button2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            button3.BackColor = Color.DarkKhaki;
            button3.Enabled = false;
            button3.FlatStyle = FlatStyle.Flat;
            button3.Location = new Point(173, 16);
            button3.Name = "button3";
            button3.Size = new Size(31, 27);
            button3.TabIndex = 22;
            button3.TabStop = false;
            button3.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            button4.BackColor = Color.DarkKhaki;
            button4.Location = new Point(42, 49);
            button4.Name = "button4";
            button4.Size = new Size(31, 86);
            button4.TabIndex = 15;
            button4.Text = "W";
            button4.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            button5.BackColor = Color.DarkKhaki;
            button5.Enabled = false;
            button5.FlatStyle = FlatStyle.Flat;
            button5.Location = new Point(42, 16);
            button5.Name = "button5";
            button5.Size = new Size(31, 27);
            button5.TabIndex = 21;
            button5.TabStop = false;
            button5.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            button6.BackColor = Color.DarkKhaki;
            button6.Location = new Point(173, 49);
            button6.Name = "button6";
            button6.Size = new Size(31, 86);
            button6.TabIndex = 16;
            button6.Text = "E";
            button6.UseVisualStyleBackColor = false;
            // 
            // button7
            // 
            button7.BackColor = Color.DarkKhaki;
            button7.Enabled = false;
            button7.FlatStyle = FlatStyle.Flat;
            button7.Location = new Point(173, 141);
            button7.Name = "button7";
            button7.Size = new Size(31, 27);
            button7.TabIndex = 20;
            button7.TabStop = false;
            button7.UseVisualStyleBackColor = false;
            // 
            // button8
            // 
            button8.BackColor = Color.DarkKhaki;
            button8.Location = new Point(79, 15);
            button8.Name = "button8";
            button8.Size = new Size(88, 27);
            button8.TabIndex = 17;
            button8.Text = "N";
            button8.UseVisualStyleBackColor = false;
            // 
            // button9
            // 
            button9.BackColor = Color.DarkKhaki;
            button9.Enabled = false;
            button9.FlatStyle = FlatStyle.Flat;
            button9.Location = new Point(42, 141);
            button9.Name = "button9";
            button9.Size = new Size(31, 27);
            button9.TabIndex = 19;
            button9.TabStop = false;
            button9.UseVisualStyleBackColor = false;
            // 
            // button10
            // 
            button10.BackColor = Color.DarkKhaki;
            button10.Location = new Point(79, 141);
            button10.Name = "button10";
            button10.Size = new Size(88, 27);
            button10.TabIndex = 18;
            button10.Text = "S";
            button10.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(trackBar2);
            groupBox3.Controls.Add(label4);
            groupBox3.Location = new Point(8, 34);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(251, 66);
            groupBox3.TabIndex = 12;
            groupBox3.TabStop = false;
            groupBox3.Text = "Percent Below Sea Level";
            // 
            // trackBar2
            // 
            trackBar2.Location = new Point(52, 19);
            trackBar2.Maximum = 100;
            trackBar2.Name = "trackBar2";
            trackBar2.Size = new Size(193, 42);
            trackBar2.TabIndex = 6;
            trackBar2.TickFrequency = 5;
            trackBar2.TickStyle = TickStyle.TopLeft;
            trackBar2.Value = 25;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(10, 32);
            label4.Name = "label4";
            label4.Size = new Size(27, 13);
            label4.TabIndex = 9;
            label4.Text = "%25";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(trackBar3);
            groupBox4.Controls.Add(label5);
            groupBox4.Location = new Point(8, 106);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(251, 66);
            groupBox4.TabIndex = 13;
            groupBox4.TabStop = false;
            groupBox4.Text = "Percent Below Tree Line";
            // 
            // trackBar3
            // 
            trackBar3.Location = new Point(52, 19);
            trackBar3.Maximum = 100;
            trackBar3.Name = "trackBar3";
            trackBar3.Size = new Size(193, 42);
            trackBar3.TabIndex = 6;
            trackBar3.TickFrequency = 5;
            trackBar3.TickStyle = TickStyle.TopLeft;
            trackBar3.Value = 75;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(10, 32);
            label5.Name = "label5";
            label5.Size = new Size(27, 13);
            label5.TabIndex = 9;
            label5.Text = "%75";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(18, 12);
            label6.Name = "label6";
            label6.Size = new Size(63, 13);
            label6.TabIndex = 3;
            label6.Text = "Zoom Level";
            // 
            // button11
            // 
            button11.Location = new Point(87, 7);
            button11.Name = "button11";
            button11.Size = new Size(97, 23);
            button11.TabIndex = 4;
            button11.Text = "unknown";
            button11.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            groupBox5.AutoSize = true;
            groupBox5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox5.Controls.Add(pictureBox1);
            groupBox5.Location = new Point(3, 3);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(112, 88);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "Final Elevation Map";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(6, 19);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // groupBox6
            // 
            groupBox6.AutoSize = true;
            groupBox6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox6.Controls.Add(pictureBox3);
            groupBox6.Location = new Point(3, 94);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(112, 88);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "Noise Field";
            // 
            // pictureBox3
            // 
            pictureBox3.Location = new Point(6, 19);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(100, 50);
            pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox3.TabIndex = 0;
            pictureBox3.TabStop = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, editToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(854, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openMapSetToolStripMenuItem, toolStripSeparator3, saveMapSetToolStripMenuItem, saveMapSetAsToolStripMenuItem, toolStripSeparator2, openToolStripMenuItem, toolStripSeparator1, saveToolStripMenuItem, saveAsToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(35, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // openMapSetToolStripMenuItem
            // 
            openMapSetToolStripMenuItem.Name = "openMapSetToolStripMenuItem";
            openMapSetToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            openMapSetToolStripMenuItem.Size = new Size(237, 22);
            openMapSetToolStripMenuItem.Text = "Open Map Set...";
            openMapSetToolStripMenuItem.Click += openMapSetToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(234, 6);
            // 
            // saveMapSetToolStripMenuItem
            // 
            saveMapSetToolStripMenuItem.Name = "saveMapSetToolStripMenuItem";
            saveMapSetToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            saveMapSetToolStripMenuItem.Size = new Size(237, 22);
            saveMapSetToolStripMenuItem.Text = "Save Map Set";
            saveMapSetToolStripMenuItem.Click += saveMapSetToolStripMenuItem_Click;
            // 
            // saveMapSetAsToolStripMenuItem
            // 
            saveMapSetAsToolStripMenuItem.Name = "saveMapSetAsToolStripMenuItem";
            saveMapSetAsToolStripMenuItem.Size = new Size(237, 22);
            saveMapSetAsToolStripMenuItem.Text = "Save Map Set As...";
            saveMapSetAsToolStripMenuItem.Click += saveMapSetAsToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(234, 6);
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.I;
            openToolStripMenuItem.Size = new Size(237, 22);
            openToolStripMenuItem.Text = "Import world_gen File...";
            openToolStripMenuItem.Click += openToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(234, 6);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.T;
            saveToolStripMenuItem.Size = new Size(237, 22);
            saveToolStripMenuItem.Text = "Export world_gen File";
            saveToolStripMenuItem.Click += saveToolStripMenuItem_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new Size(237, 22);
            saveAsToolStripMenuItem.Text = "Export world_gen File As...";
            saveAsToolStripMenuItem.Click += saveAsToolStripMenuItem_Click;
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { undoToolStripMenuItem, redoToolStripMenuItem, toolStripSeparator4, setMapAspectRatioToolStripMenuItem });
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new Size(37, 20);
            editToolStripMenuItem.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            undoToolStripMenuItem.Enabled = false;
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
            undoToolStripMenuItem.Size = new Size(192, 22);
            undoToolStripMenuItem.Text = "Undo Map Edit";
            undoToolStripMenuItem.Click += undoToolStripMenuItem_Click;
            // 
            // redoToolStripMenuItem
            // 
            redoToolStripMenuItem.Enabled = false;
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Y;
            redoToolStripMenuItem.Size = new Size(192, 22);
            redoToolStripMenuItem.Text = "Redo Map Edit";
            redoToolStripMenuItem.Click += redoToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(189, 6);
            // 
            // setMapAspectRatioToolStripMenuItem
            // 
            setMapAspectRatioToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { matchParamSetToolStripMenuItem, x1ToolStripMenuItem, x1ToolStripMenuItem1, x1ToolStripMenuItem2, x1ToolStripMenuItem3, x1ToolStripMenuItem4, x2ToolStripMenuItem, x4ToolStripMenuItem, x8ToolStripMenuItem, x16ToolStripMenuItem });
            setMapAspectRatioToolStripMenuItem.Name = "setMapAspectRatioToolStripMenuItem";
            setMapAspectRatioToolStripMenuItem.Size = new Size(192, 22);
            setMapAspectRatioToolStripMenuItem.Text = "Set Map Aspect Ratio";
            // 
            // matchParamSetToolStripMenuItem
            // 
            matchParamSetToolStripMenuItem.Name = "matchParamSetToolStripMenuItem";
            matchParamSetToolStripMenuItem.Size = new Size(166, 22);
            matchParamSetToolStripMenuItem.Text = "Match Param Set";
            matchParamSetToolStripMenuItem.Click += matchParamSetToolStripMenuItem_Click;
            // 
            // x1ToolStripMenuItem
            // 
            x1ToolStripMenuItem.Name = "x1ToolStripMenuItem";
            x1ToolStripMenuItem.Size = new Size(166, 22);
            x1ToolStripMenuItem.Text = "1x1";
            x1ToolStripMenuItem.Click += x1ToolStripMenuItem_Click;
            // 
            // x1ToolStripMenuItem1
            // 
            x1ToolStripMenuItem1.Name = "x1ToolStripMenuItem1";
            x1ToolStripMenuItem1.Size = new Size(166, 22);
            x1ToolStripMenuItem1.Text = "2x1";
            x1ToolStripMenuItem1.Click += x1ToolStripMenuItem1_Click;
            // 
            // x1ToolStripMenuItem2
            // 
            x1ToolStripMenuItem2.Name = "x1ToolStripMenuItem2";
            x1ToolStripMenuItem2.Size = new Size(166, 22);
            x1ToolStripMenuItem2.Text = "4x1";
            x1ToolStripMenuItem2.Click += x1ToolStripMenuItem2_Click;
            // 
            // x1ToolStripMenuItem3
            // 
            x1ToolStripMenuItem3.Name = "x1ToolStripMenuItem3";
            x1ToolStripMenuItem3.Size = new Size(166, 22);
            x1ToolStripMenuItem3.Text = "8x1";
            x1ToolStripMenuItem3.Click += x1ToolStripMenuItem3_Click;
            // 
            // x1ToolStripMenuItem4
            // 
            x1ToolStripMenuItem4.Name = "x1ToolStripMenuItem4";
            x1ToolStripMenuItem4.Size = new Size(166, 22);
            x1ToolStripMenuItem4.Text = "16x1";
            x1ToolStripMenuItem4.Click += x1ToolStripMenuItem4_Click;
            // 
            // x2ToolStripMenuItem
            // 
            x2ToolStripMenuItem.Name = "x2ToolStripMenuItem";
            x2ToolStripMenuItem.Size = new Size(166, 22);
            x2ToolStripMenuItem.Text = "1x2";
            x2ToolStripMenuItem.Click += x2ToolStripMenuItem_Click;
            // 
            // x4ToolStripMenuItem
            // 
            x4ToolStripMenuItem.Name = "x4ToolStripMenuItem";
            x4ToolStripMenuItem.Size = new Size(166, 22);
            x4ToolStripMenuItem.Text = "1x4";
            x4ToolStripMenuItem.Click += x4ToolStripMenuItem_Click;
            // 
            // x8ToolStripMenuItem
            // 
            x8ToolStripMenuItem.Name = "x8ToolStripMenuItem";
            x8ToolStripMenuItem.Size = new Size(166, 22);
            x8ToolStripMenuItem.Text = "1x8";
            x8ToolStripMenuItem.Click += x8ToolStripMenuItem_Click;
            // 
            // x16ToolStripMenuItem
            // 
            x16ToolStripMenuItem.Name = "x16ToolStripMenuItem";
            x16ToolStripMenuItem.Size = new Size(166, 22);
            x16ToolStripMenuItem.Text = "1x16";
            x16ToolStripMenuItem.Click += x16ToolStripMenuItem_Click;
            // 
            // upDownBrushEffect
            // 
            upDownBrushEffect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            upDownBrushEffect.DecimalPlaces = 3;
            upDownBrushEffect.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            upDownBrushEffect.Location = new Point(448, 3);
            upDownBrushEffect.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            upDownBrushEffect.Name = "upDownBrushEffect";
            upDownBrushEffect.Size = new Size(51, 20);
            upDownBrushEffect.TabIndex = 2;
            upDownBrushEffect.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            upDownBrushEffect.ValueChanged += upDownBrushEffect_ValueChanged;
            // 
            // label120
            // 
            label120.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label120.AutoSize = true;
            label120.BackColor = Color.Transparent;
            label120.Location = new Point(375, 5);
            label120.Name = "label120";
            label120.Size = new Size(67, 13);
            label120.TabIndex = 1;
            label120.Text = "Brush Value:";
            // 
            // label122
            // 
            label122.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label122.AutoSize = true;
            label122.BackColor = Color.Transparent;
            label122.Location = new Point(649, 5);
            label122.Name = "label122";
            label122.Size = new Size(68, 13);
            label122.TabIndex = 4;
            label122.Text = "Brush Width:";
            // 
            // comboBoxBrushWidth
            // 
            comboBoxBrushWidth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBoxBrushWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBrushWidth.FormattingEnabled = true;
            comboBoxBrushWidth.Items.AddRange(new object[] { "Point", "Small", "Large" });
            comboBoxBrushWidth.Location = new Point(723, 2);
            comboBoxBrushWidth.Name = "comboBoxBrushWidth";
            comboBoxBrushWidth.Size = new Size(70, 21);
            comboBoxBrushWidth.TabIndex = 5;
            comboBoxBrushWidth.SelectedIndexChanged += comboBoxBrushWidth_SelectedIndexChanged;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new Point(0, 659);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(854, 22);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(0, 17);
            // 
            // checkBoxSmoothBrush
            // 
            checkBoxSmoothBrush.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkBoxSmoothBrush.AutoSize = true;
            checkBoxSmoothBrush.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxSmoothBrush.Checked = true;
            checkBoxSmoothBrush.CheckState = CheckState.Checked;
            checkBoxSmoothBrush.Location = new Point(527, 4);
            checkBoxSmoothBrush.Name = "checkBoxSmoothBrush";
            checkBoxSmoothBrush.Size = new Size(106, 17);
            checkBoxSmoothBrush.TabIndex = 3;
            checkBoxSmoothBrush.Text = "Smoothing Brush";
            checkBoxSmoothBrush.UseVisualStyleBackColor = true;
            checkBoxSmoothBrush.CheckedChanged += checkBoxSmoothBrush_CheckedChanged;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(854, 681);
            Controls.Add(checkBoxSmoothBrush);
            Controls.Add(statusStrip1);
            Controls.Add(comboBoxBrushWidth);
            Controls.Add(label122);
            Controls.Add(label120);
            Controls.Add(upDownBrushEffect);
            Controls.Add(tabControl1);
            Controls.Add(menuStrip1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Text = "PerfectWorldDF v1.0";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            panelElevMap.ResumeLayout(false);
            panelElevMap.PerformLayout();
            groupBoxElevNoiseField.ResumeLayout(false);
            groupBoxElevNoiseField.PerformLayout();
            ((ISupportInitialize)(picBoxElevNoise)).EndInit();
            groupBoxFinalElev.ResumeLayout(false);
            groupBoxFinalElev.PerformLayout();
            ((ISupportInitialize)(picBoxFinalElev)).EndInit();
            groupBoxElevTurbField.ResumeLayout(false);
            groupBoxElevTurbField.PerformLayout();
            ((ISupportInitialize)(picBoxElevTurb)).EndInit();
            tabControl1.ResumeLayout(false);
            tabParams.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            tabBiome.ResumeLayout(false);
            tabBiome.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            panelBiomeTab.ResumeLayout(false);
            panelBiomeTab.PerformLayout();
            ((ISupportInitialize)(picBoxBiomeMap)).EndInit();
            tabElev.ResumeLayout(false);
            tabElev.PerformLayout();
            panelElevControl.ResumeLayout(false);
            panelElevControl.PerformLayout();
            ((ISupportInitialize)(upDownGreyscaleFilterSize)).EndInit();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            ((ISupportInitialize)(upDownLakeSize)).EndInit();
            groupBoxTurbControl.ResumeLayout(false);
            groupBoxTurbControl.PerformLayout();
            groupBoxCoastButtons.ResumeLayout(false);
            groupBoxSeaLevel.ResumeLayout(false);
            groupBoxSeaLevel.PerformLayout();
            groupBoxTreeLine.ResumeLayout(false);
            groupBoxTreeLine.PerformLayout();
            tabRain.ResumeLayout(false);
            tabRain.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            groupBox17.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            ((ISupportInitialize)(upDownWindAngle)).EndInit();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            panelRainMap.ResumeLayout(false);
            panelRainMap.PerformLayout();
            groupBoxRainShadow.ResumeLayout(false);
            groupBoxRainShadow.PerformLayout();
            ((ISupportInitialize)(picBoxRainShadow)).EndInit();
            groupBoxRainMap.ResumeLayout(false);
            groupBoxRainMap.PerformLayout();
            ((ISupportInitialize)(picBoxRainMap)).EndInit();
            groupBoxRainNoise.ResumeLayout(false);
            groupBoxRainNoise.PerformLayout();
            ((ISupportInitialize)(picBoxRainNoise)).EndInit();
            tabDrain.ResumeLayout(false);
            tabDrain.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            groupBox21.ResumeLayout(false);
            groupBox21.PerformLayout();
            groupBox22.ResumeLayout(false);
            groupBox22.PerformLayout();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            ((ISupportInitialize)(upDownDrainFilterSize)).EndInit();
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            groupBoxDrainNoise.ResumeLayout(false);
            groupBoxDrainNoise.PerformLayout();
            ((ISupportInitialize)(picBoxDrainNoise)).EndInit();
            groupBoxStdDev.ResumeLayout(false);
            groupBoxStdDev.PerformLayout();
            ((ISupportInitialize)(picBoxStdDev)).EndInit();
            groupBoxDrainMap.ResumeLayout(false);
            groupBoxDrainMap.PerformLayout();
            ((ISupportInitialize)(picBoxDrainMap)).EndInit();
            tabVolcanism.ResumeLayout(false);
            tabVolcanism.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            groupBox26.ResumeLayout(false);
            groupBox26.PerformLayout();
            groupBox27.ResumeLayout(false);
            groupBox27.PerformLayout();
            groupBox28.ResumeLayout(false);
            groupBox28.PerformLayout();
            groupBox29.ResumeLayout(false);
            groupBox24.ResumeLayout(false);
            groupBox24.PerformLayout();
            groupBox23.ResumeLayout(false);
            groupBox23.PerformLayout();
            groupBox30.ResumeLayout(false);
            groupBox30.PerformLayout();
            groupBox31.ResumeLayout(false);
            groupBox31.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBoxVolcNoise.ResumeLayout(false);
            groupBoxVolcNoise.PerformLayout();
            ((ISupportInitialize)(picBoxVolcNoise)).EndInit();
            groupBoxVolcCusp.ResumeLayout(false);
            groupBoxVolcCusp.PerformLayout();
            ((ISupportInitialize)(picBoxVolcCusp)).EndInit();
            groupBoxVolcMap.ResumeLayout(false);
            groupBoxVolcMap.PerformLayout();
            ((ISupportInitialize)(picBoxVolcMap)).EndInit();
            tabSavage.ResumeLayout(false);
            tabSavage.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            groupBox33.ResumeLayout(false);
            groupBox33.PerformLayout();
            groupBox34.ResumeLayout(false);
            groupBox34.PerformLayout();
            groupBox35.ResumeLayout(false);
            groupBox35.PerformLayout();
            groupBox25.ResumeLayout(false);
            groupBox25.PerformLayout();
            ((ISupportInitialize)(upDownSavHeartY)).EndInit();
            ((ISupportInitialize)(upDownSavHeartX)).EndInit();
            groupBox38.ResumeLayout(false);
            groupBox38.PerformLayout();
            groupBox39.ResumeLayout(false);
            groupBox39.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            groupBoxSavNoise.ResumeLayout(false);
            groupBoxSavNoise.PerformLayout();
            ((ISupportInitialize)(picBoxSavNoise)).EndInit();
            groupBoxSavGradMap.ResumeLayout(false);
            groupBoxSavGradMap.PerformLayout();
            ((ISupportInitialize)(picBoxSavGradMap)).EndInit();
            groupBoxSavMap.ResumeLayout(false);
            groupBoxSavMap.PerformLayout();
            ((ISupportInitialize)(picBoxSavMap)).EndInit();
            tabOptions.ResumeLayout(false);
            tabOptions.PerformLayout();
            ((ISupportInitialize)(upDownAutoSaveMinutes)).EndInit();
            tabPage5.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(trackBar1)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)(trackBar2)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize)(trackBar3)).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ((ISupportInitialize)(pictureBox3)).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((ISupportInitialize)(upDownBrushEffect)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private Panel panelElevMap;
        private GroupBox groupBoxElevNoiseField;
        private PictureBox picBoxElevNoise;
        private GroupBox groupBoxFinalElev;
        private PictureBox picBoxFinalElev;
        private GroupBox groupBoxElevTurbField;
        private PictureBox picBoxElevTurb;
        private TabControl tabControl1;
        private TabPage tabParams;
        private RichTextBox richTextBox1;
        private Button buttonTestMaps;
        private TabControl tabControl2;
        private TabPage tabParamsGeneral;
        private TabPage tabParamsMapGen;
        private TabPage tabParamsReject;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label111;
        private Label label112;
        private Label label113;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label117;
        private Label labelPreSetElev;
        private Label labelPreSetRain;
        private Label labelPreSetDrain;
        private Label labelPreSetVolc;
        private Label labelPreSetSav;
        private Label labelPreSetTemp;
        private GroupBox groupBox7;
        private Label label128;
        private ComboBox comboBoxMapSizeY;
        private Button buttonDeleteParamSet;
        private ComboBox comboBoxParamSetName;
        private ComboBox comboBoxMapSizeX;
        private Label label1;
        private Label label13;
        private GroupBox groupBox8;
        private CheckBox checkBoxPWSavMap;
        private CheckBox checkBoxPWVolcMap;
        private CheckBox checkBoxPWDrainMap;
        private CheckBox checkBoxPWRainfallMap;
        private CheckBox checkBoxPWElevMap;
        private TabPage tabBiome;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelBiomePWDrain;
        private Label labelBiomePWRain;
        private Label labelBiomePWElev;
        private Label labelBiomeDFDrain;
        private Label labelBiomeDFRain;
        private Label labelBiomeDFElev;
        private Label label109;
        private Label label108;
        private Label label107;
        private Label label106;
        private Label label100;
        private Label label110;
        private Label label123;
        private Label labelBiomeDFSav;
        private Label labelBiomePWSav;
        private RichTextBox richTextBox3;
        private Label label14;
        private ComboBox comboBoxBiomeZoom;
        private Panel panelBiomeTab;
        private PictureBox picBoxBiomeMap;
        private TabPage tabElev;
        private Panel panelElevControl;
        private Button buttonApplyGreyscaleFilter;
        private Label labelGreyscaleFilterSize;
        private NumericUpDown upDownGreyscaleFilterSize;
        private Panel panelGreyscaleFilterSize;
        private Button buttonImportGreyscale;
        private CheckBox checkBoxFillLakesOnPreview;
        private GroupBox groupBox10;
        private MiniTrackbar miniTrackbarElevNoiseSmoothness;
        private Label labelElevNoiseSmoothness;
        private MiniTrackbar miniTrackbarElevNoiseWeight;
        private Label labelElevNoiseWeight;
        private CheckBox checkBoxUseTurbForNoise;
        private MiniTrackbar miniTrackbarElevNoiseSize;
        private Label labelElevNoiseFeatureSize;
        private Button buttonGenElevNoise;
        private Label label8;
        private NumericUpDown upDownLakeSize;
        private ComboBox comboBoxElevZoom;
        private GroupBox groupBoxTurbControl;
        private MiniTrackbar miniTrackbarElevTurbSmoothness;
        private Label labelElevTurbSmoothness;
        private MiniTrackbar miniTrackbarElevTurbWeight;
        private Label labelElevTurbWeight;
        private MiniTrackbar miniTrackbarElevTurbSize;
        private Label labelElevTurbFeatureSize;
        private Button buttonGenElevTurb;
        private GroupBox groupBoxCoastButtons;
        private Button buttonCenterCoast;
        private Button buttonNECorner;
        private Button buttonWCoast;
        private Button buttonNWCorner;
        private Button buttonECoast;
        private Button buttonSECorner;
        private Button buttonNCoast;
        private Button buttonSWCorner;
        private Button buttonSCoast;
        private GroupBox groupBoxSeaLevel;
        private MiniTrackbar miniTrackbarSeaLevel;
        private Label labelSeaLevel;
        private GroupBox groupBoxTreeLine;
        private MiniTrackbar miniTrackbarTreeLine;
        private Label labelTreeLine;
        private Label label2;
        private TabPage tabRain;
        private Panel panel5;
        private GroupBox groupBox17;
        private GroupBox groupBox9;
        private Label label118;
        private NumericUpDown upDownWindAngle;
        private AngleBox angleBox1;
        private GroupBox groupBox13;
        private MiniTrackbar miniTrackbarShadowWeight;
        private Label labelShadowWeight;
        private Button buttonGenerateRain;
        private GroupBox groupBox16;
        private MiniTrackbar miniTrackbarForest;
        private Label labelForest;
        private GroupBox groupBox15;
        private MiniTrackbar miniTrackbarGrass;
        private Label labelGrass;
        private GroupBox groupBox14;
        private MiniTrackbar miniTrackbarDesert;
        private Label labelDesert;
        private ComboBox comboBoxRainZoom;
        private Label label7;
        private GroupBox groupBox11;
        private MiniTrackbar miniTrackbarRainNoiseSmoothness;
        private Label labelRainNoiseSmoothness;
        private MiniTrackbar miniTrackbarRainNoiseWeight;
        private Label labelRainNoiseWeight;
        private MiniTrackbar miniTrackbarRainNoiseSize;
        private Label labelRainNoiseSize;
        private Button buttonGenerateRainNoise;
        private Panel panelRainMap;
        private GroupBox groupBoxRainShadow;
        private PictureBox picBoxRainShadow;
        private GroupBox groupBoxRainMap;
        private PictureBox picBoxRainMap;
        private GroupBox groupBoxRainNoise;
        private PictureBox picBoxRainNoise;
        private TabPage tabDrain;
        private Panel panel7;
        private GroupBox groupBox20;
        private MiniTrackbar miniTrackbarHills;
        private Label labelHills;
        private GroupBox groupBox21;
        private MiniTrackbar miniTrackbarRocky;
        private Label labelRocky;
        private GroupBox groupBox22;
        private MiniTrackbar miniTrackbarDune;
        private Label labelDune;
        private GroupBox groupBox18;
        private Label label121;
        private NumericUpDown upDownDrainFilterSize;
        private Panel panelDrainFilterSize;
        private GroupBox groupBox19;
        private MiniTrackbar miniTrackbarStdDevWeight;
        private Label labelStdDevWeight;
        private Button buttonGenerateDrain;
        private GroupBox groupBox12;
        private MiniTrackbar miniTrackbarDrainNoiseSmoothness;
        private Label labelDrainNoiseSmoothness;
        private MiniTrackbar miniTrackbarDrainNoiseWeight;
        private Label labelDrainNoiseWeight;
        private MiniTrackbar miniTrackbarDrainNoiseSize;
        private Label labelDrainNoiseSize;
        private Button buttonGenerateDrainNoise;
        private ComboBox comboBoxDrainZoom;
        private Label label9;
        private Panel panel6;
        private GroupBox groupBoxDrainNoise;
        private PictureBox picBoxDrainNoise;
        private GroupBox groupBoxStdDev;
        private PictureBox picBoxStdDev;
        private GroupBox groupBoxDrainMap;
        private PictureBox picBoxDrainMap;
        private TabPage tabVolcanism;
        private Panel panel8;
        private GroupBox groupBox26;
        private MiniTrackbar miniTrackbarVolcZero;
        private Label labelVolcZero;
        private GroupBox groupBox27;
        private MiniTrackbar miniTrackbarVolcanoThresh;
        private Label labelVolcanoThresh;
        private GroupBox groupBox28;
        private MiniTrackbar miniTrackbarVolcIg;
        private Label labelVolcIg;
        private GroupBox groupBox29;
        private GroupBox groupBox24;
        private MiniTrackbar miniTrackbarVolcLowCusp;
        private Label labelVolcLowCusp;
        private GroupBox groupBox23;
        private MiniTrackbar miniTrackbarVolcHighCusp;
        private Label labelVolcHighCusp;
        private GroupBox groupBox30;
        private MiniTrackbar miniTrackbarVolcCuspWeight;
        private Label labelVolcCuspWeight;
        private Button buttonGenVolcCuspMap;
        private GroupBox groupBox31;
        private MiniTrackbar miniTrackbarVolcNoiseSmoothness;
        private Label labelVolcNoiseSmoothness;
        private MiniTrackbar miniTrackbarVolcNoiseWeight;
        private Label labelVolcNoiseWeight;
        private MiniTrackbar miniTrackbarVolcNoiseSize;
        private Label labelVolcNoiseSize;
        private Button buttonGenVolcNoise;
        private ComboBox comboBoxVolcZoom;
        private Label label126;
        private Panel panel2;
        private GroupBox groupBoxVolcNoise;
        private PictureBox picBoxVolcNoise;
        private GroupBox groupBoxVolcCusp;
        private PictureBox picBoxVolcCusp;
        private GroupBox groupBoxVolcMap;
        private PictureBox picBoxVolcMap;
        private TabPage tabSavage;
        private Panel panel10;
        private GroupBox groupBox33;
        private MiniTrackbar miniTrackbarSavNeutral;
        private Label labelSavNeutral;
        private GroupBox groupBox34;
        private MiniTrackbar miniTrackbarSavBenign;
        private Label labelSavBenign;
        private GroupBox groupBox35;
        private GroupBox groupBox25;
        private Button buttonSetGradientCenter;
        private Label label119;
        private Label label11;
        private NumericUpDown upDownSavHeartY;
        private NumericUpDown upDownSavHeartX;
        private Label label10;
        private ComboBox comboBoxSavGradType;
        private GroupBox groupBox38;
        private MiniTrackbar miniTrackbarSavGradWeight;
        private Label labelSavGradWeight;
        private Button buttonGenSavGradMap;
        private GroupBox groupBox39;
        private MiniTrackbar miniTrackbarSavNoiseSmoothness;
        private Label labelSavNoiseSmoothness;
        private MiniTrackbar miniTrackbarSavNoiseWeight;
        private Label labelSavNoiseWeight;
        private MiniTrackbar miniTrackbarSavNoiseSize;
        private Label labelSavNoiseSize;
        private Button buttonGenSavNoiseMap;
        private ComboBox comboBoxSavZoom;
        private Label label127;
        private Panel panel9;
        private GroupBox groupBoxSavNoise;
        private PictureBox picBoxSavNoise;
        private GroupBox groupBoxSavGradMap;
        private PictureBox picBoxSavGradMap;
        private GroupBox groupBoxSavMap;
        private PictureBox picBoxSavMap;
        private TabPage tabOptions;
        private Label label125;
        private Label label124;
        private NumericUpDown upDownAutoSaveMinutes;
        private TextBox textBoxCharSetName;
        private Button buttonOpenCharSet;
        private Label label12;
        private TabPage tabPage5;
        private Panel panel1;
        private PictureBox pictureBox2;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private GroupBox groupBox1;
        private Label label3;
        private TrackBar trackBar1;
        private Button button1;
        private GroupBox groupBox2;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private GroupBox groupBox3;
        private TrackBar trackBar2;
        private Label label4;
        private GroupBox groupBox4;
        private TrackBar trackBar3;
        private Label label5;
        private Label label6;
        private Button button11;
        private GroupBox groupBox5;
        private PictureBox pictureBox1;
        private GroupBox groupBox6;
        private PictureBox pictureBox3;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openMapSetToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem saveMapSetToolStripMenuItem;
        private ToolStripMenuItem saveMapSetAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem setMapAspectRatioToolStripMenuItem;
        private ToolStripMenuItem matchParamSetToolStripMenuItem;
        private ToolStripMenuItem x1ToolStripMenuItem;
        private ToolStripMenuItem x1ToolStripMenuItem1;
        private ToolStripMenuItem x1ToolStripMenuItem2;
        private ToolStripMenuItem x1ToolStripMenuItem3;
        private ToolStripMenuItem x1ToolStripMenuItem4;
        private ToolStripMenuItem x2ToolStripMenuItem;
        private ToolStripMenuItem x4ToolStripMenuItem;
        private ToolStripMenuItem x8ToolStripMenuItem;
        private ToolStripMenuItem x16ToolStripMenuItem;
        private NumericUpDown upDownBrushEffect;
        private Label label120;
        private Label label122;
        private ComboBox comboBoxBrushWidth;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private CheckBox checkBoxSmoothBrush;
    }
}
