using System;

namespace SPISupport
{
    /// <summary>
    /// The poll timer's states.
    /// </summary>
    public partial class cControl
    {
        /// <summary>
        /// One poll tick: an override ends the run, a pause or an unmet condition skips the tick,
        /// the first tick of a run sets the start controls, and reaching MaxCount (with
        /// CountEnable) ends the run. Ending sets the end controls and stops the timer.
        /// </summary>
        public void DeterminePollingState(object sender, object e)
        {
            cPollTimer pt = dCtrlr.Cfg.PollTimer;
            if (PollItemHolds(pt.OverrideCtrl))
            {
                EndPolling(pt);
                return;
            }
            if (PollItemHolds(pt.PauseCtrl))
            {
                return;
            }
            if (pt.ConditionCtrl.CtrlName != "" && !PollItemHolds(pt.ConditionCtrl))
            {
                return;
            }
            if (pt.Count == 1)
            {
                foreach (cPollTimerItem item in pt.StartCtrlList)
                {
                    SetPollItem(item);
                }
            }
            if (pt.CountEnable && pt.Count >= pt.MaxCount)
            {
                EndPolling(pt);
            }
        }

        private void EndPolling(cPollTimer pt)
        {
            foreach (cPollTimerItem item in pt.EndCtrlList)
            {
                SetPollItem(item);
            }
            pt.Stop();
        }

        /// <summary>
        /// True when the item's control has the item's value in the named property.
        /// </summary>
        private bool PollItemHolds(cPollTimerItem item)
        {
            cCtrl ctrl = item.CtrlName == "" ? null : FindCtrl("SPISupport", item.CtrlName);
            if (ctrl == null)
            {
                return false;
            }
            cVariantData now = ctrl.GetProperty(item.CtrlPropertyName);
            cVariantData want = item.PropertyValue;
            switch (want.Type)
            {
                case "ULong": return now.ULong == want.ULong;
                case "Int": return now.Int == want.Int;
                case "Double": return now.Double == want.Double;
                case "Bool": return now.Bool == want.Bool;
                default: return now.String == want.String;
            }
        }

        private void SetPollItem(cPollTimerItem item)
        {
            cCtrl ctrl = FindCtrl("SPISupport", item.CtrlName);
            if (ctrl == null)
            {
                return;
            }
            if (item.IsSubProperty)
                ctrl.SetSubProperty(item.CtrlPropertyName, item.CtrlSubPropertyName, item.PropertyValue);
            else
                ctrl.SetProperty(item.CtrlPropertyName, item.PropertyValue);
        }
    }
}
