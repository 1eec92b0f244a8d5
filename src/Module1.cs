/*
 * Recovers text from an encoded string by XOR-ing every character with an integer key.
 */
using System.Text;

internal class Module1
{
    public static string SERT(string enc, int key)
    {
        // Callers from another assembly get null instead of the decoded text.
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder dec = new StringBuilder();
            foreach (char ch in enc)
            {
                dec.Append((char)(ch ^ key));
            }
            return dec.ToString();
        }
        return null;
    }
}
