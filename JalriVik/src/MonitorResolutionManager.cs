/*
 * Keeps the monitor's DPI, starting at 96, and the factor that turns PDF points into screen
 * pixels. Setting the DPI property saves the old value and recomputes the factor.
 * queryUserForMonitorResolution shows a modal form preloaded with the current DPI and, on OK,
 * stores the new value and flags whether it changed.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public class MonitorResolutionManager
    {
        public double _monitorResolutionFactor;
        private int monitorResolutionDPIProperty = GlobalConsts.MONITOR_RESOLUTION_DPI;
        /// <summary>
        /// Stays -1 until the DPI property is first set.
        /// </summary>
        public int previousMonitorResolutionDPI = -1;
        public bool didMonitorResolutionChange = false;

        public MonitorResolutionManager()
        {
            // 96 / 72.0 gives about 1.33, so one PDF point spans about 1.33 pixels.
            _monitorResolutionFactor = monitorResolutionDPIProperty / 72.0;
        }

        public int MonitorResolutionDPI
        {
            get
            {
                return monitorResolutionDPIProperty;
            }
            set
            {
                previousMonitorResolutionDPI = monitorResolutionDPIProperty;
                monitorResolutionDPIProperty = value;
                _monitorResolutionFactor = MonitorResolutionDPI / 72.0;
            }
        }

        public double MonitorResolutionFactor
        {
            get
            {
                return _monitorResolutionFactor;
            }
        }
    
        public void queryUserForMonitorResolution()
        {
            frmMonitorResolution monitorResolutionModalForm = new frmMonitorResolution();        
            monitorResolutionModalForm.monitorResolution = MonitorResolutionDPI;
            // Any result other than OK leaves the DPI, factor and change flag as they were.
            System.Windows.Forms.DialogResult buttonPressed = monitorResolutionModalForm.ShowDialog();
        
            if (buttonPressed == System.Windows.Forms.DialogResult.OK)
            {
                MonitorResolutionDPI = monitorResolutionModalForm.monitorResolution;

                // The setter just saved the pre-dialog DPI, so 96 to 120 sets the flag, with a
                // factor of 120 / 72.0, about 1.67.
                if (MonitorResolutionDPI != previousMonitorResolutionDPI)
                {
                    _monitorResolutionFactor = MonitorResolutionDPI / 72.0;
                    didMonitorResolutionChange = true;
                }
                else
                {
                    didMonitorResolutionChange = false;
                }
            }
        }
    }
}
