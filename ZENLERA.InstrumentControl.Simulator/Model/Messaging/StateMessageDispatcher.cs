/*
 * Exposes the process-wide QF.Instance singleton through IQF, and every call forwards unchanged.
 * Subscriptions made here therefore share state with PlateHsmScanner, which publishes to
 * QF.Instance directly.
 */
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    public class StateMessageDispatcher : IQF
    {
        public void Initialize(int maxSignal)
        {
            QF.Instance.Initialize(maxSignal);
        }

        public bool IsInitialized()
        {
            return QF.Instance.IsInitialized();
        }

        public void Publish(QEvent qEvent)
        {
            QF.Instance.Publish(qEvent);
        }

        public void Subscribe(IQActive qActive, int qSignal)
        {
            QF.Instance.Subscribe(qActive, qSignal);
        }

        public void Unsubscribe(IQActive qActive, int qSignal)
        {
            QF.Instance.Unsubscribe(qActive, qSignal);
        }   
    }
}
