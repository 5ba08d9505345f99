namespace VTCM_Manager
{
    partial class frm_Color
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Color));
            this.tb_Red = new System.Windows.Forms.TrackBar();
            this.tb_Green = new System.Windows.Forms.TrackBar();
            this.tb_Blue = new System.Windows.Forms.TrackBar();
            this.lblSim3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdColorMode = new System.Windows.Forms.Button();
            this.cmdColorShift = new System.Windows.Forms.Button();
            this.cmdColorPause = new System.Windows.Forms.Button();
            this.lbl_Blue = new System.Windows.Forms.Label();
            this.lbl_Green = new System.Windows.Forms.Label();
            this.lbl_Red = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Blue)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_Red
            // 
            this.tb_Red.Location = new System.Drawing.Point(63, 74);
            this.tb_Red.Maximum = 255;
            this.tb_Red.Name = "tb_Red";
            this.tb_Red.Size = new System.Drawing.Size(177, 45);
            this.tb_Red.TabIndex = 2;
            this.tb_Red.TickFrequency = 10;
            this.tb_Red.Scroll += new System.EventHandler(this.tb_Color_Scroll);
            this.tb_Red.ValueChanged += new System.EventHandler(this.tb_Red_ValueChanged);
            // 
            // tb_Green
            // 
            this.tb_Green.Location = new System.Drawing.Point(63, 110);
            this.tb_Green.Maximum = 255;
            this.tb_Green.Name = "tb_Green";
            this.tb_Green.Size = new System.Drawing.Size(177, 45);
            this.tb_Green.TabIndex = 5;
            this.tb_Green.TickFrequency = 10;
            this.tb_Green.Scroll += new System.EventHandler(this.tb_Color_Scroll);
            this.tb_Green.ValueChanged += new System.EventHandler(this.tb_Red_ValueChanged);
            // 
            // tb_Blue
            // 
            this.tb_Blue.Location = new System.Drawing.Point(63, 147);
            this.tb_Blue.Maximum = 255;
            this.tb_Blue.Name = "tb_Blue";
            this.tb_Blue.Size = new System.Drawing.Size(177, 45);
            this.tb_Blue.TabIndex = 6;
            this.tb_Blue.TickFrequency = 10;
            this.tb_Blue.Scroll += new System.EventHandler(this.tb_Color_Scroll);
            this.tb_Blue.ValueChanged += new System.EventHandler(this.tb_Red_ValueChanged);
            // 
            // lblSim3
            // 
            this.lblSim3.AutoSize = true;
            this.lblSim3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSim3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSim3.Location = new System.Drawing.Point(18, 81);
            this.lblSim3.Name = "lblSim3";
            this.lblSim3.Size = new System.Drawing.Size(40, 17);
            this.lblSim3.TabIndex = 189;
            this.lblSim3.Tag = "SIM";
            this.lblSim3.Text = "RED";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(5, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 190;
            this.label1.Tag = "SIM";
            this.label1.Text = "GREEN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(14, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 191;
            this.label2.Tag = "SIM";
            this.label2.Text = "BLUE";
            // 
            // cmdColorMode
            // 
            this.cmdColorMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdColorMode.ForeColor = System.Drawing.Color.Blue;
            this.cmdColorMode.Location = new System.Drawing.Point(16, 2);
            this.cmdColorMode.Name = "cmdColorMode";
            this.cmdColorMode.Size = new System.Drawing.Size(80, 61);
            this.cmdColorMode.TabIndex = 192;
            this.cmdColorMode.Text = "MODE";
            this.cmdColorMode.UseVisualStyleBackColor = true;
            this.cmdColorMode.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // cmdColorShift
            // 
            this.cmdColorShift.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdColorShift.ForeColor = System.Drawing.Color.Blue;
            this.cmdColorShift.Location = new System.Drawing.Point(96, 2);
            this.cmdColorShift.Name = "cmdColorShift";
            this.cmdColorShift.Size = new System.Drawing.Size(87, 61);
            this.cmdColorShift.TabIndex = 193;
            this.cmdColorShift.Text = "SHIFT";
            this.cmdColorShift.UseVisualStyleBackColor = true;
            this.cmdColorShift.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // cmdColorPause
            // 
            this.cmdColorPause.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdColorPause.ForeColor = System.Drawing.Color.Blue;
            this.cmdColorPause.Location = new System.Drawing.Point(182, 2);
            this.cmdColorPause.Name = "cmdColorPause";
            this.cmdColorPause.Size = new System.Drawing.Size(87, 61);
            this.cmdColorPause.TabIndex = 194;
            this.cmdColorPause.Text = "PAUSE";
            this.cmdColorPause.UseVisualStyleBackColor = true;
            this.cmdColorPause.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // lbl_Blue
            // 
            this.lbl_Blue.AutoSize = true;
            this.lbl_Blue.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Blue.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_Blue.Location = new System.Drawing.Point(243, 151);
            this.lbl_Blue.Name = "lbl_Blue";
            this.lbl_Blue.Size = new System.Drawing.Size(32, 17);
            this.lbl_Blue.TabIndex = 197;
            this.lbl_Blue.Tag = "SIM";
            this.lbl_Blue.Text = "000";
            // 
            // lbl_Green
            // 
            this.lbl_Green.AutoSize = true;
            this.lbl_Green.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Green.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_Green.Location = new System.Drawing.Point(243, 117);
            this.lbl_Green.Name = "lbl_Green";
            this.lbl_Green.Size = new System.Drawing.Size(32, 17);
            this.lbl_Green.TabIndex = 196;
            this.lbl_Green.Tag = "SIM";
            this.lbl_Green.Text = "000";
            // 
            // lbl_Red
            // 
            this.lbl_Red.AutoSize = true;
            this.lbl_Red.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Red.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_Red.Location = new System.Drawing.Point(243, 83);
            this.lbl_Red.Name = "lbl_Red";
            this.lbl_Red.Size = new System.Drawing.Size(32, 17);
            this.lbl_Red.TabIndex = 195;
            this.lbl_Red.Tag = "SIM";
            this.lbl_Red.Text = "000";
            // 
            // frm_Color
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 198);
            this.Controls.Add(this.lbl_Blue);
            this.Controls.Add(this.lbl_Green);
            this.Controls.Add(this.lbl_Red);
            this.Controls.Add(this.cmdColorPause);
            this.Controls.Add(this.cmdColorShift);
            this.Controls.Add(this.cmdColorMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSim3);
            this.Controls.Add(this.tb_Blue);
            this.Controls.Add(this.tb_Green);
            this.Controls.Add(this.tb_Red);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Color";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LED Color Selector";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Color_FormClosing);
            this.Load += new System.EventHandler(this.frm_Color_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tb_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Blue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TrackBar tb_Red;
        private System.Windows.Forms.TrackBar tb_Green;
        private System.Windows.Forms.TrackBar tb_Blue;
        private System.Windows.Forms.Label lblSim3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdColorMode;
        private System.Windows.Forms.Button cmdColorShift;
        private System.Windows.Forms.Button cmdColorPause;
        private System.Windows.Forms.Label lbl_Blue;
        private System.Windows.Forms.Label lbl_Green;
        private System.Windows.Forms.Label lbl_Red;
    }
}
