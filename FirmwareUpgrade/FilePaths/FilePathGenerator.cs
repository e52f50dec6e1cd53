/*
 * Locates files the firmware upgrade needs on disk. The config and firmware folder lookups each
 * probe four candidate paths relative to the current working directory and return the first that
 * exists, or an empty string. The image map JSON is read at most once and cached in a static
 * dictionary. Both GetPathToFirmwareImage and IsNodeInImagMap load that cache on first use, and
 * nothing reloads it. As a result, edits to the file after the first lookup are not seen until the
 * process restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DotNet.Utils;

namespace FirmwareUpgrade.FilePaths
{
    /// <summary>
    /// Blueprint for a class which generate file paths
    /// </summary>
    public class FilePathGenerator
    {
        public const string ImageMapFileName = "ImageMap.json";

        //to avoid repeated file access operations
        //and maybe re-reads the file in the middle of 
        //a flash thereby causing errors
        private static Dictionary<string, object> _imageMapDict;

        /// <summary>
        /// Candidates sit three or four levels up, with and without a dist folder, and are tried in
        /// list order, so the first existing file wins.
        /// </summary>
        public static string GetFilePathForDna2Config()
        {
            string currentDirectory = Directory.GetCurrentDirectory();

            List<String> microtiterPlatePaths = new List<string>
            {
                Combine(currentDirectory, Path.Combine("..", "..", "..", "APIBinaries", "python", "config.json")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "dist", "APIBinaries", "python", "config.json")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "..", "dist", "APIBinaries", "python", "config.json")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "..", "APIBinaries", "python", "config.json")),
            };

            foreach (var path in microtiterPlatePaths)
            {
                if (File.Exists(path))
                {
                    return path;
                }
            }
            // A missing file yields an empty string rather than an exception, so callers must
            // check the result before using it.
            return String.Empty;
        }

        public static string GetPathToFirmwareFolder()
        {
            string currentDirectory = Directory.GetCurrentDirectory();

            List<String> microtiterPlatePaths = new List<string>
            {
                Combine(currentDirectory, Path.Combine("..", "..", "..", "Firmware")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "dist", "Firmware")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "..", "dist", "Firmware")),
                Combine(currentDirectory, Path.Combine("..", "..", "..", "..", "Firmware")),
            };

            foreach (var path in microtiterPlatePaths)
            {
                if (Directory.Exists(path))
                {
                    return path;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Item1 tells whether a file name was found. Item2 holds the path built from the given
        /// folder on success, or an error text otherwise. The returned path is not checked for
        /// existence.
        /// </summary>
        public static Tuple<bool, string> GetPathToFirmwareImage(string nodeName, string MaterialNumber, string path)
        {
            string message = string.Empty;
            bool isFound = false;
            string forceFlashKey = "-force";
            // On first use this throws FileNotFoundException if the map file is absent.
            if (_imageMapDict == null) _imageMapDict = GetImageMap();
            if (_imageMapDict.ContainsKey(nodeName))
            {
                // Assumes each node entry is an object holding a Hw_ID object. A different shape
                // throws InvalidCastException, or KeyNotFoundException when Hw_ID is missing.
                var hardwareIds = (Dictionary<string, object>)_imageMapDict[nodeName];
                var firmwareImages = (Dictionary<string, object>)hardwareIds["Hw_ID"];
                if (firmwareImages.ContainsKey(MaterialNumber))
                {
                    var fileName = (string)firmwareImages[MaterialNumber];
                    message = Path.Combine(path, fileName);
                    isFound = true;
                }
                else if (firmwareImages.ContainsKey(forceFlashKey))
                {
                    var fileName = (string)firmwareImages[forceFlashKey];
                    message = Path.Combine(path, fileName);
                    isFound = true;
                }
                else message = $"Hardware ID '{MaterialNumber}' not found for device {nodeName} in {ImageMapFileName}";
            }
            else message = $"Device {nodeName} not found in {ImageMapFileName}";

            return new Tuple<bool, string>(isFound, message);
        }

        public static Dictionary<string, object> GetImageMap()
        {
            // The bare file name is resolved against the current working directory, not through
            // the candidate paths used above.
            if (!File.Exists(ImageMapFileName)) throw new FileNotFoundException("ImageMap.json file not found");
            string imageMap = File.ReadAllText(ImageMapFileName);
            return imageMap.JsonToDictionary();
        }

        /// <summary>
        /// Fills the same cache as GetPathToFirmwareImage and matches the node by its enum name.
        /// </summary>
        public static bool IsNodeInImagMap(NodeIds nodeId)
        {
            if (_imageMapDict == null) _imageMapDict = GetImageMap();
            return _imageMapDict.ContainsKey(nodeId.ToString());
        }

        private static string Combine(String directory, String fileName)
        {
            // GetFullPath collapses the ".." segments, so the candidates are absolute paths.
            return Path.GetFullPath(Path.Combine(directory, fileName));
        }
    }
}
