using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// Timer class 
    /// </summary>
    public class cPollTimerItem
    {

        private cVariantData dPropertyValue;
        private cVariantData dPropertyResetValue;
        private string dCtrlName = "";
        private string dCtrlPropertyName = "";
        private string dCtrlSubPropertyName = "";
        private bool dIsSubProperty = false;

        /// <summary>
        /// Poll Tiner Constructor
        /// </summary>
        /// <param name="ctrl_name"></param>
        /// <param name="ctrl_prop_name"></param>
        /// <param name="prop_value"></param>
        public cPollTimerItem(string ctrl_name, string ctrl_prop_name, string ctrl_sub_prop_name, cVariantData prop_value, cVariantData prop_reset_value)
        {
            // A null sub-property name is kept as the empty default, so IsSubProperty is true only
            // for a non-empty name.
            dCtrlName = ctrl_name;
            dCtrlPropertyName = ctrl_prop_name;
            if (ctrl_sub_prop_name != null)
            {
                dCtrlSubPropertyName = ctrl_sub_prop_name;
            }
            if (dCtrlSubPropertyName != "")
            {
                dIsSubProperty = true;
            }
            // The value is copied into a fresh cVariantData so later changes to the caller's
            // object do not reach this item.
            dPropertyValue = new cVariantData();
            dPropertyValue.Assign(prop_value);

            // The reset value stays null when none is given, so PropertyResetValue must be checked
            // for null before use.
            if (prop_reset_value != null)
            {
                dPropertyResetValue = new cVariantData();
                dPropertyResetValue.Assign(prop_reset_value);
            }
        }

        /// <summary>
        /// Control Name
        /// </summary>
        public string CtrlName
        {
            get { return dCtrlName; }
            set { dCtrlName = value; }
        }

        /// <summary>
        /// Control Property Name
        /// </summary>
        public string CtrlPropertyName
        {
            get { return dCtrlPropertyName; }
            set { dCtrlPropertyName = value; }
        }

        /// <summary>
        /// Control sub-property name
        /// </summary>
        public string CtrlSubPropertyName
        {
            get { return dCtrlSubPropertyName; }
            set { dCtrlSubPropertyName = value; }
        }

        /// <summary>
        /// Property value
        /// </summary>
        public cVariantData PropertyValue
        {
            get { return dPropertyValue; }
            set { dPropertyValue = value; }
        }

        /// <summary>
        /// Property reset value
        /// </summary>
        public cVariantData PropertyResetValue
        {
            get
            {
                return dPropertyResetValue;
            }
            set
            {
                dPropertyResetValue = value;
            }
        }

        /// <summary>
        /// Boolean value true if this is a sub property
        /// </summary>
        public bool IsSubProperty
        {
            get
            { 
                return dIsSubProperty;
            }
            set
            {
                dIsSubProperty = value;
            }
        }
        
        /// <summary>
        /// Assigns the pti items
        /// </summary>
        /// <param name="pti"></param>
        public void Assign(cPollTimerItem pti)
        {
            // Only the names and the value are taken; the sub-property name, IsSubProperty and the
            // reset value keep their current contents. PropertyValue must not be null here.
            CtrlName = pti.CtrlName;
            CtrlPropertyName = pti.CtrlPropertyName;
            PropertyValue.Assign(pti.PropertyValue);
        }
    }

    /// <summary>
    /// Timer Class
    /// </summary>
    public class cPollTimer
    {
        private cCtrlr dCtrlr;
        private Timer dTheTimer;
        /// <summary>
        /// The period is in milliseconds; 100 matches the interval set in the constructor.
        /// </summary>
        private UInt64 dPollPeriod = 100;
        private UInt64 dCount = 0;
        /// <summary>
        /// With the default period of 100 ms and a limit of 10 counts, a counted run lasts about
        /// one second.
        /// </summary>
        private UInt64 dMaxCount = 10;
        private bool dCountEnable = true;
        private bool dResetCountOnEnd = true;
        private bool dPause = false;
        private bool dIsRunning = false;
        private cPollTimerItem dCurrStartCtrl;
        private cPollTimerItem dConditionCtrl;
        private cPollTimerItem dOverrideCtrl;
        private cPollTimerItem dPauseCtrl;
        List<cPollTimerItem> dStartCtrlList;
        List<cPollTimerItem> dEndCtrlList;


        /// <summary>
        /// Craetes a polltimer that is appropriate for this edition of SPISupport
        /// </summary>
        public cPollTimer(cCtrlr owner, Timer the_timer)
        {
            dCtrlr = owner;
            dTheTimer = the_timer;
            // Kept in step with the default dPollPeriod; change both together.
            dTheTimer.Interval = (int)100;
            // The handler is attached once per instance; building a second cPollTimer on the same
            // Timer adds a second handler, so each tick would be handled twice.
            this.dTheTimer.Tick += new System.EventHandler(this.dCtrlr.Control.Polltimer_Tick);
            // Empty placeholder items keep these members non-null, so callers can read their names
            // without a null check.
            dCurrStartCtrl = new cPollTimerItem("", "", null, new cVariantData(), null);
            dConditionCtrl = new cPollTimerItem("", "", null, new cVariantData(), null);
            dOverrideCtrl = new cPollTimerItem("", "", null, new cVariantData(), null);
            dPauseCtrl = new cPollTimerItem("", "", null, new cVariantData(), null);
            dStartCtrlList = new List<cPollTimerItem>();
            dEndCtrlList = new List<cPollTimerItem>();
        }


        /// <summary>
        /// The Timer control
        /// </summary>
        public Timer TheTimer
        {
            get { return dTheTimer; }
        }

        /// <summary>
        /// Polling period
        /// </summary>
        public UInt64 PollPeriod
        {
            get { return dPollPeriod; }
            set
            {
                dPollPeriod = value;
                // The cast to int overflows for periods above int.MaxValue, and Timer.Interval
                // rejects values below 1, so zero throws.
                dTheTimer.Interval = (int)dPollPeriod;
            }
        }

        /// <summary>
        /// Timer count
        /// </summary>
        public UInt64 Count
        {
            get { return dCount; }
            set { dCount = value; }
        }

        /// <summary>
        /// Max timer count
        /// </summary>
        public UInt64 MaxCount
        {
            get { return dMaxCount; }
            set { dMaxCount = value; }
        }

        /// <summary>
        /// Enable count termination
        /// </summary>
        public bool CountEnable
        {
            get { return dCountEnable; }
            set { dCountEnable = value; }
        }

        /// <summary>
        /// Enable resetting the count when timer ends
        /// </summary>
        public bool ResetCountOnEnd
        {
            get { return dResetCountOnEnd; }
            set { dResetCountOnEnd = value; }
        }

        /// <summary>
        /// Pauses the timer
        /// </summary>
        public bool Pause
        {
            get
            {
                return dPause;
            }
            set
            {
                dPause = value;
                if (dPause)
                {
                    // Pausing only switches the timer off; IsRunning and the count stay as they
                    // were, so resuming continues the same run.
                    dTheTimer.Enabled = false;
                }
                else
                {
                    // Clearing the pause always enables the timer, even if it had been stopped,
                    // while IsRunning is left unchanged.
                    dTheTimer.Enabled = true;
                }

            }
        }

        /// <summary>
        /// indicates if the timer is running
        /// </summary>
        public bool IsRunning
        {
            get { return dIsRunning; }
            set { dIsRunning = value; }
        }

        /// <summary>
        /// Manage current start control to start the timer
        /// </summary>
        public cPollTimerItem CurrStartCtrl
        {
            get
            {
                return dCurrStartCtrl;
            }
            set
            {
                dCurrStartCtrl = value;
            }
        }

        /// <summary>
        /// Condition control to trigger the timer
        /// </summary>
        public cPollTimerItem ConditionCtrl
        {
            get
            {
                return dConditionCtrl;
            }
            set
            {
                dConditionCtrl = value;
            }
        }

        /// <summary>
        /// Condition control to override a condition control
        /// </summary>
        public cPollTimerItem OverrideCtrl
        {
            get
            {
                return dOverrideCtrl;
            }
            set
            {
                dOverrideCtrl = value;
            }
        }

        /// <summary>
        /// Condition control to pause the timer
        /// </summary>
        public cPollTimerItem PauseCtrl
        {
            get
            {
                return dPauseCtrl;
            }
            set
            {
                dPauseCtrl = value;
            }
        }

        /// <summary>
        /// List of controls to set when the condition ctrl is trigggered
        /// </summary>
        public List<cPollTimerItem> StartCtrlList
        {
            get
            {
                return dStartCtrlList;
            }
            set 
            {
                dStartCtrlList = value;
            }
        }

        /// <summary>
        /// List of controls to reset when the timer pops
        /// </summary>
        public List<cPollTimerItem> EndCtrlList
        {
            get
            {
                return dEndCtrlList;
            }
            set
            {
                dEndCtrlList = value;
            }
        }

        /// <summary>
        /// the start event begins
        /// </summary>
        public void Start()
        {
            this.dTheTimer.Start();
            dIsRunning = true;
        }

        /// <summary>
        /// the stop event terminates
        /// </summary>
        public void Stop()
        {
            this.dTheTimer.Stop();
            dIsRunning = false;
            // With ResetCountOnEnd false the count survives a stop and the next run goes on from
            // it.
            ResetCount();
        }

        /// <summary>
        /// reset count event
        /// </summary>
        public void ResetCount()
        {
            if (dResetCountOnEnd)
            {
                dCount = 0;
            }
        }
    }
}
