/*
 * Sets a ProgressBar's range and value. InvokeControl calls these methods on the control's thread.
 */
using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>ProgressBar.</summary>
    public static class ProgressBarWork
    {
        /// <summary>Set the ProgressBar limets => Min & Max.</summary>
        public static void SetLimits(ProgressBar progressBar, int min, int max)
        {
            if (progressBar == null) return;
            // If min is greater than max, the call is ignored and the limits stay as they were.
            if (min < max || min == max)
            {
                // Limits are clamped so that Minimum is at least 0 and Maximum is above Minimum.
                // For example, (-5, 0) gives 0..1, and (3, 3) gives 3..4.
                if (min < 0) min = 0;
                if (max < 1) max = 1;
                if (min == max) ++max;
                progressBar.Minimum = min;
                progressBar.Maximum = max;
            }
        }
        /// <summary>Set the ProgressBar progress Value.</summary>
        public static void SetValue(ProgressBar progressBar, int value)
        {
            if (progressBar == null) return;
            // A value outside the current range is dropped, not clamped, so the previous Value
            // stays.
            if (value >= progressBar.Minimum && value <= progressBar.Maximum)
                progressBar.Value = value;
        }
    }
}
