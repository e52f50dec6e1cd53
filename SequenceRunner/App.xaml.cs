using System;
using System.IO;
using System.Windows;
using StepSetRunner.UI;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Layouts;


namespace SequenceRunner
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
        private static readonly Logger Logger;

        /// <summary>
        /// Registered in the static constructor so the handler is in place before any instance code
        /// or window runs.
        /// </summary>
        static App()
        {
            Logger = LogManager.GetCurrentClassLogger();
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
        }

        static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            String strExInfo = "";

            strExInfo = String.Format("Unhandled Exception Caught in App: {0}, sender: {1}", e.ExceptionObject.ToString(), sender.ToString());
            // The message box is shown before logging, so the error is visible to the user even if
            // logging fails.
            MessageBox.Show(strExInfo, "MTS Error");
            Logger.Fatal(strExInfo, (Exception)e.ExceptionObject);
            Application.Current.Shutdown();
        }

        //  This handler is triggered immediately after the Application object's run method is called and will trigger event
        //  handlers for this application startup.  We will put code here to parse the application command line so the application
        //  doesn't need to be re-compiled to change these commandline parameters.
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //  Garbage alpha-numeric string to use for pwd obfuscation when using -pwd command line parameter
            string strKey = "<PASSWORD_OBFUSCATION_KEY>";

            //  Initialize Application Resources
            Application.Current.Resources["invokedBy"] = "";
            // Every resource gets a default before parsing, so readers can assume the key exists
            // even when its flag is absent.
            Application.Current.Resources["user"] = "";
            Application.Current.Resources["role"] = "";
            Application.Current.Resources["logPath"] = "";
            Application.Current.Resources["reportPath"] = "";
            // Holds the key until a valid-length -pwd argument is processed; an empty value
            // afterwards marks that a password was supplied.
            Application.Current.Resources["checkPwd"] = strKey;  //  Set this to the key we will use for obfuscation

            //  Parse Command Line Parameters
            if (e.Args.Length == 0)
            {
                // With no arguments at all the role defaults to Manufacturing; with any arguments
                // and no -role it stays empty.
                Application.Current.Resources["role"] = "Manufacturing";
            }
            else
            {
                // Shutdown only requests the application to close and does not leave this loop, so
                // later arguments are still parsed after an error.
                for (int i = 0; i < e.Args.Length; i++)
                {
                    if (e.Args[i] == "-ZenleRa")  //  App was invoked by ZenleRa
                    {
                        Application.Current.Resources["invokedBy"] = e.Args[i];
                    }
                    else if (e.Args[i] == "-u")  //  Parameters:  Username
                    {
                        // Flags that take a value advance i to consume it; a flag given as the
                        // last argument has no value and is silently ignored.
                        i++;
                        if (e.Args.Length > i)
                        {
                            Application.Current.Resources["user"] = e.Args[i];
                        }
                    }
                    else if (e.Args[i] == "-role")  //   Parameters:  Manufacturing/Service/Engineering
                    {
                        i++;
                        if (e.Args.Length > i)
                        {
                            // Role matching is exact and case-sensitive; any other value is
                            // rejected.
                            if (e.Args[i] == "Manufacturing" || e.Args[i] == "Service" || e.Args[i] == "Engineering")
                            {
                                Application.Current.Resources["role"] = e.Args[i];
                            }
                            else
                            {
                                MessageBox.Show((e.Args[i] + " is not a valid QX ONE role"), "Invalid Role", MessageBoxButton.OK, MessageBoxImage.Error);
                                Application.Current.Shutdown();
                            }
                        }
                    }
                    else if (e.Args[i] == "-log")  //  Parameters:  Log File Directory
                    {
                        i++;
                        if (e.Args.Length > i)
                        {
                            try
                            {
                                // The directory is created before anything is recorded, so logPath
                                // and the NLog basedir variable are set only for a path that could
                                // be created.
                                Directory.CreateDirectory(e.Args[i]);
                                Application.Current.Resources["logPath"] = e.Args[i];
                                // Redirects NLog output to this folder through the basedir
                                // variable used by the logging configuration.
                                LogManager.Configuration.Variables["basedir"] = e.Args[i];
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + " - unable to create log directory:  " + e.Args[i], "Unable to create log directory", MessageBoxButton.OK, MessageBoxImage.Error);
                                Application.Current.Shutdown();
                            }
                        }
                    }
                    else if (e.Args[i] == "-rpt")  //  Parameters:  Report & Audit File Directory
                    {
                        i++;
                        if (e.Args.Length > i)
                        {
                            try
                            {
                                // reportPath is set only when the directory exists or could be
                                // created.
                                Directory.CreateDirectory(e.Args[i]);
                                Application.Current.Resources["reportPath"] = e.Args[i];
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + " - unable to create report directory:  " + e.Args[i], "Unable to create report directory", MessageBoxButton.OK, MessageBoxImage.Error);
                                Application.Current.Shutdown();
                            }
                        }
                    }
                    else if (e.Args[i] == "-pwd")   //  Parameters:  Password
                    {
                        i++;
                        if (e.Args.Length > i)
                        {
                            //  Instantiate PwdHash class using the key with which the password has been encoded
                            PasswordHash pwdHash = new PasswordHash(strKey);
                            //  Compare input pass to hash (if pass equals hash, return TRUE, else return FALSE
                            if (pwdHash.IsPwdOK(e.Args[i]) == false)
                            {
                                MessageBox.Show("Incorrect password passed.", "Invalid Password", MessageBoxButton.OK, MessageBoxImage.Error);
                                Application.Current.Shutdown();
                            }

                            //  Clear resource to the encode/decode key so the pwd check will work
                            Application.Current.Resources["checkPwd"] = "";
                        }
                    }
                    else
                    {
                        // Any unrecognised argument, including a value following a flag that takes
                        // none, ends the application.
                        MessageBox.Show((e.Args[i] + " is not a valid command line parameter"), "Invalid Parameter", MessageBoxButton.OK, MessageBoxImage.Error);
                        Application.Current.Shutdown();
                    }
                }
            }
        }
    }
}
