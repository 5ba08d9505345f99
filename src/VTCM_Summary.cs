/*
 * Holds a snapshot of vehicle and VTCM readings as plain properties for display, plus a small
 * helper that plays repeated beeps. VTCM_Properties keeps text readings that start as "?" and
 * numeric ones that start at 0, except the RPM and speed maxima, which start at 6000 and 160.
 * Every getter and setter only reads or writes its own backing field, with no range checks,
 * parsing or change events. The Category and Description attributes are what a PropertyGrid uses
 * to group and label each entry. beeper calls the Windows Beep function through P/Invoke and does
 * not depend on the property class.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Threading;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// Each property's Category sets its group in a PropertyGrid: "*" gathers most readings, while
/// "*Misc" holds VIN, VES_Controls and KEY_Position.
/// </summary>
[DefaultProperty("Name")]
public class VTCM_Properties
{
    /// <summary>
    /// Text readings default to "?", so a getter read before any assignment returns that
    /// placeholder rather than null or empty.
    /// </summary>
    private string _test = "?";
    private string _vin = "?";
    private string _GSP = "?";
    private string _GRT = "?"; // Current Target Gear
    private string _GRA = "?";
    private string _pdlBrake = "?";
    private string _vesControls = "?";

    private string _keyPosition = "?";
    private string _modeDesc = "?";
    private string _SFC = "?"; // What is being commanded to the Tranny (US or DS in Mode 2)
    private string _SFTX = "?"; // For Summary msgs SFTX gets set its upgrade action, i.e. US or DS
    private string _SFRX = "?";

    private string _USTargets = "?";
    private string _DSTargets = "?";

    private string _TCC = "?";
    private string _FCmode = "?";

    /// <summary>
    /// Counters and numeric readings start at zero.
    /// </summary>
    private int _TXC = 0;
    private int _vtcm_enabled = 0;  //  This is the firmware value, 0 = VTCM Shifts Disabled
    private int _modeNbr = 0;

    private int _rpm = 0;
    /// <summary>
    /// Default display ceiling for RPM; the class never compares _rpm with it, so it is only a
    /// value for consumers to read.
    /// </summary>
    private int _rpmMax = 6000;
    private int _rpmMin = 0;

    private int _mph = 0;
    private int _mphDelta = 0;
    /// <summary>
    /// Default speed ceiling, likewise only stored: setting __MPH to 170 leaves both 170 and 160 in
    /// place.
    /// </summary>
    private int _mphMax = 160;

    private int _SteeringPos = 0;

    private int _pdlGas = 0;
    private int _pdlGasRamp = 0;
    private int _pdlGasFlt = 0;

    /// <summary>
    /// Voltages and enhancement percentages are kept as preformatted text, "0.00" by default; the
    /// class never converts them, so callers must write the exact text they want shown.
    /// </summary>
    private string _SF_Volt = "0.00";
    private string _MF_Volt = "0.00";

    /// <summary>
    /// Voltage percentages, by contrast, are whole numbers.
    /// </summary>
    private int _SF_VPct = 0;
    private int _MF_VPct = 0;

    private string _SF_EPct = "0.00";
    private string _MF_EPct = "0.00";

    /// <summary>
    /// Upshift targets, one per gear pair; the class does not relate them to the USTargets string.
    /// </summary>
    private int _US12 = 0;
    private int _US23 = 0;
    private int _US34 = 0;
    private int _US45 = 0;

    /// <summary>
    /// Downshift counterparts of the upshift targets, stored the same way.
    /// </summary>
    private int _DS21 = 0;
    private int _DS32 = 0;
    private int _DS43 = 0;
    private int _DS54 = 0;




    /// <summary>
    /// The Description text is shown verbatim in the grid's help area; the bracketed part is not
    /// parsed anywhere in this class.
    /// </summary>
    [Category("*")]
    [Description("Revolutions Per Minute [0x002, bytes 0,1]")]
    public int __RPM
    {
        get
        {
            return _rpm;
        }

        // Any int is accepted, so negative values or readings above __RPM_MAX pass through
        // unchanged.
        set
        {
            _rpm = value;
        }
    }

    [Category("*")]
    [Description("Maximum Engine RPM (*Variable)")]
    public int __RPM_MAX
    {
        get
        {
            return _rpmMax;
        }

        // Changing the maximum does not revisit the current __RPM: lowering it to 5000 while __RPM
        // is 5500 keeps 5500.
        set
        {
            _rpmMax = value;
        }
    }

    [Category("*")]
    [Description("Minimum Running RPM (*Static)")]
    public int __RPM_MIN
    {
        get
        {
            return _rpmMin;
        }

        set
        {
            _rpmMin = value;
        }
    }

    [Category("*")]
    [Description("Maximum Speed On Speedometer (*Variable)")]
    public int __MPH_MAX
    {
        get
        {
            return _mphMax;
        }

        set
        {
            _mphMax = value;
        }
    }

    [Category("*")]
    [Description("Steering Wheel Pos [0x11d, bytes 4,5]")]
    public int STEERING_POS
    {
        get
        {
            return _SteeringPos;
        }
        // Stored as a signed int, so negative positions are kept as given.
        set
        {
            _SteeringPos = value;
        }
    }



    [Category("*")]
    [Description("Miles Per Hour [0x002, byte 2]")]
    public int __MPH
    {
        get
        {
            return _mph;
        }

        set
        {
            _mph = value;
        }
    }

    [Category("*")]
    [Description("Miles Per Hour Delta")]
    public int __MPH_DELTA
    {
        get
        {
            return _mphDelta;
        }

        // The delta is whatever the caller computes; this class neither derives it from __MPH nor
        // limits its sign.
        set
        {
            _mphDelta = value;
        }
    }

    /// <summary>
    /// Each shift-target property maps one-to-one to its own field; none of the eight updates
    /// USTargets or DSTargets.
    /// </summary>
    [Category("*")]
    [Description("Shift Targets...")]
    public int __US12
    {
        get
        {
            return _US12;
        }

        set
        {
            _US12 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __US23
    {
        get
        {
            return _US23;
        }

        set
        {
            _US23 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __US34
    {
        get
        {
            return _US34;
        }

        set
        {
            _US34 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __US45
    {
        get
        {
            return _US45;
        }

        set
        {
            _US45 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __DS21
    {
        get
        {
            return _DS21;
        }

        set
        {
            _DS21 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __DS32
    {
        get
        {
            return _DS32;
        }

        set
        {
            _DS32 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __DS43
    {
        get
        {
            return _DS43;
        }

        set
        {
            _DS43 = value;
        }
    }

    [Category("*")]
    [Description("Shift Targets...")]
    public int __DS54
    {
        get
        {
            return _DS54;
        }

        set
        {
            _DS54 = value;
        }
    }






    [Category("*")]
    [Description("Torque Converter Clutch")]
    public string TCC
    {
        get
        {
            return _TCC;
        }

        set
        {
            _TCC = value;
        }
    }

    [Category("*")]
    [Description("Target Gear (*Calculated)")]
    public string GRT
    {
        get
        {
            return _GRT;
        }

        // Although described as calculated, the value is only stored; any calculation happens in
        // the code that assigns it.
        set
        {
            _GRT = value;
        }
    }

    [Category("*")]
    [Description("Shifter Selection [0x003, byte 4]")]
    public string GRA
    {
        get
        {
            return _GRA;
        }
        set
        {
            _GRA = value;
        }
    }

    [Category("*")]
    [Description("Shifter Selection [0x003, byte 4]")]
    public string GSP
    {
        get
        {
            return _GSP;
        }
        set
        {
            _GSP = value;
        }
    }

    [Category("*")]
    [Description("Brake Pedal Depressed  [0x003, byte 3]")]
    public string PEDAL_BRAKE
    {
        get
        {
            return _pdlBrake;
        }
        set
        {
            _pdlBrake = value;
        }
    }


    [Category("*")]
    [Description("Gas Pedal Percent [0x02C byte 2]")]
    public int PEDAL_GAS
    {
        get
        {
            return _pdlGas;
        }
        set
        {
            _pdlGas = value;
        }
    }

    [Category("*")]
    [Description("Gas Pedal Ramp (Adjusted pedal pos)")]
    public int PEDAL_GAS_RAMP
    {
        get
        {
            return _pdlGasRamp;
        }
        set
        {
            _pdlGasRamp = value;
        }
    }

    /// <summary>
    /// Holds an int, so the caller decides how any fractional pedal value is rounded or scaled
    /// before assignment.
    /// </summary>
    [Category("*")]
    [Description("Gas Pedal Percent (Float)")]
    public int PEDAL_GAS_FLT
    {
        get
        {
            return _pdlGasFlt;
        }
        set
        {
            _pdlGasFlt = value;
        }
    }


    /// <summary>
    /// Kept as text like the default "0.00"; nothing enforces the 0-100 range named in the
    /// description.
    /// </summary>
    [Category("*")]
    [Description("Shift Firmness Pressure Enhancement 0-100%")]
    public string SF_EPct
    {
        get
        {
            return _SF_EPct;
        }
        set
        {
            _SF_EPct = value;
        }
    }

    [Category("*")]
    [Description("Modulation Pressure Enhancement 0-100%")]
    public string MF_EPct
    {
        get
        {
            return _MF_EPct;
        }
        set
        {
            _MF_EPct = value;
        }
    }

    /// <summary>
    /// Text as well; the 0-14V range in the description is not enforced.
    /// </summary>
    [Category("*")]
    [Description("Shift Firmness voltage Level 0-14V")]
    public string SF_Volt
    {
        get
        {
            return _SF_Volt;
        }
        set
        {
            _SF_Volt = value;
        }
    }


    [Category("*")]
    [Description("Modulation voltage Level 0-14V")]
    public string MF_Volt
    {
        get
        {
            return _MF_Volt;
        }
        set
        {
            _MF_Volt = value;
        }
    }

    /// <summary>
    /// Int percentage paired with SF_Volt; the two are set independently and are not kept in step.
    /// </summary>
    [Category("*")]
    [Description("Shift Firmness voltage Level 0-100%")]
    public int SF_VPct
    {
        get
        {
            return _SF_VPct;
        }
        set
        {
            _SF_VPct = value;
        }
    }


    [Category("*")]
    [Description("Modulation voltage Level 0-100%")]
    public int MF_VPct
    {
        get
        {
            return _MF_VPct;
        }
        set
        {
            _MF_VPct = value;
        }
    }





    /// <summary>
    /// Stored as given; no length or character check is made.
    /// </summary>
    [Category("*Misc")]
    [Description("VIN [0x01b]")]
    public string VIN
    {
        get
        {
            return _vin;
        }

        set
        {
            _vin = value;
        }
    }

    [Category("*Misc")]
    [Description("Steering Wheel Buttonss [0x1a6 byte 1]")]
    public string VES_Controls
    {
        get
        {
            return _vesControls;
        }

        set
        {
            _vesControls = value;
        }
    }

    [Category("*Misc")]
    [Description("Key Position [0x000 byte 0]")]
    public string KEY_Position
    {
        get
        {
            return _keyPosition;
        }

        set
        {
            _keyPosition = value;
        }
    }

    [Category("*")]
    [Description("VTCM Mode (*User Selected)")]
    public string __MODE_DESC
    {
        get
        {
            return _modeDesc;
        }

        set
        {
            _modeDesc = value;
        }
    }

    /// <summary>
    /// Backed by _vtcm_enabled, the firmware flag, while __MODE_NBR below has its own field.
    /// </summary>
    [Category("*")]
    [Description("VTCM Mode NBR (*User Selected)")]
    public int __VTCM_ENABLED
    {
        get
        {
            return _vtcm_enabled;
        }

        set
        {
            _vtcm_enabled = value;
        }
    }

    [Category("*")]
    [Description("VTCM Mode NBR (*User Selected)")]
    public int __MODE_NBR
    {
        get
        {
            return _modeNbr;
        }

        set
        {
            _modeNbr = value;
        }
    }


    /// <summary>
    /// Shift command, vehicle action and manual action are three separate strings; setting one
    /// never changes another.
    /// </summary>
    [Category("*")]
    [Description("VTCM Shift Command (US or DS)")]
    public string SFC
    {
        get
        {
            return _SFC;
        }

        set
        {
            _SFC = value;
        }
    }

    [Category("*")]
    [Description("Vech Shift Action (US or DS)")]
    public string SFTX
    {
        get
        {
            return _SFTX;
        }

        set
        {
            _SFTX = value;
        }
    }

    [Category("*")]
    [Description("Manual Shift Action (US or DS)")]
    public string SFRX
    {
        get
        {
            return _SFRX;
        }

        set
        {
            _SFRX = value;
        }
    }




    /// <summary>
    /// A plain settable count: the class does not increment it, so the sender must write the new
    /// total each time.
    /// </summary>
    [Category("*")]
    [Description("Count of Shift TX Messages Sent")]
    public int TXC
    {
        get
        {
            return _TXC;
        }

        set
        {
            _TXC = value;
        }
    }

    /// <summary>
    /// String form of the targets, independent of the __US12 to __US45 integers.
    /// </summary>
    [Category("*")]
    [Description("VTCM Up Shift Target Values")]
    public string USTargets
    {
        get
        {
            return _USTargets;
        }


        set
        {
            _USTargets = value;
        }

    }

    [Category("*")]
    [Description("VTCM Down Shift Target Values")]
    public string DSTargets
    {
        get
        {
            return _DSTargets;
        }


        set
        {
            _DSTargets = value;
        }

    }




    [Category("*")]
    [Description("TEST DATA")]
    public string TEST_Val
    {
        get
        {
            return _test;
        }

        set
        {
            _test = value;
        }
    }


    /// <summary>
    /// Like the other text readings, it returns "?" until a value is assigned.
    /// </summary>
    [Category("*")]
    [Description("FIRM CONTROL MODE")]
    public string FCmode
    {
        get
        {
            return _FCmode;
        }

        set
        {
            _FCmode = value;
        }
    }

}

/// <summary>
/// Plays a tone pattern through the Windows Beep function; the calls block the calling thread for
/// the whole pattern.
/// </summary>
public class beeper
{
    /// <summary>
    /// Beep takes the frequency in hertz and the duration in milliseconds, and returns once the
    /// tone has finished.
    /// </summary>
    [DllImport("Kernel32.dll")]
    public static extern bool Beep(UInt32 frequency, UInt32 duration);

    /// <summary>
    /// Each pass sounds the tone and then sleeps for the same duration, giving equal tone and gap:
    /// beepTime(800, 200, 3) takes about 1.2 seconds. A repeat of zero or less plays nothing.
    /// </summary>
    public static void beepTime(uint frequency, uint duration, int repeat)
    {
        for (int i = 1; i <= repeat; i++)
        {
            Beep(frequency, duration);
            System.Threading.Thread.Sleep((int)duration);
        }
    }

}
