/*
 * Resolves one node of the instrument through the Dna2 client and gathers each service proxy that
 * node offers into one object. For each service type, the constructor asks a ServiceMapper whether
 * the node id carries that service and fetches the proxy from the node only when it does; every
 * other service property stays null. If the client returns no node, the constructor stops before
 * anything is set, and IsNodeAvailable stays false. The friction test step builds one container
 * per run and reads whichever service property fits its node.
 */
using Dna2CSharp;

namespace Dna2Components
{
    /// <summary>
    /// Every property has a public setter, so a caller can replace a proxy after construction;
    /// nothing here keeps the proxies in step with the node.
    /// </summary>
    public class NodeContainer
    {
        /// <summary>
        /// True only when the client found the node.
        /// </summary>
        public bool IsNodeAvailable { get; set; }
        /// <summary>
        /// Assigned only after the node is found, so for a missing node this holds the default
        /// NodeIds value, not the id that was requested.
        /// </summary>
        public NodeIds NodeId { get; set; }
        /// <summary>
        /// Each service property below is null unless the ServiceMapper lists that service for this
        /// node id, so callers must check for null before use.
        /// </summary>
        public AdcBasedMotion AdcBasedMotion { get; set; }
        public Axis Axis { get; set; }
        public BottleAndFanController BottleAndFanController { get; set; }
        public BottleAndFanControllerMfgTest BottleAndFanControllerMfgTest { get; set; }
        public BusSentinel BusSentinel { get; set; }
        public Detector Detector { get; set; }
        public DetectorLedDrive DetectorLedDrive { get; set; }
        public DGFluidicsController DGFluidicsController { get; set; }
        public DGLocalController DGLocalController { get; set; }
        public DGMaster DGMaster { get; set; }
        public DGOilTrimming DGOilTrimming { get; set; }
        public DRFluidicsController DRFluidicsController { get; set; }
        public DRFluidicsRoutines DRFluidicsRoutines { get; set; }
        public DRMasterSvc DRMasterSvc { get; set; }
        public DRStage DRStage { get; set; }
        public DRZAxis DRZAxis { get; set; }
        public EntryHotel EntryHotel { get; set; }
        public EntryHotelMfgTest EntryHotelMfgTest { get; set; }
        public ExitHotel ExitHotel { get; set; }
        public ExitHotelMfgTest ExitHotelMfgTest { get; set; }
        public FrontDoorService FrontDoorService { get; set; }
        public GenericMotorBoard GenericMotorBoard { get; set; }
        public GlobalSvc GlobalSvc { get; set; }
        /// <summary>
        /// Named with the shorter Svc suffix, but holds the HandlerMasterService proxy from
        /// GetHandlerMasterService.
        /// </summary>
        public HandlerMasterService HandlerMasterSvc { get; set; }
        public HXAxisBoard HXAxisBoard { get; set; }
        /// <summary>
        /// Named with the shorter Svc suffix, but holds the InstrumentMasterService proxy from
        /// GetInstrumentMasterService.
        /// </summary>
        public InstrumentMasterService InstrumentMasterSvc { get; set; }
        public MasterPlaceholder MasterPlaceholder { get; set; }
        public PowerMgmtSvc PowerMgmtSvc { get; set; }
        public PulseGeneratorService PulseGeneratorService { get; set; }
        public RFIDWriteService RFIDWriteService { get; set; }
        public TCLocalController TCLocalController { get; set; }
        public TcService TcService { get; set; }
        /// <summary>The node itself, for what it does outside its services (bulk transfers, TC status).</summary>
        public Node Node { get; set; }

        /// <summary>
        /// Works in two stages: look up the node, then check each known service type in a fixed
        /// order. The checks do not depend on one another, so a node can expose any mix of
        /// services, from none to all of them.
        /// </summary>
        public NodeContainer(Dna2 dna2, NodeIds nodeId)
        {
            Node node;
            node = dna2.Client.GetNode(nodeId);
            // A null node ends construction here, before a ServiceMapper is created or any
            // property is set.
            if(node == null) return;
       
            // One mapper answers every check below, each time from the node id and the service
            // type.
            ServiceMapper svcMapper = new ServiceMapper();

            this.IsNodeAvailable = true;
            this.NodeId = nodeId;
            this.Node = node;

            // The same pattern repeats for each service: the mapper decides, and only a positive
            // answer leads to the Get call, so no proxy is requested for a service the mapper does
            // not list for this node id.
            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.AdcBasedMotion))
            {
                this.AdcBasedMotion = node.GetAdcBasedMotion();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.Axis))
            {
                this.Axis = node.GetAxis();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.BottleAndFanController))
            {
                this.BottleAndFanController = node.GetBottleAndFanController();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.BottleAndFanControllerMfgTest))
            {
                this.BottleAndFanControllerMfgTest = node.GetBottleAndFanControllerMfgTest();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.BusSentinel))
            {
                this.BusSentinel = node.GetBusSentinel();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.Detector))
            {
                this.Detector = node.GetDetector();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DetectorLedDrive))
            {
                this.DetectorLedDrive = node.GetDetectorLedDrive();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DGFluidicsController))
            {
                this.DGFluidicsController = node.GetDGFluidicsController();
            }

            // The friction test builds a container for NodeIds.DGLocalController for the DG axis;
            // if the mapper lists this service for that id, the proxy is stored here.
            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DGLocalController))
            {
                this.DGLocalController = node.GetDGLocalController();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DGMaster))
            {
                this.DGMaster = node.GetDGMaster();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DGOilTrimming))
            {
                this.DGOilTrimming = node.GetDGOilTrimming();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DRFluidicsController))
            {
                this.DRFluidicsController = node.GetDRFluidicsController();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DRFluidicsRoutines))
            {
                this.DRFluidicsRoutines = node.GetDRFluidicsRoutines();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DRMasterSvc))
            {
                this.DRMasterSvc = node.GetDRMasterSvc();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DRStage))
            {
                this.DRStage = node.GetDRStage();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.DRZAxis))
            {
                this.DRZAxis = node.GetDRZAxis();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.EntryHotel))
            {
                this.EntryHotel = node.GetEntryHotel();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.EntryHotelMfgTest))
            {
                this.EntryHotelMfgTest = node.GetEntryHotelMfgTest();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.ExitHotel))
            {
                this.ExitHotel = node.GetExitHotel();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.ExitHotelMfgTest))
            {
                this.ExitHotelMfgTest = node.GetExitHotelMfgTest();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.FrontDoorService))
            {
                this.FrontDoorService = node.GetFrontDoorService();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.GenericMotorBoard))
            {
                this.GenericMotorBoard = node.GetGenericMotorBoard();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.GlobalSvc))
            {
                this.GlobalSvc = node.GetGlobalSvc();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.HandlerMasterService))
            {
                this.HandlerMasterSvc = node.GetHandlerMasterService();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.HXAxisBoard))
            {
                this.HXAxisBoard = node.GetHXAxisBoard();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.InstrumentMasterService))
            {
                this.InstrumentMasterSvc = node.GetInstrumentMasterService();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.MasterPlaceholder))
            {
                this.MasterPlaceholder = node.GetMasterPlaceholder();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.PowerMgmtSvc))
            {
                this.PowerMgmtSvc = node.GetPowerMgmtSvc();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.PulseGeneratorService))
            {
                this.PulseGeneratorService = node.GetPulseGeneratorService();
            }

            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.RFIDWriteService))
            {
                this.RFIDWriteService = node.GetRFIDWriteService();
            }

            // The friction test builds a container for NodeIds.TCLocalController for the TC lid;
            // if the mapper lists this service for that id, the proxy is stored here.
            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.TCLocalController))
            {
                this.TCLocalController = node.GetTCLocalController();
            }

            // Last check; after it the constructor ends, and each service not listed for this node
            // keeps its null value.
            if (svcMapper.NodeContainsService(nodeId, ServiceTypes.TcService))
            {
                this.TcService = node.GetTcService();
            }
        }


    }
}
