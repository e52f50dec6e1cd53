/*
 * Tells the DR master node that plate exchange is done, wrapped as a step with its factory and
 * prototype. The factory gets the shared Dna2 handle through its internal constructor and passes
 * it to every prototype it creates or deserializes. The prototype hands that handle and its
 * Simulation flag to the step it instantiates. Only Simulation is written to XML, so the handle
 * has to be re-attached after each load.
 */
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Threading.Tasks;

namespace Dna2Components.DR
{
    public class PlateExchangeDoneStep : IStep
    {
        public const string StepDescription = "DR - Plate exchange done";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeContainer DRMaster;

        public PlateExchangeDoneStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;

            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation the step returns before any node is built, so no controller call is
            // made and the Dna2 handle is never touched.
            if (_simulation)
                return;
            // The node container is created when the step runs, not when it is instantiated.
            this.InitializeNodes();

            // The PlateExchangeDone result goes to CheckForApiError along with the step
            // description and a phrase naming the action, for use in its error report.
            Dna2DLib.Utils.CheckForApiError(this.DRMaster.DRMasterSvc.PlateExchangeDone(), StepDescription,
                "completing plate exchange mode");
        }

        private void InitializeNodes()
        {
            this.DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
        }
    }

    public class PlateExchangeDoneStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        internal PlateExchangeDoneStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        #region IStepFactoy Members

        public string Description => PlateExchangeDoneStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new PlateExchangeDoneStepPrototype(this._dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(PlateExchangeDoneStepPrototype));

            var o = ser.Deserialize(dataStream) as PlateExchangeDoneStepPrototype;

            // The handle is not in the XML, so it is copied from the factory after loading;
            // otherwise Instantiate would give the step a null Dna2.
            o.Dna2 = this._dna2;

            return o;
        }

        #endregion IStepFactoy Members

        #region IStepPrototype Members
        public class PlateExchangeDoneStepPrototype : IStepPrototype
        {
            #region IStepPrototype Members
            public override string ToString()
            {
                return PlateExchangeDoneStep.StepDescription;
            }

            /// <summary>
            /// XmlSerializer never writes private fields, so the handle arrives only through the
            /// constructor or the internal setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            public PlateExchangeDoneStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor to rebuild the prototype.
            /// An instance made this way has no Dna2 until the factory sets it.
            /// </summary>
            public PlateExchangeDoneStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var result = new PlateExchangeDoneStep(_dna2, Simulation);

                return result;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(PlateExchangeDoneStepPrototype));
                ser.Serialize(dataStream, this);
            }

            #endregion IStepPrototype Members
        }
        #endregion IStepPrototype Members
    }
}
