using System;
using System.Linq;
using System.Text;
using Zalvivia.Enkm2AR.Config.Domain;
using System.Security.Cryptography;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Authentication
{
    public class AuthenticationController
    {
        private IAuthenticationView view;
        private static readonly string hash = "<sha256-password-hash>";

        public AuthenticationController(IAuthenticationView view)
        {
            this.view = view;
            initialize();
        }

        private void initialize()
        {
            view.Controller = this;
        }

        /// <summary>
        /// Returns normally on success and throws on mismatch, so callers treat "no exception" as
        /// authenticated.
        /// </summary>
        public void Authenticate(string paswd)
        {
            if (getPasswordHash(paswd) != hash)
                throw new Enkm2ArConfigException("Неверный пароль.");
        }

        /// <summary>
        /// Produces lowercase hex, two characters per byte, 64 for SHA-256, and must match the
        /// stored hash exactly. Encoding.Default is the system ANSI code page, so non-ASCII
        /// passwords hash by that page. A null input throws.
        /// </summary>
        private static string getPasswordHash(string input)
        {
            // Create a new instance of the SHA-256 hash algorithm.
            using (SHA256 sha256Hasher = SHA256.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                byte[] data = sha256Hasher.ComputeHash(Encoding.Default.GetBytes(input));

                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                StringBuilder sBuilder = new StringBuilder();

                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }

                // Return the hexadecimal string.
                return sBuilder.ToString();
            }
        }
    }
}
