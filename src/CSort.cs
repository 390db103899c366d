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
                // Shorter strings sort first; strings of equal length sort by their text.
                int byLength = ((string)x).Length.CompareTo(((string)y).Length);
                return (byLength != 0) ? byLength : string.CompareOrdinal((string)x, (string)y);
            }
            // Once either side parses as an int, both sides take this path, so text mixed with a
            // number lands here too. Two numbers compare by value; otherwise null sorts first, then
            // the number, then the text, whatever its length or type.
            if (xIsNumber && yIsNumber)
            {
                return xNumber.CompareTo(yNumber);
            }
            if ((x == null) || (y == null))
            {
                return (x == null) ? -1 : 1;
            }
            return xIsNumber ? -1 : 1;
        }
    }
}
