using System.Numerics;
using System.Security.Cryptography;
using System.Text;

namespace PelsaNiaLicense
{
    public static class LicenseManager
    {
        public static class Regcode
        {
            /// <summary>
            /// SHA-256 of the salted text, written in upper-case digits of the given base and padded
            /// to at least 26 of them.
            /// </summary>
            // strVersion ("1") is taken to be the version of the code scheme, hashed with the salt;
            // nBase (36) is taken to be the radix of the digits written out.
            public static string HashEncode(string strText, string strSalt, string strVersion, int nBase)
            {
                const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                byte[] hash;
                using (SHA256 sha = SHA256.Create())
                {
                    hash = sha.ComputeHash(Encoding.UTF8.GetBytes(strSalt + strVersion + strText));
                }
                // A trailing zero byte keeps the little-endian value positive.
                byte[] unsigned = new byte[hash.Length + 1];
                hash.CopyTo(unsigned, 0);
                BigInteger value = new BigInteger(unsigned);

                StringBuilder sb = new StringBuilder();
                while (value > 0)
                {
                    sb.Insert(0, digits[(int)(value % nBase)]);
                    value /= nBase;
                }
                return sb.ToString().PadLeft(26, '0');
            }
        }
    }
}
