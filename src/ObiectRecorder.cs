/*
 * A small editor tool window that binds the object selected in the editor's ObiectGrid, cast to
 * IRecorder, and drives its trajectory recording through record, stop, pause, resume and play.
 * Each action first calls DetectObiect, which rebinds and aborts when the grid selection has
 * changed. The action then sets which buttons are enabled, updates the status label, calls the
 * matching IRecorder method and mirrors the state into MyEditor.EditRecordMode. The Parametry
 * group edits the object's RecParametrs through text boxes and radio buttons: LoadOptions fills
 * them from the object and SaveOptions parses them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Cleaner
{
    /// <summary>
    /// Klasa odpowiedzialna za nagrywanie oraz odtwarzanie obiektów po wybranej trajektorii!
    /// </summary>
    public class ObiectRecorder : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// RcObiect shows whether an object is bound, and RcMode shows the current status text.
        /// </summary>
        private System.Windows.Forms.Label RcObiect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button RcPlay;
        private System.Windows.Forms.Button RcPause;
        private System.Windows.Forms.Button RcStop;
        private System.Windows.Forms.Button RcRec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label RcMode;
        private System.Windows.Forms.Button RcLoad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button RcResume;
        private System.Windows.Forms.GroupBox RcOptions;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// RcOx and RcOy sit together in the RcOptions group box and map to RecParametrs.OxMode and
        /// OyMode.
        /// </summary>
        private System.Windows.Forms.RadioButton RcOy;
        private System.Windows.Forms.RadioButton RcOx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// These four boxes hold the RecordVelocity and RecordDirection components as text, parsed
        /// with float.Parse in SaveOptions.
        /// </summary>
        private System.Windows.Forms.TextBox RcVelocityY;
        private System.Windows.Forms.TextBox RcVelocityX;
        private System.Windows.Forms.TextBox RcDirectionY;
        private System.Windows.Forms.TextBox RcDirectionX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Zapisywanie ustawien trajektorii do nagrywanego obiektu
        /// </summary>
        private System.Windows.Forms.Button RcSave;

        /// <summary>
        /// Wskaznik na Edytor Poziomu
        /// </summary>
        public Editor MyEditor = null;
        /// <summary>
        /// Obiekt, ktory jest nagrywany!
        /// </summary>
        public IRecorder RecorderObiect = null;
        /// <summary>
        /// Wykorzystywany przy komponencie  Dispose, zabezpieczal przed wyciekami pamieci.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls added to the form.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.RcObiect = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RcResume = new System.Windows.Forms.Button();
            this.RcPlay = new System.Windows.Forms.Button();
            this.RcPause = new System.Windows.Forms.Button();
            this.RcStop = new System.Windows.Forms.Button();
            this.RcRec = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.RcMode = new System.Windows.Forms.Label();
            this.RcLoad = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.RcOptions = new System.Windows.Forms.GroupBox();
            this.RcSave = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.RcOy = new System.Windows.Forms.RadioButton();
            this.RcOx = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.RcVelocityY = new System.Windows.Forms.TextBox();
            this.RcVelocityX = new System.Windows.Forms.TextBox();
            this.RcDirectionY = new System.Windows.Forms.TextBox();
            this.RcDirectionX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.RcOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Obiekt nagrywania:";
            // 
            // RcObiect
            // 
            this.RcObiect.AutoSize = true;
            this.RcObiect.Location = new System.Drawing.Point(107, 9);
            this.RcObiect.Name = "RcObiect";
            this.RcObiect.Size = new System.Drawing.Size(89, 13);
            this.RcObiect.TabIndex = 1;
            this.RcObiect.Text = "BRAK OBIEKTU!";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RcResume);
            this.groupBox1.Controls.Add(this.RcPlay);
            this.groupBox1.Controls.Add(this.RcPause);
            this.groupBox1.Controls.Add(this.RcStop);
            this.groupBox1.Controls.Add(this.RcRec);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.RcMode);
            this.groupBox1.Location = new System.Drawing.Point(6, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 108);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nagrywanie";
            // 
            // RcResume
            // 
            this.RcResume.BackColor = System.Drawing.Color.Silver;
            this.RcResume.Enabled = false;
            this.RcResume.Location = new System.Drawing.Point(107, 83);
            this.RcResume.Name = "RcResume";
            this.RcResume.Size = new System.Drawing.Size(60, 23);
            this.RcResume.TabIndex = 6;
            this.RcResume.Text = "Resume";
            this.RcResume.UseVisualStyleBackColor = false;
            this.RcResume.Click += new System.EventHandler(this.RcResume_Click);
            // 
            // RcPlay
            // 
            this.RcPlay.BackColor = System.Drawing.Color.Silver;
            this.RcPlay.Enabled = false;
            this.RcPlay.Location = new System.Drawing.Point(58, 83);
            this.RcPlay.Name = "RcPlay";
            this.RcPlay.Size = new System.Drawing.Size(43, 23);
            this.RcPlay.TabIndex = 5;
            this.RcPlay.Text = "Play";
            this.RcPlay.UseVisualStyleBackColor = false;
            this.RcPlay.Click += new System.EventHandler(this.RcPlay_Click);
            // 
            // RcPause
            // 
            this.RcPause.BackColor = System.Drawing.Color.Silver;
            this.RcPause.Enabled = false;
            this.RcPause.Location = new System.Drawing.Point(107, 54);
            this.RcPause.Name = "RcPause";
            this.RcPause.Size = new System.Drawing.Size(60, 23);
            this.RcPause.TabIndex = 4;
            this.RcPause.Text = "Pause";
            this.RcPause.UseVisualStyleBackColor = false;
            this.RcPause.Click += new System.EventHandler(this.RcPause_Click);
            // 
            // RcStop
            // 
            this.RcStop.BackColor = System.Drawing.Color.Silver;
            this.RcStop.Enabled = false;
            this.RcStop.Location = new System.Drawing.Point(58, 54);
            this.RcStop.Name = "RcStop";
            this.RcStop.Size = new System.Drawing.Size(43, 23);
            this.RcStop.TabIndex = 3;
            this.RcStop.Text = "Stop";
            this.RcStop.UseVisualStyleBackColor = false;
            this.RcStop.Click += new System.EventHandler(this.RcStop_Click);
            // 
            // RcRec
            // 
            this.RcRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); 
            this.RcRec.Enabled = false;
            this.RcRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.RcRec.Location = new System.Drawing.Point(6, 54);
            this.RcRec.Name = "RcRec";
            this.RcRec.Size = new System.Drawing.Size(43, 23);
            this.RcRec.TabIndex = 2;
            this.RcRec.Text = "Rec";
            this.RcRec.UseVisualStyleBackColor = false;
            this.RcRec.Click += new System.EventHandler(this.RcRec_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Status: ";
            // 
            // RcMode
            // 
            this.RcMode.AutoSize = true;
            this.RcMode.Location = new System.Drawing.Point(55, 27);
            this.RcMode.Name = "RcMode";
            this.RcMode.Size = new System.Drawing.Size(88, 13);
            this.RcMode.TabIndex = 0;
            this.RcMode.Text = "Brak Nagrywania";
            // 
            // RcLoad
            // 
            this.RcLoad.Location = new System.Drawing.Point(144, 285);
            this.RcLoad.Name = "RcLoad";
            this.RcLoad.Size = new System.Drawing.Size(52, 23);
            this.RcLoad.TabIndex = 3;
            this.RcLoad.Text = "Load";
            this.RcLoad.UseVisualStyleBackColor = true;
            this.RcLoad.Click += new System.EventHandler(this.RcLoad_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(63, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Laduje Obiekt";
            // 
            // RcOptions
            // 
            this.RcOptions.Controls.Add(this.RcSave);
            this.RcOptions.Controls.Add(this.label10);
            this.RcOptions.Controls.Add(this.RcOy);
            this.RcOptions.Controls.Add(this.RcOx);
            this.RcOptions.Controls.Add(this.label9);
            this.RcOptions.Controls.Add(this.label8);
            this.RcOptions.Controls.Add(this.label7);
            this.RcOptions.Controls.Add(this.label6);
            this.RcOptions.Controls.Add(this.RcVelocityY);
            this.RcOptions.Controls.Add(this.RcVelocityX);
            this.RcOptions.Controls.Add(this.RcDirectionY);
            this.RcOptions.Controls.Add(this.RcDirectionX);
            this.RcOptions.Controls.Add(this.label5);
            this.RcOptions.Controls.Add(this.label4);
            this.RcOptions.Enabled = false;
            this.RcOptions.Location = new System.Drawing.Point(4, 139);
            this.RcOptions.Name = "RcOptions";
            this.RcOptions.Size = new System.Drawing.Size(200, 144);
            this.RcOptions.TabIndex = 5;
            this.RcOptions.TabStop = false;
            this.RcOptions.Text = "Parametry";
            // 
            // RcSave
            // 
            this.RcSave.Location = new System.Drawing.Point(11, 108);
            this.RcSave.Name = "RcSave";
            this.RcSave.Size = new System.Drawing.Size(52, 23);
            this.RcSave.TabIndex = 13;
            this.RcSave.Text = "Save";
            this.RcSave.UseVisualStyleBackColor = true;
            this.RcSave.Click += new System.EventHandler(this.RcSave_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Opcje Akceleracji:";
            // 
            // RcOy
            // 
            this.RcOy.AutoSize = true;
            this.RcOy.Checked = true;
            this.RcOy.Location = new System.Drawing.Point(88, 123);
            this.RcOy.Name = "RcOy";
            this.RcOy.Size = new System.Drawing.Size(102, 17);
            this.RcOy.TabIndex = 11;
            this.RcOy.TabStop = true;
            this.RcOy.Text = "Poruszanie po Y";
            this.RcOy.UseVisualStyleBackColor = true;
            // 
            // RcOx
            // 
            this.RcOx.AutoSize = true;
            this.RcOx.Location = new System.Drawing.Point(88, 100);
            this.RcOx.Name = "RcOx";
            this.RcOx.Size = new System.Drawing.Size(102, 17);
            this.RcOx.TabIndex = 10;
            this.RcOx.Text = "Poruszanie po X";
            this.RcOx.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(109, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Y:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(109, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Y:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(57, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "X:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(57, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "X:";
            // 
            // RcVelocityY
            // 
            this.RcVelocityY.Location = new System.Drawing.Point(132, 55);
            this.RcVelocityY.Name = "RcVelocityY";
            this.RcVelocityY.Size = new System.Drawing.Size(27, 20);
            this.RcVelocityY.TabIndex = 5;
            this.RcVelocityY.Text = "0";
            // 
            // RcVelocityX
            // 
            this.RcVelocityX.Location = new System.Drawing.Point(76, 55);
            this.RcVelocityX.Name = "RcVelocityX";
            this.RcVelocityX.Size = new System.Drawing.Size(27, 20);
            this.RcVelocityX.TabIndex = 4;
            this.RcVelocityX.Text = "0";
            // 
            // RcDirectionY
            // 
            this.RcDirectionY.Location = new System.Drawing.Point(132, 23);
            this.RcDirectionY.Name = "RcDirectionY";
            this.RcDirectionY.Size = new System.Drawing.Size(27, 20);
            this.RcDirectionY.TabIndex = 3;
            this.RcDirectionY.Text = "0";
            // 
            // RcDirectionX
            // 
            this.RcDirectionX.Location = new System.Drawing.Point(76, 23);
            this.RcDirectionX.Name = "RcDirectionX";
            this.RcDirectionX.Size = new System.Drawing.Size(27, 20);
            this.RcDirectionX.TabIndex = 2;
            this.RcDirectionX.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Direction";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Velocity";
            // 
            // ObiectRecorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))); 
            this.ClientSize = new System.Drawing.Size(206, 312);
            this.Controls.Add(this.RcOptions);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.RcLoad);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.RcObiect);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ObiectRecorder";
            this.Text = "ObiectRecorder";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.RcOptions.ResumeLayout(false);
            this.RcOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Konstruktor domyslny.    
        /// </summary>
        public ObiectRecorder()
        { 
            // The designer layout starts with every action button and the Parametry group
            // disabled, so only Load is usable until an object is bound. This constructor leaves
            // MyEditor null, so LoadObiect falls into its catch and keeps the controls disabled.
            InitializeComponent(); 
        }
        /// <summary>
        /// Glowny konstruktor. Inicjuje wszystkie komponenty jak i nadaje wskaznik do klasy renderujacej XNA.
        /// </summary>
        /// <param name="_Editor"></param>
        public ObiectRecorder(Editor _Editor)
        { 
            //Inicjalizacja Komponentow..
            InitializeComponent(); 
            //Tworzenie wskaznika do Edytora!
            MyEditor = _Editor; 
        }
        /// <summary>
        /// Laduje obiekt w tle! Wybiera obiekt z ObjectGrid (inspektora) i przypisuje go do okna!
        /// </summary>
        public void LoadObiect()
        {
            // Any previously bound object is stopped first. The cast throws when the selection is
            // not an IRecorder. A null selection casts without error, but LoadOptions then throws
            // on RecParametrs. Both cases end in the catch with the controls disabled, even though
            // EnableControls has already run.
            try
            {
                if (RecorderObiect != null) { RecorderObiect.Stop(); }
                MyEditor.EditRecordMode = ERecordMode.None;
                //Zaladuj Obiekt!
                RecorderObiect = (IRecorder)MyEditor.ObiectGrid.SelectedObject;
                //Ustaw Parametry!
                RcObiect.Text = "ZALADOWANY!";
                RcMode.Text = "Brak Nagrywania";
                EnableControls();
                //Zaladuj Parametry!
                LoadOptions();
             } catch  // Nie Ma Obiektu!
            { 
                //Ustaw Parametry!
                RecorderObiect = null;
                RcObiect.Text = "BRAK OBIEKTU!";
                RcMode.Text = "Brak Nagrywania";
                DisableControls();
            }
        }
        /// <summary>
        /// Wlczanie wszystkich przyciskow. (Jezeli nie bylo zaladowanego Obiektu tylko narazie nie robi niczego!).
        /// </summary>
        public void EnableControls()
        {
            // This is the state right after binding: only Rec, Stop and the parameter group are
            // enabled. Play, Pause and Resume become available only through the actions below.
            RcRec.Enabled = true;
            RcStop.Enabled = true;
            RcPause.Enabled = false;
            RcPlay.Enabled = false;
            RcResume.Enabled = false;
            RcOptions.Enabled = true;
        }
        /// <summary>
        /// Wylaczanie wszystkich przyciskow. (Jezeli nie bylo zaladowanego Obiektu tylko narazie nie robi niczego!).
        /// </summary>
        public void DisableControls()
        {
            RcRec.Enabled = false;
            RcStop.Enabled = false;
            RcPause.Enabled = false;
            RcPlay.Enabled = false;
            RcResume.Enabled = false;
            RcOptions.Enabled = false;
            
        }

        // ************************* PARAMETRY RECORDERA ************************

        /// <summary>
        /// Ladowanie wlasnosci do poszczegolnych textbox'ow!
        /// </summary>
        public void LoadOptions()
        {
            // Numbers are written with ToString in the current culture, the same culture
            // float.Parse uses in SaveOptions.
            RcOx.Checked = RecorderObiect.RecParametrs.OxMode;
            RcOy.Checked = RecorderObiect.RecParametrs.OyMode;
            RcDirectionX.Text = RecorderObiect.RecParametrs.RecordDirection.X.ToString();
            RcDirectionY.Text = RecorderObiect.RecParametrs.RecordDirection.Y.ToString();
            RcVelocityX.Text = RecorderObiect.RecParametrs.RecordVelocity.X.ToString();
            RcVelocityY.Text = RecorderObiect.RecParametrs.RecordVelocity.Y.ToString();
            
        }
        /// <summary>
        /// Nadawanie wlasnosci z HUD do Recordera!
        /// </summary>
        public void SaveOptions()
        {
            //Sprawdzenie czy wszystko jest OK!
            if (!DetectObiect()) { return; }

            //Jezeli wartosc jest bledna pokaz komunikat!
            try
            {
            // OxMode and OyMode are written before any parsing, so a bad number still saves the
            // radio choice. Vector2 is a struct, so each vector is copied, changed and assigned
            // back, and only after both of its components parse. For example, DirectionX "2" with
            // DirectionY "x" saves the modes, leaves RecordDirection and RecordVelocity unchanged
            // and shows the message.
            RecorderObiect.RecParametrs.OxMode = RcOx.Checked;
            RecorderObiect.RecParametrs.OyMode = RcOy.Checked;
            Vector2 V = RecorderObiect.RecParametrs.RecordDirection;
            V.X = float.Parse(RcDirectionX.Text);
            V.Y = float.Parse(RcDirectionY.Text);
            RecorderObiect.RecParametrs.RecordDirection = V;
            V = RecorderObiect.RecParametrs.RecordVelocity;
            V.X = float.Parse(RcVelocityX.Text);
            V.Y = float.Parse(RcVelocityY.Text);
            RecorderObiect.RecParametrs.RecordVelocity = V;
            } catch
            {
                MessageBox.Show("Wpisales bledna wartosc", "Blad wartosci");
            }
        }
        /// <summary>
        /// Returns true only when the grid selection is the same non-null object already bound. A
        /// different selection, including a switch to or from null, triggers LoadObiect and returns
        /// false, so the calling action does nothing and must be clicked again. A selection that is
        /// not an IRecorder, or a null MyEditor, also gives false without rebinding.
        /// </summary>
        public bool DetectObiect()
        {
            try
            {
               IRecorder RecObiect = (IRecorder)MyEditor.ObiectGrid.SelectedObject;
               if (RecObiect == this.RecorderObiect)// Jezeli obiekt jest ta sama to
               {
                   //Zostaw!!!
                   if (this.RecorderObiect != null) { return true; } else { return false; }
               } else
               { 
                   //Jezeli nie to zaladuj dany obiekt i zcommituj tego!
                   LoadObiect();
                   return false;
               }

            } catch 
            { 
                //Zostaw tak!
                return false;
            }
        }
        // ************************ FUNKCJE OBSLUGI "LOGIKI" ***********************

        // NAGRYWANIE..
        /// <summary>
        /// Rozpoczyna nagrywanie obiektu! Zmienia parametry oraz ewentualnie laduje go przed nagraniem!
        /// </summary>
        public void Record()
        {
            // While recording, only Stop and Pause stay enabled. SaveOptions runs after
            // RecorderObiect.Record(), so the text-box parameters reach the object once recording
            // has started; its own DetectObiect check passes because the selection was just
            // checked.
            if (!DetectObiect()) { return; }

            RcRec.Enabled = false;
            RcStop.Enabled = true;
            RcPause.Enabled = true;
            RcPlay.Enabled = false;
            RcResume.Enabled = false;
            RcMode.Text = "Nagrywanie";
            RecorderObiect.Record();
            MyEditor.EditRecordMode = ERecordMode.Recording;
            SaveOptions();
        }
        /// <summary>
        /// Zatrzymuje calkowicie jak i Resetuje Obiekt do orginalnej pozycji w momencie nagrywania!
        /// </summary>
        public void Stop()
        {
            if (!DetectObiect()) { return; }

            RcRec.Enabled = true;
            RcStop.Enabled = true;
            RcPause.Enabled = false;
            // Play is offered only when ObiectPatch holds at least one entry; Rec is enabled again
            // so a new recording can start.
            if (RecorderObiect.ObiectPatch.Count > 0) { RcPlay.Enabled = true; } else { RcPlay.Enabled = false; }  
            RcResume.Enabled = false;
            RcMode.Text = "Brak Nagrywania";
            RecorderObiect.Stop();
            //Przelaczanie Pozostalych Obiektow na None Mode....! 
            MyEditor.EditRecordMode = ERecordMode.None;
            
        }
        /// <summary>
        /// Rozpoczyna/Wznawa nagrywanie poziomu!
        /// </summary>
        public void Play()
        {
            if (!DetectObiect()) { return; }

            // During playback only Stop is enabled, so Pause cannot be reached from Play.
            RcRec.Enabled = false;
            RcStop.Enabled =true;
            RcPause.Enabled =false;
            RcPlay.Enabled = false;
            RcResume.Enabled = false;
            RcMode.Text = "Odtwarzanie";
            RecorderObiect.Play();
            MyEditor.EditRecordMode = ERecordMode.Play;
        }
        /// <summary>
        /// PAUZA! :D
        /// </summary>
        public void Pause()
        {
            if (!DetectObiect()) { return; }

            // Pause is enabled only by Record and Resume, so a pause always interrupts a
            // recording; only Resume and Stop are then offered.
            RcRec.Enabled = false;
            RcStop.Enabled = true;
            RcPause.Enabled = false;
            RcPlay.Enabled = false;
            RcResume.Enabled = true;
            RcMode.Text = "Pause";
            RecorderObiect.Pause();
            MyEditor.EditRecordMode = ERecordMode.Pause;
        }
        /// <summary>
        /// Wznow Pause.
        /// </summary>
        public void Resume()
        {
            if (!DetectObiect()) { return; }

            // Resume therefore returns to Recording and restores the same buttons and status text
            // as Record, without calling SaveOptions again.
            RcRec.Enabled = false;
            RcStop.Enabled = true;
            RcPause.Enabled = true;
            RcPlay.Enabled = false;
            RcResume.Enabled = false;
            RcMode.Text = "Nagrywanie";
            RecorderObiect.Resume();
            MyEditor.EditRecordMode = ERecordMode.Recording;
            
        }

 
        // ***************************** OBSLUGA ZDARZEN ************************

        private void RcLoad_Click(object sender, EventArgs e)
        {
            //Laduje Obiekt!
            LoadObiect();
        }
        /// <summary>
        /// Each button handler, wired in InitializeComponent, forwards to the matching method
        /// above.
        /// </summary>
        private void RcRec_Click(object sender, EventArgs e)
        {
            Record();
        }

        private void RcStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        private void RcPause_Click(object sender, EventArgs e)
        {
            Pause();
        }

        private void RcPlay_Click(object sender, EventArgs e)
        {
            Play();
        }

        private void RcResume_Click(object sender, EventArgs e)
        {
            Resume();
        }

        /// <summary>
        /// Save writes the text boxes to the bound object, but when the grid selection has changed
        /// it rebinds instead of saving.
        /// </summary>
        private void RcSave_Click(object sender, EventArgs e)
        {
            SaveOptions();
        }
    }
}
