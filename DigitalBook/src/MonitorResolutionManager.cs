/*
 * Keeps a monitor resolution in DPI, starting from GlobalConsts.MONITOR_RESOLUTION_DPI, along with
 * a scale factor equal to DPI divided by 72. Setting MonitorResolutionDPI recomputes the factor,
 * so the two stay in step.
 */
using System.Windows.Forms;

namespace DigitalBook
{
    public class MonitorResolutionManager
    {
        // Monitor Resolution
        public double _monitorResolutionFactor;

        private int monitorResolutionDPIProperty = GlobalConsts.MONITOR_RESOLUTION_DPI;

        // Previous Monitor Resolution
        public int previousMonitorResolutionDPI = -1;
        public bool didMonitorResolutionChange = false;

        public MonitorResolutionManager()
        {
            this._monitorResolutionFactor = monitorResolutionDPIProperty / 72.0;
        }

        public int MonitorResolutionDPI
        {

            get { return monitorResolutionDPIProperty; }

            set
            {
                // The old value is saved before the new one is stored, so
                // previousMonitorResolutionDPI holds -1 until the setter first runs.
                this.previousMonitorResolutionDPI = this.monitorResolutionDPIProperty;

                this.monitorResolutionDPIProperty = value;

                // For example, 144 DPI gives a factor of 2.0.
                _monitorResolutionFactor = (this.MonitorResolutionDPI / 72.0);


            }
        }

        public double MonitorResolutionFactor
        {
            get
            {
                return this._monitorResolutionFactor;
            }
        }
    }
}
