/*
 * Builds a text report of board health for every node the instrument client reports, and does
 * nothing in simulation mode. For each node it fetches the global service status, lists the names
 * of set bits in BoardStatus and LastResetReason, and adds the node's assertion message. It then
 * lists NodeIds values that were expected but not found, and writes the whole text box to a file
 * in the report directory, named from the serial number input and the current time. Lines are
 * appended to a non-modal form as they are produced, so the user sees progress and keeps the text
 * even if saving fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using StepInterfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using StepInterfaces.Attributes;
using Dna2CSharp;
using Dna2DLib;

namespace Dna2Components.Instrument
{
    public class GetStatusAndAssertInfoStep : IStep
    {
        private readonly Dna2 _dna2;
        private readonly IInputSource<string> _serialNo;
        private readonly bool _simulation;
        public const string StepDescription = "Instrument - Get Boards Status and Assert Info";
        //The broadcast and multicast addresses (0 to 7) and the two names of 255 are no boards
        private const int nOfNodesToIgnore = 10;

        public GetStatusAndAssertInfoStep(Dna2 dna2, IInputSource<string> sn,  bool simulation)
        {
            _dna2 = dna2;
            _serialNo = sn;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if(!_simulation)
            {
                // Show is non-modal and returns at once, so the loop below fills the form while it
                // is visible.
                var g = new GetAssertInfoForm();
                g.Show();

                var nodeInfo = _dna2.Client.GetNodeInfo();
                List<NodeIds> nodesFound = new List<NodeIds>();
                g.UpdateTextBox(nodeInfo.Count.ToString() + " nodes found.");
                foreach(var di in nodeInfo)
                {
                    g.UpdateTextBox("-----------------------------------------------");
                    // Recorded before any checks, so a node that later fails is still counted as
                    // found and is not listed as missing.
                    nodesFound.Add(di.NodeId);
                    g.UpdateTextBox("Node: " + di.NodeId.ToString());
                    var gs = _dna2.Client.GetNode(di.NodeId).GetGlobalSvc();
                    if(gs == null)
                    {
                        g.UpdateTextBox("Error: Failed to get GlobalSvc from Node " + di.NodeId.ToString());
                        continue;
                    }
                    var resp = gs.GetStatus();
                    if(resp.Status != CommunicationStatus.OK)
                    {
                        g.UpdateTextBox("Error: Failed to communicate to Node " + di.NodeId.ToString());
                        g.UpdateTextBox("CommunicationStatus: " + resp.Status.ToString());
                        continue;
                    }
                    // Read only for nodes that answered GetStatus; its message is printed at the
                    // end of this node's block.
                    var ab = _dna2.Client.GetNode(di.NodeId).BulkCmdReadAssertion();

                    uint boardStatus = resp.ParameterByNameAsValue("BoardStatus").uint32;
                    byte lastResetReason = resp.ParameterByNameAsValue("LastResetReason").uint8;
                    g.UpdateTextBox("BoardStatus: 0x" + boardStatus.ToString("X"));
                    if(boardStatus != 0)
                    {
                        foreach(BoardStatusBitOffset_e e in Enum.GetValues(typeof(BoardStatusBitOffset_e)))
                        {
                            // Each enum value is a bit position; for example, boardStatus 0x5
                            // lists the names at offsets 0 and 2.
                            if((boardStatus & (1 << (int)e)) != 0)
                            {
                                g.UpdateTextBox("    " + e.ToString());
                            }
                        }
                    }
                    g.UpdateTextBox("LastResetReason: 0x" + lastResetReason.ToString("X"));
                    if (lastResetReason != 0)
                    {
                        // The same bit decoding as for BoardStatus, applied to the one-byte reset
                        // reason.
                        foreach (LastResetReasonBitOffset_e e in Enum.GetValues(typeof(LastResetReasonBitOffset_e)))
                        {
                            if ((lastResetReason & (1 << (int)e)) != 0)
                            {
                                g.UpdateTextBox("    " + e.ToString());
                            }
                        }
                    }

                    g.UpdateTextBox("AssertInfo: " + Dna2DLib.Utils.ByteVectorToString(ab.AssertMessage()));
                    
                }

                //Don't count the addresses that are no boards
                if (nodesFound.Count != Enum.GetValues(typeof(NodeIds)).Length - nOfNodesToIgnore)
                {
                    g.UpdateTextBox("-----------------------------------------------");
                    g.UpdateTextBox("The following nodes were not found:");
                    // Runs only when the found count differs from the number of NodeIds values
                    // minus the ten non-board ids.
                    foreach (NodeIds n in Enum.GetValues(typeof(NodeIds)))
                    {
                        // Skips nodes that were found, the addresses below the boards' (0x40), and id 255;
                        // everything else is listed as missing.
                        if (!(!nodesFound.Contains(n) && n >= NodeIds.MasterPlaceholder) || (int)n == 255) //Don't count these nodes
                            continue;
                        g.UpdateTextBox(n.ToString());
                    }
                }

                var now = DateTime.Now;
                // "hh" is a 12-hour hour with no AM/PM marker, so 14:05:09 is written as 02-05-09.
                string fileName = _serialNo.Get() + "_BoardsStatusAndAssertInfo_" + now.ToString("yyyy-MM-dd_hh-mm-ss") + ".txt";
                string filePath = Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR, fileName);

                g.UpdateTextBox("-----------------------------------------------");
                try
                {
                    // Saves everything written to the form up to this point, including the
                    // separator just added.
                    File.WriteAllText(filePath, g.GetTextBoxText());
                }
                catch(Exception e)
                {
                    g.UpdateTextBox("Error encountered while saving this report to :" + filePath);
                    g.UpdateTextBox("---Error message start---");
                    g.UpdateTextBox(e.Message);
                    g.UpdateTextBox("---Error message end---");
                    g.UpdateTextBox("To avoid losing information, consider copying the contents of this report to a text file.");
                }
                g.UpdateTextBox("This report has been saved to " + filePath);
            }
            // All the work is synchronous, so an already-completed task is returned.
            return Task.FromResult((object)null);
        }
    };

    public class GetStatusAndAssertInfoStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Returns the step's StepDescription constant.
        /// </summary>
        public string Description
        {
            get { return GetStatusAndAssertInfoStep.StepDescription; }
        }

        internal GetStatusAndAssertInfoStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetStatusAndAssertInfoStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GetStatusAndAssertInfoStepPrototype));
            var step = serializer.Deserialize(dataStream) as GetStatusAndAssertInfoStepPrototype;
            // The instrument is not stored in the XML, so the factory's instance is attached after
            // deserialization.
            step.Dna2 = _dna2;
            return step;
        }

        public class GetStatusAndAssertInfoStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return GetStatusAndAssertInfoStep.StepDescription;
            }

            public GetStatusAndAssertInfoStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public GetStatusAndAssertInfoStepPrototype() 
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The "Serial Number" input is read once, when the report file name is built.
                var step = new GetStatusAndAssertInfoStep(_dna2, visitor.DeclareStringInput("Serial Number"), Simulation);
                return step;
            }

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GetStatusAndAssertInfoStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }
}
