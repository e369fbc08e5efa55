namespace Cleaner
{
    public partial class AchievementEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.OpenFileDialog OpenDialog;
        private System.Windows.Forms.SaveFileDialog SaveDialog;
        private System.Windows.Forms.Button ASaveFile;
        private System.Windows.Forms.Button AOpenFile;
        private System.Windows.Forms.TabControl TabEdit;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox AEditList;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox ATestList;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl TabOptions;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox IconPicture;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label IconLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox AIconList;
        private System.Windows.Forms.GroupBox TimeOptions;
        private System.Windows.Forms.TextBox AValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox AType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ADescription;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ATitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox AKey;
        private System.Windows.Forms.TextBox ARotList;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ARList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label AchieCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label ErrorCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RichTextBox ErrorList;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label MakerBug;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label LoadError;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListBox LearnedList;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label LearnedText;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button DelAchie;
        private System.Windows.Forms.Button NewAchie;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton Ms;
        private System.Windows.Forms.RadioButton Mg;
        private System.Windows.Forms.RadioButton Mb;
        private System.Windows.Forms.RadioButton Mn;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;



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
            this.panel1 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.ASaveFile = new System.Windows.Forms.Button();
            this.AOpenFile = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TabEdit = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.AEditList = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ATestList = new System.Windows.Forms.ListBox();
            this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TabOptions = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.NewAchie = new System.Windows.Forms.Button();
            this.DelAchie = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.AchieCount = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.ARotList = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ARList = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TimeOptions = new System.Windows.Forms.GroupBox();
            this.AValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.AType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ADescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ATitle = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.AKey = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IconPicture = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.IconLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AIconList = new System.Windows.Forms.ListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Ms = new System.Windows.Forms.RadioButton();
            this.Mg = new System.Windows.Forms.RadioButton();
            this.Mb = new System.Windows.Forms.RadioButton();
            this.Mn = new System.Windows.Forms.RadioButton();
            this.button5 = new System.Windows.Forms.Button();
            this.LearnedText = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.LearnedList = new System.Windows.Forms.ListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.MakerBug = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.LoadError = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ErrorCount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ErrorList = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TabEdit.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.TimeOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.ASaveFile);
            this.panel1.Controls.Add(this.AOpenFile);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(828, 33);
            this.panel1.TabIndex = 0;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(373, 3);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(145, 23);
            this.button7.TabIndex = 3;
            this.button7.Text = "Save Gameserialization";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(211, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(149, 23);
            this.button6.TabIndex = 2;
            this.button6.Text = "Load Gameserialization";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // ASaveFile
            // 
            this.ASaveFile.Location = new System.Drawing.Point(84, 3);
            this.ASaveFile.Name = "ASaveFile";
            this.ASaveFile.Size = new System.Drawing.Size(75, 23);
            this.ASaveFile.TabIndex = 1;
            this.ASaveFile.Text = "Zapisz plik";
            this.ASaveFile.UseVisualStyleBackColor = true;
            this.ASaveFile.Click += new System.EventHandler(this.ASaveFile_Click);
            // 
            // AOpenFile
            // 
            this.AOpenFile.Location = new System.Drawing.Point(3, 3);
            this.AOpenFile.Name = "AOpenFile";
            this.AOpenFile.Size = new System.Drawing.Size(75, 23);
            this.AOpenFile.TabIndex = 0;
            this.AOpenFile.Text = "Otwórz plik";
            this.AOpenFile.UseVisualStyleBackColor = true;
            this.AOpenFile.Click += new System.EventHandler(this.AOpenFile_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.TabEdit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(269, 569);
            this.panel2.TabIndex = 1;
            // 
            // TabEdit
            // 
            this.TabEdit.Controls.Add(this.tabPage1);
            this.TabEdit.Controls.Add(this.tabPage2);
            this.TabEdit.Location = new System.Drawing.Point(3, 4);
            this.TabEdit.Name = "TabEdit";
            this.TabEdit.SelectedIndex = 0;
            this.TabEdit.Size = new System.Drawing.Size(259, 558);
            this.TabEdit.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.AEditList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(251, 532);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Edycja Achievementow";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // AEditList
            // 
            this.AEditList.FormattingEnabled = true;
            this.AEditList.Location = new System.Drawing.Point(6, 6);
            this.AEditList.Name = "AEditList";
            this.AEditList.Size = new System.Drawing.Size(239, 511);
            this.AEditList.Sorted = true;
            this.AEditList.TabIndex = 0;
            this.AEditList.SelectedIndexChanged += new System.EventHandler(this.AEditList_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ATestList);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(251, 532);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Testowanie";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ATestList
            // 
            this.ATestList.FormattingEnabled = true;
            this.ATestList.Location = new System.Drawing.Point(6, 6);
            this.ATestList.Name = "ATestList";
            this.ATestList.Size = new System.Drawing.Size(239, 511);
            this.ATestList.TabIndex = 0;
            // 
            // OpenDialog
            // 
            this.OpenDialog.FileName = "openFileDialog1";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.TabOptions);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(269, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(559, 569);
            this.panel3.TabIndex = 2;
            // 
            // TabOptions
            // 
            this.TabOptions.Controls.Add(this.tabPage3);
            this.TabOptions.Controls.Add(this.tabPage4);
            this.TabOptions.Controls.Add(this.tabPage5);
            this.TabOptions.Location = new System.Drawing.Point(3, 4);
            this.TabOptions.Name = "TabOptions";
            this.TabOptions.SelectedIndex = 0;
            this.TabOptions.Size = new System.Drawing.Size(551, 558);
            this.TabOptions.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage3.Controls.Add(this.NewAchie);
            this.tabPage3.Controls.Add(this.DelAchie);
            this.tabPage3.Controls.Add(this.button2);
            this.tabPage3.Controls.Add(this.AchieCount);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.ARotList);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.ARList);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.TimeOptions);
            this.tabPage3.Controls.Add(this.AType);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.ADescription);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.ATitle);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.AKey);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(543, 532);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Edycja Achievementów";
            // 
            // NewAchie
            // 
            this.NewAchie.Location = new System.Drawing.Point(9, 380);
            this.NewAchie.Name = "NewAchie";
            this.NewAchie.Size = new System.Drawing.Size(98, 39);
            this.NewAchie.TabIndex = 19;
            this.NewAchie.Text = "Nowy Achievement";
            this.NewAchie.UseVisualStyleBackColor = true;
            this.NewAchie.Click += new System.EventHandler(this.NewAchie_Click);
            // 
            // DelAchie
            // 
            this.DelAchie.Location = new System.Drawing.Point(9, 425);
            this.DelAchie.Name = "DelAchie";
            this.DelAchie.Size = new System.Drawing.Size(98, 42);
            this.DelAchie.TabIndex = 18;
            this.DelAchie.Text = "Usuń Achievement";
            this.DelAchie.UseVisualStyleBackColor = true;
            this.DelAchie.Click += new System.EventHandler(this.DelAchie_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(9, 488);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "Debuguj";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // AchieCount
            // 
            this.AchieCount.AutoSize = true;
            this.AchieCount.Location = new System.Drawing.Point(466, 19);
            this.AchieCount.Name = "AchieCount";
            this.AchieCount.Size = new System.Drawing.Size(13, 13);
            this.AchieCount.TabIndex = 16;
            this.AchieCount.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(434, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Ilość: ";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(9, 332);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(102, 43);
            this.button1.TabIndex = 14;
            this.button1.Text = "Zapisz Achievement";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ARotList
            // 
            this.ARotList.Location = new System.Drawing.Point(9, 205);
            this.ARotList.Name = "ARotList";
            this.ARotList.Size = new System.Drawing.Size(522, 20);
            this.ARotList.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 189);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Achievementy Nadrzędne";
            // 
            // ARList
            // 
            this.ARList.Location = new System.Drawing.Point(9, 166);
            this.ARList.Name = "ARList";
            this.ARList.Size = new System.Drawing.Size(522, 20);
            this.ARList.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Wymagane Achievementy:";
            // 
            // TimeOptions
            // 
            this.TimeOptions.Controls.Add(this.AValue);
            this.TimeOptions.Controls.Add(this.label8);
            this.TimeOptions.Location = new System.Drawing.Point(15, 282);
            this.TimeOptions.Name = "TimeOptions";
            this.TimeOptions.Size = new System.Drawing.Size(157, 42);
            this.TimeOptions.TabIndex = 9;
            this.TimeOptions.TabStop = false;
            this.TimeOptions.Visible = false;
            // 
            // AValue
            // 
            this.AValue.Location = new System.Drawing.Point(69, 12);
            this.AValue.Name = "AValue";
            this.AValue.Size = new System.Drawing.Size(78, 20);
            this.AValue.TabIndex = 1;
            this.AValue.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Wartość:";
            // 
            // AType
            // 
            this.AType.FormattingEnabled = true;
            this.AType.Items.AddRange(new object[] {
            "Achievement Normalny",
            "Achievement Typu Die",
            "Achievement Czasowy"});
            this.AType.Location = new System.Drawing.Point(15, 255);
            this.AType.Name = "AType";
            this.AType.Size = new System.Drawing.Size(157, 21);
            this.AType.TabIndex = 8;
            this.AType.Text = "Achievement Normalny";
            this.AType.SelectedIndexChanged += new System.EventHandler(this.AType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Typ Achievementu";
            // 
            // ADescription
            // 
            this.ADescription.Location = new System.Drawing.Point(124, 74);
            this.ADescription.Multiline = true;
            this.ADescription.Name = "ADescription";
            this.ADescription.Size = new System.Drawing.Size(386, 58);
            this.ADescription.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Opis Achievementu";
            // 
            // ATitle
            // 
            this.ATitle.Location = new System.Drawing.Point(124, 47);
            this.ATitle.Name = "ATitle";
            this.ATitle.Size = new System.Drawing.Size(386, 20);
            this.ATitle.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Tytuł Achievementu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "NazwaKlucza";
            // 
            // AKey
            // 
            this.AKey.Location = new System.Drawing.Point(93, 16);
            this.AKey.Name = "AKey";
            this.AKey.Size = new System.Drawing.Size(149, 20);
            this.AKey.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox1.Controls.Add(this.IconPicture);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.IconLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.AIconList);
            this.groupBox1.Location = new System.Drawing.Point(337, 275);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 242);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ikony ";
            // 
            // IconPicture
            // 
            this.IconPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IconPicture.Location = new System.Drawing.Point(116, 12);
            this.IconPicture.Name = "IconPicture";
            this.IconPicture.Size = new System.Drawing.Size(72, 64);
            this.IconPicture.TabIndex = 4;
            this.IconPicture.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Podgląd:";
            // 
            // IconLabel
            // 
            this.IconLabel.AutoSize = true;
            this.IconLabel.Location = new System.Drawing.Point(18, 57);
            this.IconLabel.Name = "IconLabel";
            this.IconLabel.Size = new System.Drawing.Size(0, 13);
            this.IconLabel.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Obecna ikona:";
            // 
            // AIconList
            // 
            this.AIconList.FormattingEnabled = true;
            this.AIconList.HorizontalScrollbar = true;
            this.AIconList.Items.AddRange(new object[] {
            "none"});
            this.AIconList.Location = new System.Drawing.Point(6, 89);
            this.AIconList.Name = "AIconList";
            this.AIconList.Size = new System.Drawing.Size(188, 147);
            this.AIconList.Sorted = true;
            this.AIconList.TabIndex = 0;
            this.AIconList.SelectedIndexChanged += new System.EventHandler(this.AIconList_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.button5);
            this.tabPage4.Controls.Add(this.LearnedText);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.LearnedList);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.button4);
            this.tabPage4.Controls.Add(this.MakerBug);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.LoadError);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(543, 532);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Testowanie";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Ms);
            this.groupBox2.Controls.Add(this.Mg);
            this.groupBox2.Controls.Add(this.Mb);
            this.groupBox2.Controls.Add(this.Mn);
            this.groupBox2.Location = new System.Drawing.Point(367, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(94, 131);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Medale";
            // 
            // Ms
            // 
            this.Ms.AutoSize = true;
            this.Ms.Location = new System.Drawing.Point(19, 78);
            this.Ms.Name = "Ms";
            this.Ms.Size = new System.Drawing.Size(51, 17);
            this.Ms.TabIndex = 3;
            this.Ms.Text = "Silver";
            this.Ms.UseVisualStyleBackColor = true;
            // 
            // Mg
            // 
            this.Mg.AutoSize = true;
            this.Mg.Location = new System.Drawing.Point(19, 101);
            this.Mg.Name = "Mg";
            this.Mg.Size = new System.Drawing.Size(47, 17);
            this.Mg.TabIndex = 2;
            this.Mg.Text = "Gold";
            this.Mg.UseVisualStyleBackColor = true;
            // 
            // Mb
            // 
            this.Mb.AutoSize = true;
            this.Mb.Location = new System.Drawing.Point(19, 49);
            this.Mb.Name = "Mb";
            this.Mb.Size = new System.Drawing.Size(58, 17);
            this.Mb.TabIndex = 1;
            this.Mb.Text = "Bronze";
            this.Mb.UseVisualStyleBackColor = true;
            // 
            // Mn
            // 
            this.Mn.AutoSize = true;
            this.Mn.Checked = true;
            this.Mn.Location = new System.Drawing.Point(19, 26);
            this.Mn.Name = "Mn";
            this.Mn.Size = new System.Drawing.Size(51, 17);
            this.Mn.TabIndex = 0;
            this.Mn.TabStop = true;
            this.Mn.Text = "None";
            this.Mn.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(367, 15);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(121, 38);
            this.button5.TabIndex = 10;
            this.button5.Text = "Zaladuj Na Profil";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // LearnedText
            // 
            this.LearnedText.AutoSize = true;
            this.LearnedText.Location = new System.Drawing.Point(254, 195);
            this.LearnedText.Name = "LearnedText";
            this.LearnedText.Size = new System.Drawing.Size(13, 13);
            this.LearnedText.TabIndex = 9;
            this.LearnedText.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(254, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Nauczonych:";
            // 
            // LearnedList
            // 
            this.LearnedList.FormattingEnabled = true;
            this.LearnedList.HorizontalScrollbar = true;
            this.LearnedList.Location = new System.Drawing.Point(15, 172);
            this.LearnedList.Name = "LearnedList";
            this.LearnedList.Size = new System.Drawing.Size(229, 342);
            this.LearnedList.Sorted = true;
            this.LearnedList.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 139);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(171, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Lista nauczonych achievementów:";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(15, 71);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(114, 31);
            this.button4.TabIndex = 5;
            this.button4.Text = "Sprawdź";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // MakerBug
            // 
            this.MakerBug.AutoSize = true;
            this.MakerBug.Location = new System.Drawing.Point(254, 80);
            this.MakerBug.Name = "MakerBug";
            this.MakerBug.Size = new System.Drawing.Size(13, 13);
            this.MakerBug.TabIndex = 4;
            this.MakerBug.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(155, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Błąd Wykonania: ";
            // 
            // LoadError
            // 
            this.LoadError.AutoSize = true;
            this.LoadError.Location = new System.Drawing.Point(250, 28);
            this.LoadError.Name = "LoadError";
            this.LoadError.Size = new System.Drawing.Size(13, 13);
            this.LoadError.TabIndex = 2;
            this.LoadError.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(155, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Błąd ładowania: ";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(15, 15);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(114, 38);
            this.button3.TabIndex = 0;
            this.button3.Text = "Zaladuj Achievementy";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPage5.Controls.Add(this.ErrorCount);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.ErrorList);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(543, 532);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Lista Błędów";
            // 
            // ErrorCount
            // 
            this.ErrorCount.AutoSize = true;
            this.ErrorCount.Location = new System.Drawing.Point(125, 17);
            this.ErrorCount.Name = "ErrorCount";
            this.ErrorCount.Size = new System.Drawing.Size(13, 13);
            this.ErrorCount.TabIndex = 2;
            this.ErrorCount.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Znazleziono błędów:";
            // 
            // ErrorList
            // 
            this.ErrorList.Location = new System.Drawing.Point(16, 52);
            this.ErrorList.Name = "ErrorList";
            this.ErrorList.Size = new System.Drawing.Size(512, 465);
            this.ErrorList.TabIndex = 0;
            this.ErrorList.Text = "";
            // 
            // AchievementEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(828, 602);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "AchievementEditor";
            this.Text = "AchievementEditor";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.TabEdit.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.TimeOptions.ResumeLayout(false);
            this.TimeOptions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
