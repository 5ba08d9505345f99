using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;


/// <summary>
/// Gets and writes INI files
/// </summary>
public class IniFile   // INI File Handling
{
    public string path;


    [DllImport("kernel32")]

    // System command used to write to ini file
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

    [DllImport("kernel32")]

    // System command used to read from ini file
    private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

    /// PURPOSE: Class constructor
    public IniFile(string INIPath)
    {
        // A relative path is resolved by the profile API, which may look in the Windows directory
        // rather than the working directory.
        path = INIPath;
    }

    /// <PURPOSE: Write to an INI file
    public void IniWriteValue(string Section, string Key, string Value)
    {
        // Creates the file, section or key as needed; a null Value removes the key.
        WritePrivateProfileString(Section, Key, Value, this.path);
    }

    /// <PURPOSE: Read from an INI file
    public string IniReadValue(string Section, string Key)
    {
        // Values longer than 254 characters are truncated, because the buffer holds 255 including
        // the terminator.
        System.Text.StringBuilder temp = new System.Text.StringBuilder(255);

        // A missing key or file yields an empty string, since the default passed is "".
        GetPrivateProfileString(Section, Key, "", temp,
                                        255, this.path);

        return temp.ToString();
    }
}
