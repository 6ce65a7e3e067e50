/*
 * Holds a control name and its tooltip text for JSON output.
 */
using System.Web;

namespace Asp.netTooltipUsingJqueryUI
{
    public class Tooltip
    {
        public string controlName { get; set; }
        public string tooltipData { get; set; }
    }
}
