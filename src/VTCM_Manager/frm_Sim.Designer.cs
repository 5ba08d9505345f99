namespace VTCM_Manager {
    partial class frm_Sim {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Sim));
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_SimulatorGas = new System.Windows.Forms.TrackBar();
            this.lblSim2 = new System.Windows.Forms.Label();
            this.lblSim3 = new System.Windows.Forms.Label();
            this.tb_SimulatorMPH = new System.Windows.Forms.TrackBar();
            this.cmd_SimulatorBrake = new System.Windows.Forms.Button();
            this.tb_SimulatorRPM = new System.Windows.Forms.TrackBar();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorGas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorMPH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorRPM)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.tb_SimulatorGas);
            this.panel3.Controls.Add(this.lblSim2);
            this.panel3.Controls.Add(this.lblSim3);
            this.panel3.Controls.Add(this.tb_SimulatorMPH);
            this.panel3.Controls.Add(this.cmd_SimulatorBrake);
            this.panel3.Controls.Add(this.tb_SimulatorRPM);
            this.panel3.Location = new System.Drawing.Point(12, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(253, 172);
            this.panel3.TabIndex = 194;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(209, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 17);
            this.label1.TabIndex = 193;
            this.label1.Tag = "SIM";
            this.label1.Text = "RPM";
            // 
            // tb_SimulatorGas
            // 
            this.tb_SimulatorGas.Location = new System.Drawing.Point(24, 87);
            this.tb_SimulatorGas.Maximum = 100;
            this.tb_SimulatorGas.Name = "tb_SimulatorGas";
            this.tb_SimulatorGas.Size = new System.Drawing.Size(187, 45);
            this.tb_SimulatorGas.TabIndex = 0;
            this.tb_SimulatorGas.TickFrequency = 10;
            this.tb_SimulatorGas.Scroll += new System.EventHandler(this.tb_SimulatorGas_Scroll);
            // 
            // lblSim2
            // 
            this.lblSim2.AutoSize = true;
            this.lblSim2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSim2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSim2.Location = new System.Drawing.Point(209, 89);
            this.lblSim2.Name = "lblSim2";
            this.lblSim2.Size = new System.Drawing.Size(38, 17);
            this.lblSim2.TabIndex = 190;
            this.lblSim2.Tag = "SIM";
            this.lblSim2.Text = "GAS";
            // 
            // lblSim3
            // 
            this.lblSim3.AutoSize = true;
            this.lblSim3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSim3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSim3.Location = new System.Drawing.Point(209, 51);
            this.lblSim3.Name = "lblSim3";
            this.lblSim3.Size = new System.Drawing.Size(39, 17);
            this.lblSim3.TabIndex = 191;
            this.lblSim3.Tag = "SIM";
            this.lblSim3.Text = "MPH";
            // 
            // tb_SimulatorMPH
            // 
            this.tb_SimulatorMPH.Location = new System.Drawing.Point(24, 48);
            this.tb_SimulatorMPH.Maximum = 100;
            this.tb_SimulatorMPH.Name = "tb_SimulatorMPH";
            this.tb_SimulatorMPH.Size = new System.Drawing.Size(187, 45);
            this.tb_SimulatorMPH.TabIndex = 4;
            this.tb_SimulatorMPH.TickFrequency = 10;
            this.tb_SimulatorMPH.Scroll += new System.EventHandler(this.tb_SimulatorMPH_Scroll);
            // 
            // cmd_SimulatorBrake
            // 
            this.cmd_SimulatorBrake.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmd_SimulatorBrake.ForeColor = System.Drawing.Color.Blue;
            this.cmd_SimulatorBrake.Location = new System.Drawing.Point(77, 134);
            this.cmd_SimulatorBrake.Name = "cmd_SimulatorBrake";
            this.cmd_SimulatorBrake.Size = new System.Drawing.Size(91, 30);
            this.cmd_SimulatorBrake.TabIndex = 1;
            this.cmd_SimulatorBrake.Text = "Brake OFF";
            this.cmd_SimulatorBrake.UseVisualStyleBackColor = true;
            this.cmd_SimulatorBrake.Click += new System.EventHandler(this.cmd_SimulatorBrake_Click);
            // 
            // tb_SimulatorRPM
            // 
            this.tb_SimulatorRPM.Location = new System.Drawing.Point(24, 8);
            this.tb_SimulatorRPM.Maximum = 100;
            this.tb_SimulatorRPM.Name = "tb_SimulatorRPM";
            this.tb_SimulatorRPM.Size = new System.Drawing.Size(187, 45);
            this.tb_SimulatorRPM.TabIndex = 192;
            this.tb_SimulatorRPM.TickFrequency = 10;
            this.tb_SimulatorRPM.Scroll += new System.EventHandler(this.tb_SimulatorRPM_Scroll);
            // 
            // frm_Sim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 193);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Sim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Simulator";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Sim_FormClosing);
            this.Load += new System.EventHandler(this.frm_Sim_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorGas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorMPH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SimulatorRPM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button cmd_SimulatorBrake;
        private System.Windows.Forms.TrackBar tb_SimulatorGas;
        private System.Windows.Forms.TrackBar tb_SimulatorMPH;
        private System.Windows.Forms.Label lblSim3;
        private System.Windows.Forms.Label lblSim2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar tb_SimulatorRPM;
    }
}
