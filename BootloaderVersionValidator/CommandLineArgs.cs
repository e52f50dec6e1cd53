/*
 * Turns exactly four positional arguments into read-only properties: node id, file-hashes
 * directory, log directory and config directory, in that order. The node id must be a decimal
 * string whose integer value is a declared NodeIds member. Any check that fails throws before the
 * remaining properties are set. The config directory becomes a full path to config.json, and
 * ToString renders all four values for logging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BootloaderVersionValidator
{
    public class CommandLineArgs
    {
        #region private members

        private const string Dna2ConfigFileName = "config.json";

        /// <summary>
        /// Member order sets each argument's position and member count sets how many arguments are
        /// required, so reordering or adding a member changes the expected command line.
        /// </summary>
        private enum Args
        {
            NodeId, FileHashesPath, LogDirectory, Dna2ConfigPath
        }

        #endregion

        #region public members
        public NodeIds NodeId { get; private set; }
        public string FileHashesPath { get; private set; }
        public string LogDirectory { get; private set; }
        public string Dna2ConfigPath { get; private set; }
        #endregion

        #region public constructors

        public CommandLineArgs(List<string> args)
        {
            // Only a count of exactly four is accepted; three or five arguments throw before any
            // of them is read.
            if (args.Count != Enum.GetNames(typeof(Args)).Length)
                throw new Exception("Invalid number of arguments");

            try
            {
                ParseNodeId(args[(int)Args.NodeId]);
            }
            catch (Exception)
            {
                throw;
            }

            FileHashesPath = args[(int)Args.FileHashesPath];
            LogDirectory = args[(int)Args.LogDirectory];
            // The argument is the directory holding config.json, e.g. "cfg" gives "cfg/config.json".
            Dna2ConfigPath = Path.Combine(args[(int)Args.Dna2ConfigPath], Dna2ConfigFileName);
        }
        
        #endregion

        #region private methods

        private void ParseNodeId(string nodeIdStr)
        {
            try
            {
                // Signs, spaces and hex such as "0x10" are rejected here; an empty string passes
                // All vacuously, then fails TryParse and yields "Unknown NodeId".
                if (nodeIdStr.All(char.IsDigit))
                {
                    // A digit string too large for int, such as "99999999999", fails here.
                    if (int.TryParse(nodeIdStr, out int nodeIdInt))
                        CheckAndAssignNodeId(nodeIdInt, nodeIdStr);
                    else
                        throw new ArgumentException("Unknown NodeId: " + nodeIdStr);
                }
                else
                {
                    throw new ArgumentException("Invalid format for NodeId: " + nodeIdStr + ", expected decimal format");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void CheckAndAssignNodeId(int nodeId, string nodeIdStr)
        {
            // IsDefined checks the numeric value against the declared members, so "7" is accepted
            // only if some NodeIds member equals 7.
            if (!Enum.IsDefined(typeof(NodeIds), nodeId))
            {
                throw new ArgumentException("NodeId: " + nodeIdStr + " is not a valid NodeId");
            }

            NodeId = (NodeIds)nodeId;
        }

        private void CheckAndAssignNodeId(string nodeIdStr)
        {
            if (!Enum.TryParse(nodeIdStr, out NodeIds nodeId))
            {
                throw new ArgumentException("NodeId: " + nodeIdStr + " is not a valid NodeId");
            }

            NodeId = nodeId;
        }

        #endregion

        #region public methods

        public override string ToString()
        {
            return string.Format("NodeId[{0}], File Hashes Path[{1}], Log Directory[{2}], Dna2 Config File Path[{3}]",
                NodeId, FileHashesPath, LogDirectory, Dna2ConfigPath);
        }
        #endregion
    }
}
