/*
 * Runs a small always-on-top dialog that feeds simulated driving inputs to the device over the
 * serial port shared through MainForm.sp. Opening the form sends SIM=1, and each trackbar scroll
 * sends its value as GAS=, MPH= or RPM=. Closing the form sends SIM=0 and zeroes every input the
 * form can set. All frames pass through sendMessage, which reports problems in MainForm.tb.
 */
using System;
using System.Windows.Forms;

namespace VTCM_Manager {
    public partial class frm_Sim : Form {
        /// <summary>
        /// Holds the gas trackbar value while the brake is on, so it can be restored on release.
        /// </summary>
        private int iSimLastGasPos = 0;

        public frm_Sim() {
            InitializeComponent();
        }

        private void frm_Sim_Load(object sender, EventArgs e) {
            string sToSend = "SIM=1";
            sendMessage(sToSend);
        }

        /// <summary>
        /// Leaves simulation mode first, then zeroes gas, brake, speed and RPM.
        /// </summary>
        private void frm_Sim_FormClosing(object sender, FormClosingEventArgs e) {
            string sToSend = "SIM=0";
            sendMessage(sToSend);
            sToSend = "GAS=0";
            sendMessage(sToSend);
            sToSend = "BRK=OFF";
            sendMessage(sToSend);
            sToSend = "MPH=0";
            sendMessage(sToSend);
            sToSend = "RPM=0";
            sendMessage(sToSend);
        }

        private void cmd_SimulatorBrake_Click(object sender, EventArgs e) {
            string msg = "";
            // The button caption is the toggle state, so the designer text "Brake OFF" must match
            // this literal. Braking sends GAS=0 before BRK=ON, and releasing restores the saved
            // gas before BRK=OFF.
            if (cmd_SimulatorBrake.Text == "Brake OFF") {
                iSimLastGasPos = tb_SimulatorGas.Value;
                SimulastorSendGasPos(0);
                cmd_SimulatorBrake.Text = "Brake ON";
                msg = "BRK=ON";
                sendMessage(msg);
            } else {
                SimulastorSendGasPos(iSimLastGasPos);
                cmd_SimulatorBrake.Text = "Brake OFF";
                msg = "BRK=OFF";
                sendMessage(msg);
            }

        } // end func

        private void SimulastorSendGasPos(int iPos) {
            string sToSend = "GAS=" + iPos.ToString();
            sendMessage(sToSend);
            // Assigning Value from code does not raise Scroll, so syncing the trackbar here sends
            // nothing more.
            if (iPos != tb_SimulatorGas.Value) {
                tb_SimulatorGas.Value = iPos;
            }
        }

        private void SimulastorSendMPH(int iPos) {
            string sToSend = "MPH=" + iPos.ToString();
            sendMessage(sToSend);
            if (iPos != tb_SimulatorMPH.Value) {
                tb_SimulatorMPH.Value = iPos;
            }
        }

        private void SimulastorSendRPM(int iPos) {
            string sToSend = "RPM=" + iPos.ToString();
            sendMessage(sToSend);
            if (iPos != tb_SimulatorRPM.Value) {
                tb_SimulatorRPM.Value = iPos;
            }
        }
        private void tb_SimulatorGas_Scroll(object sender, EventArgs e) {
            SimulastorSendGasPos(tb_SimulatorGas.Value);
        }

        private void tb_SimulatorMPH_Scroll(object sender, EventArgs e) {
            SimulastorSendMPH(tb_SimulatorMPH.Value);
        }

        private void tb_SimulatorRPM_Scroll(object sender, EventArgs e) {
            SimulastorSendRPM(tb_SimulatorRPM.Value);
        }

        /// <summary>
        /// Broadcast a message frame to the LPC
        /// </summary>
        /// <param name="sMessage">message</param>
        public void sendMessage(string sMessage) {
            // The port is the static one owned by MainForm, not by this form.
            if (MainForm.sp == null) {
                return;
            }

            // Each frame ends with ";\r\n", so "GAS=40" goes out as "GAS=40;\r\n".
            sMessage = sMessage + ";\r\n";

            // When the port is closed or the write fails, the message is dropped with a note in
            // the log box.
            if (!MainForm.sp.IsOpen) {
                MainForm.tb.AppendText("COMPORT Is Not Open...\r\n");
            } else {
                try {
                    // broadcast the frame
                    MainForm.sp.Write(sMessage);
                } catch (Exception Exp) { MainForm.tb.AppendText(Exp.Message + "\r\n"); }
            }
        }// END FUNC


    }// END CLASS
}
