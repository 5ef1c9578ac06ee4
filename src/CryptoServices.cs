/*
 * Encrypts and decrypts byte arrays and streams with RC2. Each method derives a 16-byte key from
 * the key string via PBKDF2 over a fixed eight-byte salt and uses a fixed eight-byte IV. Because
 * the salt and IV never vary, a given key string always yields the same cipher setup, so output
 * from either Encrypt overload can be read back by the matching Decrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace RientroForms.Droid
{
    class CryptoServices : ICryptoServices
    {
        public byte[] Decrypt(string key, byte[] data)
        {
            var pass = new Rfc2898DeriveBytes(key, new byte[8]);
            var iv = new byte[8];

            var rc = new RC2CryptoServiceProvider();
            rc.Key = pass.GetBytes(16);
            rc.IV = iv;

            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, rc.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            // Closing the CryptoStream flushes the final padded block into ms. Reading ms before
            // this step would miss that block.
            cs.Close();

            return ms.ToArray();
        }
        public byte[] Encrypt(string key, byte[] data)
        {
            var pass = new Rfc2898DeriveBytes(key, new byte[8]);
            var iv = new byte[8];

            var rc = new RC2CryptoServiceProvider();
            rc.Key = pass.GetBytes(16);
            rc.IV = iv;

            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, rc.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            cs.Close();

            return ms.ToArray();
        }
        public async Task<Stream> Decrypt(string key, Stream data)
        {
            var pass = new Rfc2898DeriveBytes(key, new byte[8]);
            var iv = new byte[8];

            var rc = new RC2CryptoServiceProvider();
            rc.Key = pass.GetBytes(16);
            rc.IV = iv;

            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, rc.CreateDecryptor(), CryptoStreamMode.Write);

            await data.CopyToAsync(cs);
            // FlushFinalBlock writes the padded last block without closing cs, so ms stays open
            // and readable for the caller, who owns the returned stream.
            cs.FlushFinalBlock();

            // Rewinds the stream so the caller reads the result from its first byte.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }
        public async Task<Stream> Encrypt(string key, Stream data)
        {
            var pass = new Rfc2898DeriveBytes(key, new byte[8]);
            var iv = new byte[8];

            var rc = new RC2CryptoServiceProvider();
            rc.Key = pass.GetBytes(16);
            rc.IV = iv;

            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, rc.CreateEncryptor(), CryptoStreamMode.Write);

            await data.CopyToAsync(cs);
            cs.FlushFinalBlock();

            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }
    }
}
