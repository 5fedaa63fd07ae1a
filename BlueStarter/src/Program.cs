/*
 * Starts the BlueStarter form's message loop on launch.
 */
using System.Windows.Forms;

namespace BlueStarter
{
    class Program
    {
        static void Main()
        {
            Application.Run(new BlueStarter());
        }
    }
}
