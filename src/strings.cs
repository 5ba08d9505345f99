/*
 * String helpers with no state. Left and Mid mimic the classic one-based substring functions, and
 * the GetAssign family pulls values out of text such as "RPM=3000;MPH=45". GetAssignVal returns
 * the trimmed text between the first occurrence of a key and a delimiter; the _Int, _Dec and _Dbl
 * variants check it with isNumeric and clamp it into [iMin, iMax], falling back to iMin.
 * GetAssignValByIndex picks the nth bracket-style entry, and its typed wrappers return zero for
 * non-numbers.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;

public class strings
{
    // = = = = = = = = = = = = = = =
    // isNumeric

    public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
    {
        Double result;
        // Parsing uses the machine's current culture, so with a comma decimal separator "1.5"
        // fails under NumberStyles.Float.
        return Double.TryParse(val, NumberStyle,System.Globalization.CultureInfo.CurrentCulture, out result);
    }

    #region "STRING FUNCTIONS"


    public bool strIsNumber(string testVar)
    {
        double n = 0;

        // Uses the default number styles and current culture, so thousands separators are accepted
        // ("1,000" in an English culture); null or empty gives false.
        if (double.TryParse(testVar, out n))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public string test()
    {
        return "test";
    }

    /// <summary>
    /// a is one-based and b is a length: Mid("ABCDE", 2, 3) returns "BCD"; a range past the end
    /// makes Substring throw.
    /// </summary>
    public string Mid(string s, int a, int b)
    {
        // basic string function for ASP
        string Mid = s.Substring(a - 1, b);
        return Mid;
    }

    /// <summary>
    /// Empty input, len 0 and len -1 all give ""; any other len must lie within the string, since
    /// Substring is called directly.
    /// </summary>
    public string Left(string sString, int len)
    {

        if (sString.Length < 1)
        {
            return "";
        }
        else
        if (len == 0)
        {
            return "";
        }
        else
        if (len == -1)
        {
            return "";
        }
        else return sString.Substring(0, len);
    }

    public string FixNullStr(string sIn)
    {
        if (sIn == null || sIn == string.Empty)
        {
            return ("");
        }
        else
        {
            return (sIn.Trim());
        }
    }

    public string GetAssignVal(string sString, string sAssignment, bool bReturnAssigment, string sDelimiter)
    {
        // sString -- the string to parse for the assignment variable
        // sAssignment -- the "variable" to be assigned, aka the assignment argument
        // sDelimiter -- this function looks for this character to determine where
        // the value assignment ends

        if (sString == null)
        {
            return ("");
        }

        if (sString.Length == 0)
        {
            return ("");
        }

        // The search below starts at index 1, so the leading space moves a key at the very start
        // to index 1: "RPM=3000;" becomes " RPM=3000;" and "RPM=" is found at 1.
        sString = " " + FixNullStr(sString.Trim()); // this concatenation solves the only start of string case
        int iPos;
        int iPos2;

        int iLenAssignment;


        iPos = sString.IndexOf(sAssignment, 1);

        if (iPos == 0)
        {
            return ("");
        }

        if (iPos == -1) // sAssignment not found in sString
        {
            return ("");
        }
        else
        {
            iLenAssignment = sAssignment.Length;

            // With false the key is skipped: in " RPM=3000;MPH=45" iPos goes from 1 to 5, ";" is
            // at 9, giving "3000"; with true the result is "RPM=3000".
            if (bReturnAssigment == false)
            {
                iPos = iPos + iLenAssignment;
            }

            iPos2 = sString.IndexOf(sDelimiter, iPos);

            string sValRtn;

            if (iPos2 == -1)
            {
                sValRtn = sString.Substring(iPos, sString.Length - iPos);
            }
            else
            {
                sValRtn = sString.Substring(iPos, iPos2 - iPos);
            }

            return (FixNullStr(sValRtn));
        }

    }

    public bool StrIsNull(string stringVar)
    {
        bool _bool;

        _bool = false;

        if (stringVar == null)
        {
            _bool = true;
        }
        else
        {
            if (stringVar.Length == 0)
            {
                _bool = true;
            }

            ;
        }

        return (_bool);
    }

    /// <summary>
    /// Each character is compared as a one-character string with sAssignment, so only a
    /// single-character opener can match. Openers are counted from 1, and the index-th one fixes
    /// the start; the text runs to the next delimiter. Example: "[10][20][30]" with index 2 starts
    /// at 4, finds "]" at 7 and returns "20".
    /// </summary>
    public string GetAssignValByIndex(string sString, string sAssignment, string sDelimiter, int index)
    {
        // sString -- the string to parse for the assignment variable
        // sAssignment -- the "variable" to be assigned, aka the assignment argument
        // sDelimiter -- this function looks for this character to determine where
        // the value assignment ends

        if (sAssignment == "" || sAssignment == null)
        {
            sAssignment = "[";
        }

        if (sDelimiter == "" || sDelimiter == null)
        {
            sDelimiter = "]";
        }


        if (StrIsNull(sString) == true)
        {
            return "";
        }

        string _string;
        _string = "";

        int _Index;
        _Index = 0;

        int _StartPos;
        _StartPos = -1;

        int _StopPos;
        _StopPos = 0;


        for (int _row = 0; _row < sString.Length; _row++)
        {
            if (sString[_row].ToString() == sAssignment)
            {
                _Index = _Index + 1;

                // If the index is never reached, _StartPos stays -1 and the result is empty.
                if (_Index == index)
                {
                    _StartPos = _row;
                }
            }
        }

        // Math.Max keeps the start index non-negative when no opener was found; that case is still
        // rejected below.
        _StopPos = sString.IndexOf(sDelimiter, Math.Max(_StartPos, 0));

        if (_StopPos == -1)
        {
            _StopPos = sString.Length;
        }

        if (_StartPos == -1 || _StopPos == -1 || _StopPos <= _StartPos)
        {
            _string = "";
        }
        else
        {
            _string = sString.Substring(_StartPos + 1, _StopPos - _StartPos - 1);
        }

        // Strips leftover brackets, which can appear when an entry has no closing delimiter.
        _string = _string.Replace("[", "").Replace("]", "");


        return _string; ;
    }

    /// <summary>
    /// Missing or non-numeric entries return 0, the same as a real zero.
    /// </summary>
    public Int32 GetAssignValByIndex_Int32(string sString, string sAssignment, string sDelimiter, int index)
    {
        string _str;

        _str = GetAssignValByIndex(sString, sAssignment, sDelimiter, index);

        // A value that is not a whole number, like "3.6", is rounded to the nearest int.
        if (strIsNumber(_str))
        {
            // Convert.ToInt32 rounds halves to even, so "2.5" gives 2 and "3.5" gives 4; a value
            // outside the int range throws OverflowException.
            return Convert.ToInt32(Convert.ToDouble(_str));
        }
        else
            return 0;
    }

    /// <summary>
    /// Same as the Int32 variant but keeps the fraction, and returns 0.0 for missing or non-numeric
    /// text.
    /// </summary>
    public Double GetAssignValByIndex_Dbl(string sString, string sAssignment, string sDelimiter, int index)
    {
        string _str;

        _str = GetAssignValByIndex(sString, sAssignment, sDelimiter, index);

        if (strIsNumber(_str))
        {
            return Convert.ToDouble(_str);
        }
        else
            return 0.0;
    }

    /// <summary>
    /// The result starts at iMin, so a missing key or non-integer text such as "3.5", which
    /// NumberStyles.Integer rejects, returns iMin. iMax comes before iMin in the parameters.
    /// Example: "GEAR=7;" with key "GEAR=", iMax 5 and iMin 1 gives 5. sDelim must not be null,
    /// because its Length is read.
    /// </summary>
    public int GetAssignVal_Int(string sSearchStr, string sAssignment, string sDelim, int iMax, int iMin)
    {
        int _nbr = iMin;

        if (sDelim.Length == 0)
        {
            sDelim = ";";
        }

        string _searchStr;
        _searchStr = GetAssignVal(sSearchStr, sAssignment, false, sDelim);

        if (isNumeric(_searchStr, System.Globalization.NumberStyles.Integer))
        {
            _nbr = (int)Math.Min(Math.Max(Convert.ToDouble(_searchStr), iMin), iMax);
        }

        if (_nbr < iMin)
        {
            _nbr = iMin;
        }

        if (_nbr > iMax)
        {
            _nbr = iMax;
        }


        return _nbr;
    }

    /// <summary>
    /// Same flow as GetAssignVal_Int, but the Float style accepts fractions: "SF=12.75;" with
    /// bounds 10 and 0 gives 10.
    /// </summary>
    public decimal GetAssignVal_Dec(string sSearchStr, string sAssignment, string sDelim, decimal iMax, decimal iMin)
    {
        decimal _nbr = iMin;

        if (sDelim.Length == 0)
        {
            sDelim = ";";
        }

        string _searchStr;
        _searchStr = GetAssignVal(sSearchStr, sAssignment, false, sDelim);

        if (isNumeric(_searchStr, System.Globalization.NumberStyles.Float))
        {
            _nbr = decimal.Parse(_searchStr, System.Globalization.NumberStyles.Float);
        }

        if (_nbr < iMin)
        {
            _nbr = iMin;
        }

        if (_nbr > iMax)
        {
            _nbr = iMax;
        }


        return _nbr;
    }

    /// <summary>
    /// Same clamping with double; a key with no number after it returns iMin.
    /// </summary>
    public double GetAssignVal_Dbl(string sSearchStr, string sAssignment, string sDelim, double iMax, double iMin)
    {
        double _nbr = iMin;

        if (sDelim.Length == 0)
        {
            sDelim = ";";
        }

        string _searchStr;
        _searchStr = GetAssignVal(sSearchStr, sAssignment, false, sDelim);

        if (isNumeric(_searchStr, System.Globalization.NumberStyles.Float))
        {
            _nbr = Convert.ToDouble(_searchStr);
        }

        if (_nbr < iMin)
        {
            _nbr = iMin;
        }

        if (_nbr > iMax)
        {
            _nbr = iMax;
        }


        return (double)_nbr;
    }





    #endregion
}
