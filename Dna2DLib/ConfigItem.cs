/*
 * Holds one configuration value for a node, plus a flag saying whether it is valid.
 */
using JLink;
using NLog;


namespace Dna2DLib
{
    public class ConfigItem
    {
        public NodeIds NodeId { get; set; }
        public AllConfigurationIds ConfigId { get; set; }
        public double Value { get; set; }
        public bool Valid { get; set; }
    }
}
