/*
 * Maps a code to a relative .jpg path. The name is either the code itself or a hex hash of it,
 * optionally placed under a subfolder taken from the name's prefix.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace RientroForms.Droid
{
    class FileName : IFileName
    {
        public string Get(string code, bool splitDir, bool encrypted)
        {
            string result;
            if (encrypted)
            {
                var pass = new Rfc2898DeriveBytes(code, new byte[8]);
                // Hex of the 16 derived bytes gives a 32-character uppercase name, and its first
                // two characters pick the subfolder.
                var name = BitConverter.ToString(pass.GetBytes(16)).Replace("-", "");
                if (splitDir)
                {
                    result = Path.Combine(name.Substring(0, 2), name + ".jpg");
                }
                else
                {
                    result = name + ".jpg";
                }
            }
            else if (code.Length >= 4 && splitDir)
            {
                // For example, code "ABCD123" with splitDir gives ABCD/ABCD123.jpg. Codes shorter
                // than four characters get a flat name.
                result = Path.Combine(code.Substring(0, 4), code + ".jpg");
            }
            else
            {
                result = code + ".jpg";
            }
            return result;
        }
    }
}
