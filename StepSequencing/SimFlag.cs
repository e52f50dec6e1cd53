/*
 * Finds boolean properties marked with SimulationFlagAttribute on step and context prototypes and
 * reads or sets them through reflection. PropertyWrapper binds an object to one property, so each
 * Value access reads or writes the live property. SimulationFlagFinder walks a tree once at
 * construction and caches, per node, the wrappers of nodes that have at least one flag. It answers
 * state queries and bulk updates from that cache, while its static methods reflect over a single
 * node afresh.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace StepSequencing
{

    /// <summary>
    /// Holds no copy of the value: each get and set goes to the wrapped object's property. A get
    /// throws InvalidCastException if the property's value is not a T.
    /// </summary>
    public class PropertyWrapper<T>
    {
        public PropertyWrapper(object o, PropertyInfo propertyInfo)
        {
            _o = o;
            _propertyInfo = propertyInfo;
        }

        public string Name
        {
            get { return _propertyInfo.Name; }
        }

        public T Value
        {
            get
            {
                return ((T)_propertyInfo.GetValue(_o));
            }

            set
            {
                _propertyInfo.SetValue(_o, value);
            }
        }

        private object _o;
        private PropertyInfo _propertyInfo;
    }


    static class SimulationFlagExtensions
    {
        /// <summary>
        /// Takes the public properties of the object's runtime type and keeps those of exact type
        /// bool that carry SimulationFlagAttribute. The wrapper array is built once here, so later
        /// enumerations see the same wrappers.
        /// </summary>
        static private PropertyWrapper<bool>[] GetSimulationProperties(object o)
        {
            var propInfos = o.GetType().GetProperties()
.Where((p) => p.PropertyType == typeof(bool))
.Where((p) => p.GetCustomAttributes(typeof(StepInterfaces.Attributes.SimulationFlagAttribute), false).Any());

            return propInfos.Select((p) => new PropertyWrapper<bool>(o, p)).ToArray();
        }

        static public IEnumerable<PropertyWrapper<bool>> GetSimulationProperties(this Sequence.StepNode stepNode)
        {
            return GetSimulationProperties(stepNode.StepPrototype);
        }
        static public IEnumerable<PropertyWrapper<bool>> GetSimulationProperties(this Sequence.ContextNode contextNode)
        {
            return GetSimulationProperties(contextNode.DeviceContextPrototype);
        }
    }

    public class SimulationFlagFinder
    {
        public enum EnabledState { AllDisabled, Mixed, AllEnabled, NoFlagsFound };

        public IReadOnlyDictionary<Sequence.StepNode, IEnumerable<PropertyWrapper<bool>>> MapStepToSimulationProperties
        {
            get
            {
                return _sequenceNodeTraveller._mapStepToSimulationProperties;
            }
        }

        public IReadOnlyDictionary<Sequence.ContextNode, IEnumerable<PropertyWrapper<bool>>> MapContextToSimulationProperties
        {
            get
            {
                return _sequenceNodeTraveller._mapContextToSimulationProperties;
            }
        }

        /// <summary>
        /// Counts over every cached flag of every step and context. Nonzero counts of both kinds
        /// give Mixed, only false flags give AllDisabled, only true flags give AllEnabled, and an
        /// empty cache gives NoFlagsFound. For example, 1 true and 3 false is Mixed. The query is
        /// lazy, so each Count call reads the properties again.
        /// </summary>
        public EnabledState CheckState()
        {
            var allProperties =
                MapStepToSimulationProperties.Values.Concat(
                    MapContextToSimulationProperties.Values).SelectMany(e => e);

            int nTrue = allProperties.Count(p => p.Value);
            int nFalse = allProperties.Count(p => !p.Value);

            if (nTrue != 0 && nFalse != 0)
            {
                return EnabledState.Mixed;
            }
            else if (nFalse != 0)
            {
                return EnabledState.AllDisabled;
            }
            else if (nTrue != 0)
            {
                return EnabledState.AllEnabled;
            }
            else
            {
                return EnabledState.NoFlagsFound;
            }
        }

        /// <summary>
        /// Writes every cached flag. Nodes without flags are not in the maps and are left
        /// untouched.
        /// </summary>
        public void SetAll(bool enabled)
        {
            var allProperties =
                MapStepToSimulationProperties.Values.Concat(
                    MapContextToSimulationProperties.Values).SelectMany(e => e);

            foreach (var p in allProperties)
            {
                p.Value = enabled;
            }
        }

        /// <summary>
        /// The cache is filled only here, so nodes that appear afterwards are unknown to the
        /// instance methods, although flag values are always read live.
        /// </summary>
        public SimulationFlagFinder(Sequence.SetNode root)
        {
            root.Transverse(_sequenceNodeTraveller);
        }

        /// <summary>
        /// Uses only the cache. Returns true as soon as one flag of the step or context is true,
        /// and false for nodes without flags, set nodes and nodes outside the walked tree.
        /// </summary>
        public bool IsNodeSimulated(Sequence.Node node)
        {
            var stepNode = node as Sequence.StepNode;

            if (stepNode != null)
            {
                if (MapStepToSimulationProperties.ContainsKey(stepNode))
                {
                    var stepProperties = MapStepToSimulationProperties[stepNode];
                    if (stepProperties != null)
                        foreach (var p in stepProperties)
                            if (p.Value) return true;
                }
            }

            var contextNode = node as Sequence.ContextNode;

            if (contextNode != null)
            {
                if (MapContextToSimulationProperties.ContainsKey(contextNode))
                {
                    var contextProperties = MapContextToSimulationProperties[contextNode];
                    if (contextProperties != null)
                        foreach (var p in contextProperties)
                            if (p.Value) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives all flags of a cached step or context the same value. Any other node is ignored
        /// without error.
        /// </summary>
        public void SetNodeSimulated(Sequence.Node node, bool simulated)
        {
            var stepNode = node as Sequence.StepNode;

            if (stepNode != null)
            {
                if (MapStepToSimulationProperties.ContainsKey(stepNode))
                {
                    var stepProperties = MapStepToSimulationProperties[stepNode];
                    if (stepProperties != null)
                        foreach (var p in stepProperties)
                            p.Value = simulated;
                }
            }

            var contextNode = node as Sequence.ContextNode;

            if (contextNode != null)
            {
                if (MapContextToSimulationProperties.ContainsKey(contextNode))
                {
                    var contextProperties = MapContextToSimulationProperties[contextNode];
                    if (contextProperties != null)
                        foreach (var p in contextProperties)
                            p.Value = simulated;
                }
            }
        }

        /// <summary>
        /// True only when the walk cached at least one flag for this step or context. Set nodes and
        /// nodes outside the tree give false.
        /// </summary>
        public bool HasSimulationFlag(Sequence.Node node)
        {
            bool hasFlag = false;

            var stepNode = node as Sequence.StepNode;
            if (stepNode != null)
            {
                hasFlag = MapStepToSimulationProperties.ContainsKey(stepNode);
            }

            var contextNode = node as Sequence.ContextNode;
            if (contextNode != null)
            {
                hasFlag = MapContextToSimulationProperties.ContainsKey(contextNode);
            }


            return hasFlag;

        }

        /// <summary>
        /// Needs no finder: it reflects over the node's prototype on every call, so it also covers
        /// nodes that no finder has walked.
        /// </summary>
        static public bool IsSequenceNodeSimulated(Sequence.Node node)
        {

            var stepNode = node as Sequence.StepNode;
            if (stepNode != null)
            {
                var properties = stepNode.GetSimulationProperties();
                return properties.Any(pw => pw.Value);
            }
            else
            {
                var contextNode = node as Sequence.ContextNode;
                if (contextNode != null)
                {
                    var properties = contextNode.GetSimulationProperties();
                    return properties.Any(pw => pw.Value);
                }
            }

            return false;
        }

        /// <summary>
        /// Reflects afresh, like IsSequenceNodeSimulated, and sets every flag of a step or context
        /// node. Other nodes are left alone.
        /// </summary>
        static public void SetSequenceNodeSimulated(Sequence.Node node, bool simulated)
        {

            var stepNode = node as Sequence.StepNode;
            if (stepNode != null)
            {
                var properties = stepNode.GetSimulationProperties();
                foreach (var pw in properties)
                {
                    pw.Value = simulated;
                }
            }
            else
            {
                var contextNode = node as Sequence.ContextNode;
                if (contextNode != null)
                {
                    var properties = contextNode.GetSimulationProperties();
                    foreach (var pw in properties)
                    {
                        pw.Value = simulated;
                    }
                }
            }

        }

        /// <summary>
        /// Records only nodes with at least one flag, and descends into sets and contexts so that
        /// nested steps are found. Dictionary.Add throws ArgumentException if the same node is
        /// received twice.
        /// </summary>
        private class sequenceNodeTraveller : Sequence.ISequenceNodeTraveller
        {
            void Sequence.ISequenceNodeTraveller.ReceiveContextNode(Sequence.ContextNode contextNode)
            {
                var properties = contextNode.GetSimulationProperties();

                if (properties.Any())
                {
                    _mapContextToSimulationProperties.Add(contextNode, properties);
                }

                contextNode.Transverse(this);
            }

            void Sequence.ISequenceNodeTraveller.ReceiveStepNode(Sequence.StepNode stepNode)
            {
                var properties = stepNode.GetSimulationProperties();

                if (properties.Any())
                {
                    _mapStepToSimulationProperties.Add(stepNode, properties);
                }
            }

            void Sequence.ISequenceNodeTraveller.ReceiveSetNode(Sequence.SetNode setNode)
            {
                setNode.Transverse(this);
            }

            public Dictionary<Sequence.StepNode, IEnumerable<PropertyWrapper<bool>>> _mapStepToSimulationProperties
                = new Dictionary<Sequence.StepNode, IEnumerable<PropertyWrapper<bool>>>();

            public Dictionary<Sequence.ContextNode, IEnumerable<PropertyWrapper<bool>>> _mapContextToSimulationProperties
                = new Dictionary<Sequence.ContextNode, IEnumerable<PropertyWrapper<bool>>>();

        }


        private sequenceNodeTraveller _sequenceNodeTraveller = new sequenceNodeTraveller();
    }
}
