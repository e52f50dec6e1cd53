/*
 * Exported through MEF as an IDeviceContextFactory, it yields power-meter context prototypes
 * either fresh from CreateNew or rebuilt by Deserialize from an XML stream, where XmlSerializer
 * restores the public read-write properties such as Simulation and ignores the file services.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components
{
    [Export(typeof(IDeviceContextFactory))]
    public class JunoPowerMeterContextFactory : IDeviceContextFactory
    {
        JunoPowerMeterHolder _pm;

        public string Description { get { return "Juno"; } }

        public IDeviceContextPrototype CreateNew()
        {
            return new JunoPowerMeterContextPrototype();
        }

        public IDeviceContextPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(JunoPowerMeterContextPrototype));
            return serializer.Deserialize(dataStream) as IDeviceContextPrototype;
        }
    }
}
