namespace Loxone_KNX_Import
{
    partial class Loxone_KNX_Import
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox tbx_Aktorpfad;
        private System.Windows.Forms.Button btn_AktorPfad;
        private System.Windows.Forms.Button btn_SensorPfad;
        private System.Windows.Forms.TextBox tbx_Sensorpfad;
        private System.Windows.Forms.Button btn_LoxPfad;
        private System.Windows.Forms.TextBox tbx_LoxPfad;
        private System.Windows.Forms.Button btn_Konvert;
        private System.Windows.Forms.TextBox tbx_Info;
        private System.Windows.Forms.Button btn_ErwSensorPfad;
        private System.Windows.Forms.TextBox tbx_ErwSensorpfad;
        private System.Windows.Forms.Button btn_ErwAktorPfad;
        private System.Windows.Forms.TextBox tbx_ErwAktorpfad;
        private System.Windows.Forms.PictureBox picHilfe;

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
        private void InitializeComponent()
        {
            this.tbx_Aktorpfad = new System.Windows.Forms.TextBox();
            this.btn_AktorPfad = new System.Windows.Forms.Button();
            this.btn_SensorPfad = new System.Windows.Forms.Button();
            this.tbx_Sensorpfad = new System.Windows.Forms.TextBox();
            this.btn_LoxPfad = new System.Windows.Forms.Button();
            this.tbx_LoxPfad = new System.Windows.Forms.TextBox();
            this.btn_Konvert = new System.Windows.Forms.Button();
            this.tbx_Info = new System.Windows.Forms.TextBox();
            this.btn_ErwSensorPfad = new System.Windows.Forms.Button();
            this.tbx_ErwSensorpfad = new System.Windows.Forms.TextBox();
            this.btn_ErwAktorPfad = new System.Windows.Forms.Button();
            this.tbx_ErwAktorpfad = new System.Windows.Forms.TextBox();
            this.picHilfe = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).BeginInit();
            this.SuspendLayout();
            // 
            // tbx_Aktorpfad
            // 
            this.tbx_Aktorpfad.Location = new System.Drawing.Point(12, 30);
            this.tbx_Aktorpfad.Name = "tbx_Aktorpfad";
            this.tbx_Aktorpfad.ReadOnly = true;
            this.tbx_Aktorpfad.Size = new System.Drawing.Size(480, 20);
            this.tbx_Aktorpfad.TabIndex = 0;
            // 
            // btn_AktorPfad
            // 
            this.btn_AktorPfad.Location = new System.Drawing.Point(512, 28);
            this.btn_AktorPfad.Name = "btn_AktorPfad";
            this.btn_AktorPfad.Size = new System.Drawing.Size(100, 23);
            this.btn_AktorPfad.TabIndex = 1;
            this.btn_AktorPfad.Text = "Aktor-Datei";
            this.btn_AktorPfad.UseVisualStyleBackColor = true;
            this.btn_AktorPfad.Click += new System.EventHandler(this.btn_AktorPfad_Click);
            // 
            // btn_SensorPfad
            // 
            this.btn_SensorPfad.Location = new System.Drawing.Point(512, 98);
            this.btn_SensorPfad.Name = "btn_SensorPfad";
            this.btn_SensorPfad.Size = new System.Drawing.Size(100, 23);
            this.btn_SensorPfad.TabIndex = 3;
            this.btn_SensorPfad.Text = "Sensor-Datei";
            this.btn_SensorPfad.UseVisualStyleBackColor = true;
            this.btn_SensorPfad.Click += new System.EventHandler(this.btn_SensorPfad_Click);
            // 
            // tbx_Sensorpfad
            // 
            this.tbx_Sensorpfad.Location = new System.Drawing.Point(12, 100);
            this.tbx_Sensorpfad.Name = "tbx_Sensorpfad";
            this.tbx_Sensorpfad.ReadOnly = true;
            this.tbx_Sensorpfad.Size = new System.Drawing.Size(480, 20);
            this.tbx_Sensorpfad.TabIndex = 2;
            // 
            // btn_LoxPfad
            // 
            this.btn_LoxPfad.Location = new System.Drawing.Point(512, 168);
            this.btn_LoxPfad.Name = "btn_LoxPfad";
            this.btn_LoxPfad.Size = new System.Drawing.Size(100, 23);
            this.btn_LoxPfad.TabIndex = 5;
            this.btn_LoxPfad.Text = "Loxone-Datei";
            this.btn_LoxPfad.UseVisualStyleBackColor = true;
            this.btn_LoxPfad.Click += new System.EventHandler(this.btn_LoxPfad_Click);
            // 
            // tbx_LoxPfad
            // 
            this.tbx_LoxPfad.Location = new System.Drawing.Point(12, 170);
            this.tbx_LoxPfad.Name = "tbx_LoxPfad";
            this.tbx_LoxPfad.ReadOnly = true;
            this.tbx_LoxPfad.Size = new System.Drawing.Size(480, 20);
            this.tbx_LoxPfad.TabIndex = 4;
            // 
            // btn_Konvert
            // 
            this.btn_Konvert.Location = new System.Drawing.Point(512, 203);
            this.btn_Konvert.Name = "btn_Konvert";
            this.btn_Konvert.Size = new System.Drawing.Size(100, 23);
            this.btn_Konvert.TabIndex = 7;
            this.btn_Konvert.Text = "Konvertieren";
            this.btn_Konvert.UseVisualStyleBackColor = true;
            this.btn_Konvert.Click += new System.EventHandler(this.btn_Konvert_Click);
            // 
            // tbx_Info
            // 
            this.tbx_Info.Location = new System.Drawing.Point(12, 205);
            this.tbx_Info.Multiline = true;
            this.tbx_Info.Name = "tbx_Info";
            this.tbx_Info.ReadOnly = true;
            this.tbx_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbx_Info.Size = new System.Drawing.Size(480, 225);
            this.tbx_Info.TabIndex = 6;
            // 
            // btn_ErwSensorPfad
            // 
            this.btn_ErwSensorPfad.Location = new System.Drawing.Point(512, 133);
            this.btn_ErwSensorPfad.Name = "btn_ErwSensorPfad";
            this.btn_ErwSensorPfad.Size = new System.Drawing.Size(100, 23);
            this.btn_ErwSensorPfad.TabIndex = 9;
            this.btn_ErwSensorPfad.Text = "Erw.Sensor-Datei";
            this.btn_ErwSensorPfad.UseVisualStyleBackColor = true;
            this.btn_ErwSensorPfad.Click += new System.EventHandler(this.btn_ErwSensorPfad_Click);
            // 
            // tbx_ErwSensorpfad
            // 
            this.tbx_ErwSensorpfad.Location = new System.Drawing.Point(12, 135);
            this.tbx_ErwSensorpfad.Name = "tbx_ErwSensorpfad";
            this.tbx_ErwSensorpfad.ReadOnly = true;
            this.tbx_ErwSensorpfad.Size = new System.Drawing.Size(480, 20);
            this.tbx_ErwSensorpfad.TabIndex = 8;
            // 
            // btn_ErwAktorPfad
            // 
            this.btn_ErwAktorPfad.Location = new System.Drawing.Point(512, 63);
            this.btn_ErwAktorPfad.Name = "btn_ErwAktorPfad";
            this.btn_ErwAktorPfad.Size = new System.Drawing.Size(100, 23);
            this.btn_ErwAktorPfad.TabIndex = 11;
            this.btn_ErwAktorPfad.Text = "Erw.Aktor-Datei";
            this.btn_ErwAktorPfad.UseVisualStyleBackColor = true;
            this.btn_ErwAktorPfad.Click += new System.EventHandler(this.btn_ErwAktorPfad_Click);
            // 
            // tbx_ErwAktorpfad
            // 
            this.tbx_ErwAktorpfad.Location = new System.Drawing.Point(12, 65);
            this.tbx_ErwAktorpfad.Name = "tbx_ErwAktorpfad";
            this.tbx_ErwAktorpfad.ReadOnly = true;
            this.tbx_ErwAktorpfad.Size = new System.Drawing.Size(480, 20);
            this.tbx_ErwAktorpfad.TabIndex = 10;
            // 
            // picHilfe
            // 
            this.picHilfe.Cursor = System.Windows.Forms.Cursors.Help;
            this.picHilfe.Image = global::Loxone_KNX_Import.Properties.Resources.HelpButton;
            this.picHilfe.Location = new System.Drawing.Point(580, 398);
            this.picHilfe.Name = "picHilfe";
            this.picHilfe.Size = new System.Drawing.Size(32, 32);
            this.picHilfe.TabIndex = 12;
            this.picHilfe.TabStop = false;
            this.picHilfe.Click += new System.EventHandler(this.picHilfe_Click);
            // 
            // Loxone_KNX_Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.picHilfe);
            this.Controls.Add(this.btn_ErwAktorPfad);
            this.Controls.Add(this.tbx_ErwAktorpfad);
            this.Controls.Add(this.btn_ErwSensorPfad);
            this.Controls.Add(this.tbx_ErwSensorpfad);
            this.Controls.Add(this.btn_Konvert);
            this.Controls.Add(this.tbx_Info);
            this.Controls.Add(this.btn_LoxPfad);
            this.Controls.Add(this.tbx_LoxPfad);
            this.Controls.Add(this.btn_SensorPfad);
            this.Controls.Add(this.tbx_Sensorpfad);
            this.Controls.Add(this.btn_AktorPfad);
            this.Controls.Add(this.tbx_Aktorpfad);
            this.Name = "Loxone_KNX_Import";
            this.Text = "Loxone KNX Import";
            ((System.ComponentModel.ISupportInitialize)(this.picHilfe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
