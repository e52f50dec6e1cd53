/*
 * Reads the StepSetRootDirectory app setting and resolves each value against the entry assembly's
 * folder, or the current directory when there is no entry assembly. The result is cached after
 * first access.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StepSetRunner.Abstraction;
using System.Configuration;

namespace StepSetRunner.Model
{
    internal class AppConfigApplicationSetting : IApplicationSettings
    {
        private string[] _stepSetRootDirectories;

        public string[] StepSetRootDirectories
            => _stepSetRootDirectories ?? (_stepSetRootDirectories = GetAppSettingsPaths("StepSetRootDirectory"));

        private string[] GetAppSettingsPaths(string propertyName)
        {
            string basePath = Assembly.GetEntryAssembly()?.Location;
            basePath = basePath != null ? Path.GetDirectoryName(basePath) : Environment.CurrentDirectory;
            // A missing key gives null, which is turned into an empty array. Path.Combine keeps an
            // absolute value as is, so "C:\Data" stays unchanged while "Steps" becomes the base
            // folder plus "Steps".
            return (ConfigurationManager.AppSettings.GetValues(propertyName) ?? new string[0])
                .Where(p => p != null)
                .Select(p => Path.Combine(basePath ?? "", p))
                .ToArray();
        }
    }
}
