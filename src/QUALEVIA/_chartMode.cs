/*
 * Declares a three-value enumeration of chart kinds.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using QUALEVIA;

namespace QUALEVIA
{
    public enum _chartMode
    {
        /// <summary>
        /// As the first member, with value zero, pie is the default of an unassigned _chartMode.
        /// </summary>
        pie,
        bar,
        line
    }
        
}
