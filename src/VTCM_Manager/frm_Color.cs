/*
 * Lets the user pick an LED color for each of three states, held in MainForm.sColorMode as "RGBM",
 * "RGBS" or "RGBP", and sends the choices out through MainForm.sp. Each state's color is kept in a
 * MainForm string (sRGBM, sRGBS or sRGBP) written as "0[r]1[g]2[b]". The trackbars are loaded from
 * the current state's string, and when the user scrolls, that string is rewritten and the three
 * buttons are repainted from it. Every trackbar value change, including those caused by loading,
 * sends a per-channel message. Clicking MODE, SHIFT or PAUSE switches the state and reloads the
 * trackbars, and closing the form sends an empty RGBMODE.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace VTCM_Manager
{
    public partial class frm_Color : Form
    {
        private bool sendMsg = false;

        public frm_Color()
        {
            InitializeComponent();
        }


        void frm_Color_Load(object sender, EventArgs e)
        {
            setTBValues();
            // Substring(3, 1) takes the fourth character, so "RGBS" sends "RGBMODE=S"; sColorMode
            // must be at least four characters long or this throws.
            sendMessage("RGBMODE=" + MainForm.sColorMode.Substring(3, 1));
        }
        void setTBValues()
        {
            // Only the current state's trackbars are loaded, and if sColorMode matches none of the
            // three they keep their old values. Each assignment that changes a value raises
            // ValueChanged, which sends a channel message. A value outside 0 to 255 throws because
            // of the trackbar Maximum.
            if (MainForm.sColorMode == "RGBM")
            {
                tb_Red.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 1);
                tb_Green.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 2);
                tb_Blue.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 3);
            }
            if (MainForm.sColorMode == "RGBS")
            {
                tb_Red.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 1);
                tb_Green.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 2);
                tb_Blue.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 3);
            }
            if (MainForm.sColorMode == "RGBP")
            {
                tb_Red.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 1);
                tb_Green.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 2);
                tb_Blue.Value = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 3);
            }
            setButtonColors();
            setColorLables();
        }
        void setColorLables()
        {
            lbl_Red.Text = tb_Red.Value.ToString();
            lbl_Green.Text = tb_Green.Value.ToString();
            lbl_Blue.Text = tb_Blue.Value.ToString();
        }
        void setButtonColors()
        {
            // Set the color button color by the corresponding tab
            int ir = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 1);
            int ig = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 2);
            int ib = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBM, "[", "]", 3);
            // Color.FromArgb throws ArgumentException for any component outside 0 to 255, so all
            // three stored strings must hold valid channel values, not just the current one.
            cmdColorMode.BackColor = Color.FromArgb(ir, ig, ib);

            ir = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 1);
            ig = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 2);
            ib = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBS, "[", "]", 3);
            cmdColorShift.BackColor = Color.FromArgb(ir, ig, ib);

            ir = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 1);
            ig = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 2);
            ib = MainForm.Str.GetAssignValByIndex_Int32(MainForm.sRGBP, "[", "]", 3);
            cmdColorPause.BackColor = Color.FromArgb(ir, ig, ib);

            // Display the Current Modes button with white text, while displaying the other foarmts with Colored text
            // To support the ColorDisplay Mode
            if (MainForm.sColorMode == "RGBS") 
            {
                // A ForeColor equal to the button's BackColor hides its caption against its own
                // fill, so only the selected state's button shows readable text.
                cmdColorMode.ForeColor = cmdColorMode.BackColor;
                cmdColorPause.ForeColor = cmdColorPause.BackColor;
                cmdColorShift.ForeColor = Color.White;
            }
            else if (MainForm.sColorMode == "RGBM") 
            {
                cmdColorShift.ForeColor = cmdColorShift.BackColor;
                cmdColorPause.ForeColor = cmdColorPause.BackColor;
                cmdColorMode.ForeColor = Color.White;
            }
            else if (MainForm.sColorMode == "RGBP") 
            {
                cmdColorMode.ForeColor = cmdColorMode.BackColor;
                cmdColorShift.ForeColor = cmdColorShift.BackColor;
                cmdColorPause.ForeColor = Color.White;
            }
            setColorLables();
        }
        void tb_Color_Scroll(object sender, EventArgs e)
        {
            TrackBar tbar = (TrackBar)sender;

            // Update the appropriate Tab variable with the new value
            if (MainForm.sColorMode == "RGBM")
            {
                // Scroll fires only for user moves. This rebuilds the current state's string from
                // all three trackbars, whichever one moved; for example, 255, 0 and 64 give
                // "0[255]1[0]2[64]".
                MainForm.sRGBM = "0[" + tb_Red.Value.ToString() + "]";
                MainForm.sRGBM += "1[" + tb_Green.Value.ToString() + "]";
                MainForm.sRGBM += "2[" + tb_Blue.Value.ToString() + "]";
            }
            if (MainForm.sColorMode == "RGBS")
            {
                MainForm.sRGBS = "0[" + tb_Red.Value.ToString() + "]";
                MainForm.sRGBS += "1[" + tb_Green.Value.ToString() + "]";
                MainForm.sRGBS += "2[" + tb_Blue.Value.ToString() + "]";
            }
            if (MainForm.sColorMode == "RGBP")
            {
                MainForm.sRGBP = "0[" + tb_Red.Value.ToString() + "]";
                MainForm.sRGBP += "1[" + tb_Green.Value.ToString() + "]";
                MainForm.sRGBP += "2[" + tb_Blue.Value.ToString() + "]";
            }
            // This must run after the string update, because setButtonColors paints the buttons
            // from the stored strings, not from the trackbars.
            setButtonColors();
        }
        void cmdColor_Click(object sender, EventArgs e)
        {
            Button cmdColor = (Button)sender;

            // The button's caption picks the state, and a caption that matches none leaves
            // sColorMode unchanged.
            if (cmdColor.Text == "MODE") 
            {
                MainForm.sColorMode = "RGBM";
            }
            else if (cmdColor.Text == "SHIFT") 
            {
                MainForm.sColorMode = "RGBS";
            }
            else if (cmdColor.Text == "PAUSE") 
            {
                MainForm.sColorMode = "RGBP";
            }

            // Set the mode and set the Values
            MainForm.sendMessage("RGBMODE=" + MainForm.sColorMode.Substring(3,1));
            setButtonColors();
            // Loading the new state's values raises ValueChanged for each trackbar that changes,
            // so those channels are sent under the new state's prefix.
            setTBValues();
        }
        void frm_Color_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // This is sent whenever the form closes, with no mode letter after the equals sign.
            MainForm.sendMessage("RGBMODE=");
        }
        void tb_Red_ValueChanged(object sender, EventArgs e)
        {        
            // All three trackbars share this handler, and the sender's Name picks the channel
            // index. With the green trackbar at 200 in state RGBS the message is
            // "RGBS=I[1]V[200]", while an unmatched name sends only "RGBS=".
            string sMessage = MainForm.sColorMode + "=";
            switch (((Control)sender).Name) {
                case "tb_Red":
                    sMessage += "I[0]";
                    sMessage += "V[" + tb_Red.Value.ToString() + "]";
                    break;
                case "tb_Green":
                    sMessage += "I[1]";
                    sMessage += "V[" + tb_Green.Value.ToString() + "]";
                    break;
                case "tb_Blue":
                    sMessage += "I[2]";
                    sMessage += "V[" + tb_Blue.Value.ToString() + "]";
                    break;
            }
            sendMessage(sMessage);
        }

        public void sendMessage(string sMessage)
        {
            // With no port object the message is dropped silently, whereas a closed port is
            // reported in MainForm.tb.
            if (MainForm.sp == null) 
            {
                return;
            }
            
            // The terminator is added here, so callers pass only the bare message text.
            sMessage += ";\r\n";
            if (!MainForm.sp.IsOpen) {	
                MainForm.tb.AppendText("COMPORT Is Not Open...\r\n");
            } else {
                // A write failure is noted in MainForm.tb too.
                try {
                    MainForm.sp.Write(sMessage);
                } catch (Exception Exp) 
                {
                    MainForm.tb.AppendText(Exp.Message + "\r\n");
                }
            }
        }
    }
}
