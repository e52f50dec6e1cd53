/*
 * Asks one node's service whether its API version matches and keeps the boolean answer. Execute
 * returns at once when simulated and rejects an undefined node or an unknown service type.
 * Otherwise it runs the query on a thread-pool task. GetOutputValue returns the stored result,
 * which stays false until a real run completes. Any exception from the service lookup, the call or
 * the result conversion becomes a StepFailedException.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Xml.Serialization;

namespace Dna2Components {
    public class VerifyApiVersionStep : IStep {
        public const string StepDescription = "Verify API version";

        private Dna2 _dna2;

        private readonly NodeIds _nodeId;
        private readonly ServiceTypes _serviceType;
        private bool _value;
        private bool _simulation;

        public VerifyApiVersionStep(Dna2 dna2,
            NodeIds nodeId,
            ServiceTypes serviceType,
            bool simulation) {
            _dna2 = dna2;
            _nodeId = nodeId;
            _serviceType = serviceType;
            _simulation = simulation;
        }

        public bool GetOutputValue() {
            return _value;

        }

        public async Task Execute() {
            if (_simulation) {
                return;
            }
            if (_nodeId == NodeIds.Undefined) {
                throw new StepFailedException("Step failed", "Node ID undefined.");
            }

            if (_serviceType == ServiceTypes.Unknown) {
                throw new StepFailedException("Step failed", "Service Type unknown.");
            }

            try {
                _value = await Task.Run(() =>
                {
                    // The service comes back as dynamic, so VerifyApiVersion is bound at run time
                    // and its result is converted to bool only on assignment. The cast maps this
                    // step's service type onto Dna2DLib.ServiceTypes by value.
                    dynamic d = Dna2DLib.Utils.GetServiceForNodeFromType(_dna2.Client, _nodeId, (Dna2DLib.ServiceTypes)_serviceType);
                    return d.VerifyApiVersion();
                });
            } catch (Exception e) {
                // Run-time binding or conversion errors land here too, and the original exception
                // is kept as the inner exception.
                throw new StepFailedException("Step failed", "Error reading value from device.", e);
            }
        }
    }
}
