/*
 * Windows Forms window that only sets its title bar caption.
 */
using System.Windows.Forms;

namespace RTTPrj
{
    public class Form1 : Form
    {
        public Form1()
        {
            Text = "RTTPrj";
        }
    }
}
