/*
 * Declares an internal type that carries one publicly writable string field.
 */
namespace TxtCsvSerchCOM
{
    internal class customer
    {
        public string cname;
    }
}
