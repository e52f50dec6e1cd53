/*
 * Drives the oil trimming PID to a requested pressure or vacuum and waits for the controller to
 * signal that fine vacuum is good. Execute first has the fluidics controller regulate pressure or
 * vacuum, then hands the target to the oil trimming service. It waits up to 60 seconds for the
 * on-target event and shuts the PID and outputs down before reporting a timeout. The prototype
 * stores the target in XML and, when instantiated, declares the step's actual psi as a double
 * output for other steps.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class OilTrimmingPressureOrVacuumStep : IStep
    {
        public const string StepDescription = "DG - Generate oil trimming pressure/vacuum";

        private Dna2 _dna2;
        private readonly float _pressureOrVacuum;
        /// <summary>
        /// Returned through GetOutputActualPsi, the output declared by the prototype; Execute sets
        /// it to 0 on both paths.
        /// </summary>
        private double _actualPsi;

        private bool _simulation;

        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;

        private C1.Win.C1Chart.C1Chart test = new C1.Win.C1Chart.C1Chart();

        public OilTrimmingPressureOrVacuumStep(Dna2 dna2, double pressureOrVacuum, bool simulation)
        {
            _dna2 = dna2;
            // Stored as float, the type later passed to TargetVacuumValue.
            _pressureOrVacuum = (float)pressureOrVacuum;
            _simulation = simulation;
        }


        public double GetOutputActualPsi()
        {
            return _actualPsi;
        }

        public async Task Execute()
        {
            if (_simulation)
            {
                _actualPsi = 0;
            }
            else
            {
                InitializeNodes();

                // One 60000 ms token covers both the regulation wait and the event wait, so
                // together they get 60 seconds.
                var cancelSource = new CancellationTokenSource(60000);

                // The sign picks the supply: a positive target regulates pressure, while zero or a
                // negative target, for example -3.0, regulates vacuum.
                if (_pressureOrVacuum > 0)
                    await DG_Utils.RegulatePressure(cancelSource.Token, DGFluidicsController.DGFluidicsController, _dna2);
                else
                    await DG_Utils.RegulateVacuum(cancelSource.Token, DGFluidicsController.DGFluidicsController, _dna2);

                // The same signed target goes to the PID whether it stands for pressure or vacuum.
                DGLocalController.DGOilTrimming.TargetVacuumValue(_pressureOrVacuum);
                DGLocalController.DGOilTrimming.StartPid();

                var onTargetEvent = new Event(NodeIds.DGLocalController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.FINE_VACUUM_GOOD);
                // The wait starts only after StartPid, and the shared token ends it if time runs
                // out.
                var onTargetTask = _dna2.Callback.WaitForEvent(onTargetEvent, cancelSource.Token);

                // WhenAny over a single task completes when that wait completes; the returned task
                // is awaited again below to read its bool.
                var result = await Task.WhenAny(onTargetTask);

                // Teardown runs before the result check, so the PID is stopped and the DAC and
                // selector are zeroed on both success and timeout.
                DGLocalController.DGOilTrimming.StopPid();
                DGLocalController.DGOilTrimming.SetDac(0);
                DGLocalController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(0);

                _actualPsi = 0;

                // The wait gives false when the 60-second token ran out before the on-target event.
                if (!await result)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Timeout while waiting for the oil trimming target");
            }
        }

        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }
    }

    public class OilTrimmingPressureOrVacuumStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return OilTrimmingPressureOrVacuumStep.StepDescription;
            }
        }

        internal OilTrimmingPressureOrVacuumStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OilTrimmingPressureOrVacuumStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(OilTrimmingPressureOrVacuumStepPrototype));
            OilTrimmingPressureOrVacuumStepPrototype ssp = ser.Deserialize(dataStream) as OilTrimmingPressureOrVacuumStepPrototype;
            ssp.Dna2 = _dna2;
            return ssp;
        }

        public class OilTrimmingPressureOrVacuumStepPrototype : IStepPrototype
        {
            [System.NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [System.ComponentModel.DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("Desired oil trimming psi")]
            public double PressureOrVacuum { get; set; }

            public override string ToString()
            {
                return OilTrimmingPressureOrVacuumStep.StepDescription;
            }

            public OilTrimmingPressureOrVacuumStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public OilTrimmingPressureOrVacuumStepPrototype()
            {
                // A new prototype starts with a zero target, which Execute handles as vacuum.
                PressureOrVacuum = 0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                OilTrimmingPressureOrVacuumStep step = new OilTrimmingPressureOrVacuumStep(_dna2, PressureOrVacuum, Simulation);
                // Exposes the step's actual psi to later steps through the visitor, read after
                // Execute has set it.
                visitor.DeclareDoubleOutput(step.GetOutputActualPsi, "The current oil trimming psi", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(OilTrimmingPressureOrVacuumStepPrototype));
                ser.Serialize(dataStream, this);
                return;
            }
        }
    }
}
