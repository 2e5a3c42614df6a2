/*
 * Carries the registration dialog's result to callers through a static field.
 */
using System.Windows.Forms;

namespace SimpleGarden
{
    public class frmRego
    {
        public static string frmRegoReturn;

        public frmRego()
        {
        }
    }
}
