using System.IO;
using System.Threading.Tasks;

namespace RientroForms
{
    /// <summary>
    /// In CryptoServices, byte and stream forms give equal ciphertext, and a wrong key throws.
    /// </summary>
    public interface ICryptoServices
    {
        byte[] Decrypt(string key, byte[] data);
        byte[] Encrypt(string key, byte[] data);
        Task<Stream> Decrypt(string key, Stream data);
        Task<Stream> Encrypt(string key, Stream data);
    }
}
