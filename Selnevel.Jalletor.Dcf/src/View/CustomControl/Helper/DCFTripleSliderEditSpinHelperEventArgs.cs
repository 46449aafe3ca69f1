/*
 * Event data carrying three float values, a property ID, the originating object and an in-progress
 * flag, all set once in the constructor and read-only afterwards.
 */
using System;

namespace Selnevel.Jalletor.Dcf.View.CustomControl.Helper
{
    public class DCFTripleSliderEditSpinHelperEventArgs : EventArgs
    {
        public DCFTripleSliderEditSpinHelperEventArgs(
            object sender,
            float value1,
            float value2,
            float value3,
            uint propId,
            bool isChanging)
        {
            // Sender is stored inside the event data, separate from whatever sender argument the
            // event itself is raised with.
            this.Sender = sender;
            ChangedValue1 = value1;
            ChangedValue2 = value2;
            ChangedValue3 = value3;
            this.PropertyId = propId;
            this.IsChanging = isChanging;
        }

        public object Sender { get; private set; }
        public float ChangedValue1 { get; private set; }
        public float ChangedValue2 { get; private set; }
        public float ChangedValue3 { get; private set; }
        public uint PropertyId { get; private set; }
        public bool IsChanging { get; private set; }
    }
}
