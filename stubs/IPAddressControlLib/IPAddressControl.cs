// Stand-in for the IPAddressControl library, which no package registry serves: a plain text box
// that holds an IPv4 address as text. Only the members STP calls are here.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        /// <summary>
        /// The address as typed, e.g. "192.168.0.10"; STP sends and saves this text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
