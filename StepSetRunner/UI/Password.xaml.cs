/*
 * Acts as a modal gate that lets the program continue only when the typed password matches the
 * expected value. OK or Return copies the box's text into m_pwdEntered, checks it through
 * PasswordHash, then closes. Window_Closing then ends the process when the check failed. Cancel
 * ends the process directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Security.Cryptography;


namespace StepSetRunner.UI
{
    public partial class Password : Window
    {
        string m_pwd;
        bool m_isPwdOk;
        string m_pwdEntered = "";

        public Password(string expectedPwd)
        {
            // The typed text's hash is compared against expectedPwd, so expectedPwd must be the
            // uppercase hexadecimal digest that PasswordHash produces.
            m_pwd = expectedPwd;
            m_isPwdOk = false;
            m_pwdEntered = "";
            InitializeComponent();
            Keyboard.Focus(passwordBox);
        }

        public bool IsPwdOK(string pwd)
        {
            var ph = new PasswordHash(m_pwd);
            return ph.IsPwdOK(pwd);
        }

        void ClickOK(object sender, RoutedEventArgs e)
        {
            CheckPwd();
            Close();
        }

        void ClickCancel(object sender, RoutedEventArgs e)
        {
            Environment.Exit(0);
        }

        void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (!(e.Key == Key.Return || e.Key == Key.Return)) return;

            e.Handled = true;
            CheckPwd();
            Close();
        }

        /// <summary>
        /// CheckPwd must run before Close for m_isPwdOk to hold the result. An empty entry exits
        /// without the message.
        /// </summary>
        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_isPwdOk)
            {
                if (m_pwdEntered.Length > 0)
                    MessageBox.Show("Incorrect password entered.", "Invalid Password", MessageBoxButton.OK, MessageBoxImage.Hand);

                Environment.Exit(0);
            }
        }

        private void CheckPwd()
        {
            var ss = passwordBox.SecurePassword;
            // Copies the SecurePassword contents into a plain string so it can be hashed.
            m_pwdEntered = new System.Net.NetworkCredential(string.Empty, ss).Password;
            m_isPwdOk = IsPwdOK(m_pwdEntered);
        }
    }
}
