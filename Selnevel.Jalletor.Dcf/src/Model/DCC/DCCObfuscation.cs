using System;
using System.Text;

namespace DCC
{
    /// <summary>
    /// The message encoding of the DCC protocol: a JSON message travels as the URL-safe Base64 of
    /// its UTF-8 bytes ('-' and '_' for '+' and '/', no '=' padding), so it can ride in the query of
    /// the DCC URL and in the reply string.
    /// </summary>
    public static class DCCObfuscation
    {
        /// <summary>
        /// Returns null for null text.
        /// </summary>
        public static string Encode(string text)
        {
            if (text == null)
            {
                return null;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// Returns null for null or malformed input.
        /// </summary>
        public static string Decode(string encoded)
        {
            if (encoded == null)
            {
                return null;
            }
            string base64 = encoded.Replace('-', '+').Replace('_', '/');
            switch (base64.Length % 4)
            {
                case 1:
                    return null;
                case 2:
                    base64 += "==";
                    break;
                case 3:
                    base64 += "=";
                    break;
            }
            try
            {
                return new UTF8Encoding(false, true).GetString(Convert.FromBase64String(base64));
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
