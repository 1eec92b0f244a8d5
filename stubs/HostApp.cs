/*
 * Stand-in for the host program's application services: its open forms to translate, its debug
 * output, its texts in English, and the string helpers it gives plug-ins.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

public static class App
{
    public static List<Form> TranslateForms = new List<Form>();

    public static void Debug(string message, string title)
    {
        Console.WriteLine(title + ": " + message);
    }
}

public static class BaseConfig<T> where T : new()
{
    public static T Current = new T();
}

public class CT
{
    public string Options { get; set; } = "Options";
    public string Filters { get; set; } = "Filters";
    public string Login { get; set; } = "Login";
    public string Username { get; set; } = "Username";
    public string Password { get; set; } = "Password";
    public string IsSaveOnlyHasPhone { get; set; } = "Save only users with a phone";
    public string Interval { get; set; } = "Interval";
    public string GetList { get; set; } = "Get list";
    public string GetDetail { get; set; } = "Get detail";
    public string NextPage { get; set; } = "Next page";
    public string Seconds { get; set; } = "seconds";
    public string FilterBlockedUrls { get; set; } = "Blocked URLs, one a line";
    public string ResetDefault { get; set; } = "Reset default";
    public string PhoneInitial { get; set; } = "Phone initials";
}

public static class StringHelper
{
    public static string GetBetween(string text, string start, string end)
    {
        int from = text.IndexOf(start);
        if (from < 0) return "";
        from += start.Length;
        int to = text.IndexOf(end, from);
        return to < 0 ? "" : text.Substring(from, to - from);
    }
}

public static class Extensions
{
    public static string[] Split(this string text, string separator, StringSplitOptions options)
    {
        return text.Split(new[] { separator }, options);
    }

    public static string DecryptRSA(this string base64, string key)
    {
        using (var rsa = new RSACryptoServiceProvider())
        {
            rsa.FromXmlString(key);
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(base64), false));
        }
    }
}
