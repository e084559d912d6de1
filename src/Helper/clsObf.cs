/*
 * randomEncrypt draws a random salt, XORs the UTF-8 text in doXor and puts the salt in front of
 * the result before Base64 encoding. randomDecrypt splits that salt off and runs the same XOR over
 * the remaining bytes, so each call undoes the other. The salt is the only state shared between
 * the two calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BelsaTra.Helper
{
    // Reversible obfuscation of stored passwords and connection settings:
    // a random salt, then the text XOR-ed with SHA-256(salt + key), all in Base64.
    public class clsObf
    {
        private const int SALT_LENGTH = 8;
        private static readonly byte[] maKey = Encoding.UTF8.GetBytes("BelsaTra.clsObf");

        private static byte[] doXor(byte[] paSalt, byte[] paData, int pnOffset)
        {
            // pnOffset skips the leading salt bytes, so decryption can pass the whole decoded
            // input without copying it first.
            byte[] laResult = new byte[paData.Length - pnOffset];
            using (SHA256 loSHA = SHA256.Create())
            {
                byte[] laSeed = new byte[paSalt.Length + maKey.Length];
                Buffer.BlockCopy(paSalt, 0, laSeed, 0, paSalt.Length);
                Buffer.BlockCopy(maKey, 0, laSeed, paSalt.Length, maKey.Length);
                byte[] laStream = loSHA.ComputeHash(laSeed);
                for (int i = 0; i < laResult.Length; i++)
                {
                    // The 32-byte hash repeats along the data. For example, data byte 40 is XORed
                    // with stream byte 8.
                    laResult[i] = (byte)(paData[pnOffset + i] ^ laStream[i % laStream.Length]);
                }
            }
            return laResult;
        }

        public static string randomEncrypt(string psText)
        {
            byte[] laSalt = new byte[SALT_LENGTH];
            using (RandomNumberGenerator loRandom = RandomNumberGenerator.Create())
            {
                // A fresh salt on each call makes the same text encode differently every time.
                loRandom.GetBytes(laSalt);
            }
            byte[] laData = doXor(laSalt, Encoding.UTF8.GetBytes(psText), 0);
            byte[] laResult = new byte[SALT_LENGTH + laData.Length];
            Buffer.BlockCopy(laSalt, 0, laResult, 0, SALT_LENGTH);
            Buffer.BlockCopy(laData, 0, laResult, SALT_LENGTH, laData.Length);
            return Convert.ToBase64String(laResult);
        }

        public static string randomDecrypt(string psText)
        {
            byte[] laInput = Convert.FromBase64String(psText);
            byte[] laSalt = new byte[SALT_LENGTH];
            // Input shorter than 8 bytes makes BlockCopy throw. Exactly 8 bytes decodes to an
            // empty string.
            Buffer.BlockCopy(laInput, 0, laSalt, 0, SALT_LENGTH);
            return Encoding.UTF8.GetString(doXor(laSalt, laInput, SALT_LENGTH));
        }
    }
}
