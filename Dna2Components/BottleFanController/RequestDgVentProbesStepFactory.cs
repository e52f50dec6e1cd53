/*
 * Manages prototypes of the DG vent Probes request step: new ones from CreateNew and saved ones
 * from Deserialize, both bound to the factory's Dna2 handle. The prototype keeps Simulation and
 * MicroLiters as its XML data and passes them with the handle to a new RequestDgVentProbesStep in
 * Instantiate.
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
   public class RequestDgVentProbesStepFactory : IStepFactory
   {
      private Dna2 _dna2;

      public string Description => "BottleFanController - Request DG Vent Probes";

      internal RequestDgVentProbesStepFactory(Dna2 dna2)
      {
         _dna2 = dna2;
      }

      public IStepPrototype CreateNew()
      {
         return new RequestDgVentProbesStepPrototype(_dna2);
      }

      public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
      {
         var serializer = new XmlSerializer(typeof(RequestDgVentProbesStepPrototype));
         var prototype = serializer.Deserialize(dataStream) as RequestDgVentProbesStepPrototype;
         // The handle is outside the XML data and must be set again after reading.
         prototype.Dna2 = _dna2;
         return prototype;
      }

      public class RequestDgVentProbesStepPrototype : IStepPrototype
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

         [DisplayName("Desired volume to send to waste")]
         public int MicroLiters { get; set; }

         public override string ToString()
         {
            return "BottleFanController - Request DG Vent Probes";
         }

         public RequestDgVentProbesStepPrototype(Dna2 dna2) : this()
         {
            _dna2 = dna2;
         }

         /// <summary>
         /// XmlSerializer constructs through here before assigning saved values, so MicroLiters is
         /// 5 unless the XML supplies one, say 12, which then replaces it.
         /// </summary>
         public RequestDgVentProbesStepPrototype()
         {
            MicroLiters = 5;
         }


         public IStep Instantiate(IInstantiationVisitor visitor)
         {
            // A new step per call, copying the current settings.
            RequestDgVentProbesStep step = new RequestDgVentProbesStep(_dna2, MicroLiters, Simulation);

            return step;
         }

         /// <summary>
         /// Only public read-write properties are written: Simulation and MicroLiters.
         /// </summary>
         public void Serialize(Stream dataStream, ISerializeFileService fileServices)
         {
            var serializer = new XmlSerializer(typeof(RequestDgVentProbesStepPrototype));
            serializer.Serialize(dataStream, this);
         }
      }
   }
}
