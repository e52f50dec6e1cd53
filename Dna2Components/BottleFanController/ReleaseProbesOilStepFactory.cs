/*
 * Creates and restores editable prototypes of the release probes oil step and turns them into
 * runnable steps. The factory holds the Dna2 handle and gives it to each prototype, whether new
 * from CreateNew or read back from XML in Deserialize. The prototype keeps only the Simulation
 * flag as saved data and passes it with the handle to a new ReleaseProbesOilStep in Instantiate.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

namespace Dna2Components.BottleFanController
{
   public class ReleaseProbesOilStepFactory : IStepFactory
   {
      private Dna2 _dna2;

      public string Description => "BottleFanController - Release Probes oil";

      internal ReleaseProbesOilStepFactory(Dna2 dna2)
      {
         _dna2 = dna2;
      }

      public IStepPrototype CreateNew()
      {
         return new ReleaseProbesOilStepPrototype(_dna2);
      }

      public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
      {
         var serializer = new XmlSerializer(typeof(ReleaseProbesOilStepPrototype));
         var prototype = serializer.Deserialize(dataStream) as ReleaseProbesOilStepPrototype;
         // The handle is not part of the XML, so it is attached again after reading.
         prototype.Dna2 = _dna2;
         return prototype;
      }

      public class ReleaseProbesOilStepPrototype : IStepPrototype
      {
         [NonSerialized]
         private Dna2 _dna2;

         internal Dna2 Dna2
         {
            set => _dna2 = value;
         }

         [SimulationFlag]
         [DisplayName("Simulation")]
         public bool Simulation { get; set; } = false;

         public override string ToString()
         {
            return "BottleFanController - Release Probes oil";
         }

         public ReleaseProbesOilStepPrototype(Dna2 dna2) : this()
         {
            _dna2 = dna2;
         }

         /// <summary>
         /// XmlSerializer needs this parameterless constructor to build the object before filling
         /// its properties.
         /// </summary>
         public ReleaseProbesOilStepPrototype() { }


         public IStep Instantiate(IInstantiationVisitor visitor)
         {
            ReleaseProbesOilStep step = new ReleaseProbesOilStep(_dna2, Simulation);

            return step;
         }

         public void Serialize(Stream dataStream, ISerializeFileService fileServices)
         {
            var serializer = new XmlSerializer(typeof(ReleaseProbesOilStepPrototype));
            serializer.Serialize(dataStream, this);
         }
      }
   }
}
