/*
 * Validates the bootloader version end to end. The constructor starts logging in ./Log, parses the
 * arguments, switches logging to the given directory, loads the file hashes, and creates the Dna2
 * client with the logger as its log callback. ValidateBootloaderVersion reads the expected
 * version, then sets up the connection, connects and discovers the node. It reads the node's board
 * ident and compares its CanID and bootloader version. A failed Check tears down the logger and
 * client and then throws; the final comparison tears down and returns PASS or FAIL, so an instance
 * serves one run.
 */
using Dna2DLib;
using System;
using System.Collections.Generic;
using System.Threading;

namespace BootloaderVersionValidator
{
    public class Validator
    {
        #region private members

        private CommandLineArgs _commandLineArgs;
        private FileHashesParser _fileHashesParser;
        private Dna2Logger _logger;
        private Dna2Client _client;

        #endregion

        #region public constructors
        public Validator(List<string> args)
        {
            try
            {
                // Created before argument parsing so that argument errors can still be logged, to
                // the default directory.
                _logger = new Dna2Logger("./Log");

                _commandLineArgs = new CommandLineArgs(args);

                _logger.UpdateLogDirectory(_commandLineArgs.LogDirectory);

                _logger.Debug(string.Format("Command Line Arguments received: {0}", _commandLineArgs));

                _fileHashesParser = new FileHashesParser(_commandLineArgs.FileHashesPath);

                _client = new Dna2Client(_commandLineArgs.Dna2ConfigPath);

                _client.SetCallbackLog(_logger);
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                // Rethrown so Program turns it into FAIL.
                throw;
            }

        }

        #endregion

        #region public methods

        public int ValidateBootloaderVersion()
        {
            try
            {
                string blVersion = _fileHashesParser.GetBlVersion();
                _logger.Debug("Bootloader Version read: " + blVersion);

                // Each Check throws when its step fails, so connecting runs only after setup
                // succeeds and discovery only after connecting.
                Check("Configuring Komodo connection", _client.UseCanKomodoDefault(), "Unable to configure Komodo connection");
                Check("Attempting to connect to the Bootloader via Komodo", _client.Connect(), "Unable to connect to the Bootloader via Komodo");
                Check(string.Format("Discovering {0}", _commandLineArgs.NodeId), _client.DiscoverDevice(_commandLineArgs.NodeId), string.Format("Node: {0} was not discovered", _commandLineArgs.NodeId));

                _logger.Debug("Getting BoardIdent");
                Ident boardIdent = Utils.GetIdentForNode(_client, _commandLineArgs.NodeId).Result;
                // Removes spaces, turns "\r\n\t" separators into ", " and drops the leftover tabs,
                // so the ident fits on one log line. The "\r\n\t" replacement has to come before
                // the tab removal, or the sequence would no longer match.
                string formattedBoardIdent = boardIdent.ToString().Replace(" ", string.Empty).Replace("\r\n\t", ", ").Replace("\t", string.Empty);
                _logger.Info("BoardIdent: [" + formattedBoardIdent + "]");

                // The cast does not check that the value is a defined NodeIds member; it only
                // makes the types match for the comparison.
                NodeIds boardIdentNodeId = (NodeIds)boardIdent.CanID;
                Check("Verifying BoardIdnet CanID", boardIdentNodeId == _commandLineArgs.NodeId, string.Format("BoardIdent CanID[{0}] != provided NodeId[{1}]", boardIdentNodeId, _commandLineArgs.NodeId));


                // Exact string comparison: the board's "1.5" against the file's "1.50" gives FAIL.
                if (boardIdent.BootLoaderVersion.Equals(blVersion))
                {
                    _logger.Info("BootLoaderVersions match, BoardIdent BootLoaderVersion[" + boardIdent.BootLoaderVersion + "] == FileHashes BootLoaderVersion[" + blVersion + "]");
                    _logger.Info(string.Format("BootloaderVersionValidator returned {0}", ValidationResults.PASS));
                    TearDown();
                    return ValidationResults.PASS;
                }
                else
                {
                    _logger.Error("BoardIdent BootLoaderVersion[" + boardIdent.BootLoaderVersion + "] != FileHashes BootLoaderVersion[" + blVersion + "]");
                    _logger.Info(string.Format("BootloaderVersionValidator returned {0}", ValidationResults.FAIL));
                    TearDown();
                    return ValidationResults.FAIL;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                _logger.Info(string.Format("BootloaderVersionValidator returned {0}", ValidationResults.FAIL));
                // Rethrown after logging, so Program returns FAIL.
                throw;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// The caller evaluates the condition as an argument before Check runs, so the step message
        /// is logged after the step has already executed.
        /// </summary>
        private void Check(string checkMsg, bool condition, string errMsg)
        {
            _logger.Debug(checkMsg);
   
            if (!condition)
            {
                ErrorOccurred(errMsg);
            }
        }

        private void ErrorOccurred(string errMsg)
        {
            // Teardown happens before the throw, so the client is disconnected and disposed by the
            // time the exception reaches ValidateBootloaderVersion.
            TearDown();
            throw new Exception(errMsg);
        }

        private void TearDown()
        {
            // Order: the logger is disposed, client callbacks are removed, the client disconnects,
            // one second passes, and then the client is disposed.
            _logger.Dispose();
            _client.DelCallbackApi();
            _client.DelCallbackLog();
            _client.Disconnect();
            Thread.Sleep(1000);
            _client.DisposeClient();
            _client.Dispose();
        }

        #endregion
    }
}
