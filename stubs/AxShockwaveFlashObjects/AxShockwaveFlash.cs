// Stand-in for the Flash player's ActiveX control: a plain control. Nothing plays here.
namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : System.Windows.Forms.Control
    {
    }
}
