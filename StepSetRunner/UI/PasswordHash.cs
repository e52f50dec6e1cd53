/*
 * Checks a candidate password by hashing its ASCII bytes with MD5, writing the digest as uppercase
 * hex, and comparing that string exactly with the stored one.
 */
using System;
using System.Windows;
using System.Security.Cryptography;
using System.Text;

namespace StepSetRunner.UI
{
    public class PasswordHash
    {
        string m_pwd;

        public PasswordHash(string expectedPwd)
        {
            m_pwd = expectedPwd;
        }

        public bool IsPwdOK(string pwd)
        {
            var hashStr = ComputeHashString(pwd);
            return hashStr == m_pwd;
        }

        private string ComputeHashString(string str)
        {
            var stream = new System.IO.MemoryStream(System.Text.Encoding.ASCII.GetBytes(str));
            var hash = System.Security.Cryptography.MD5.Create().ComputeHash(stream);
            // BitConverter writes bytes as "0A-FF", and removing the dashes gives "0AFF".
            return System.BitConverter.ToString(hash).Replace("-", "");
        }

    }
}
