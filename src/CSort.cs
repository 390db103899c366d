namespace TxtCsvSerchCOM
{
    using System;
    using System.Collections;

    public class CSort : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            string xText = Convert.ToString(x);
            string yText = Convert.ToString(y);
            int xNumber = 0;
            int yNumber = 0;
            bool xIsNumber = int.TryParse(xText, out xNumber);
            bool yIsNumber = int.TryParse(yText, out yNumber);
            // Null becomes an empty string and fails to parse, so two nulls always reach the null
            // checks below.
            if (!xIsNumber && !yIsNumber)
            {
                if (x == null && y == null)
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }
                if (!(x is string))
                {
                    throw new ArgumentException("String型でなければなりません。", "x");
                }
                if (!(y is string))
                {
                    throw new ArgumentException("String型でなければなりません。", "y");
                }
                // Only length decides, so different strings of equal length compare as 0.
                return ((string)x).Length.CompareTo(((string)y).Length);
            }
            // Once either side parses as an int, both sides take this path, so text mixed with a
            // number lands here too. A side longer than 11 characters compares equal to anything.
            if ((xText.Length > 11) || (yText.Length > 11))
            {
                return 0;
            }
            try
            {
                return new CaseInsensitiveComparer().Compare(x, y);
            }
            catch (Exception)
            {
                // Any comparer failure counts as equal.
                return 0;
            }
        }
    }
}
