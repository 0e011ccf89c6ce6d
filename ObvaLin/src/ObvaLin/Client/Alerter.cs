using System.Windows.Forms;
using ObvaLin.Client.Properties;

namespace ObvaLin.Client
{
    enum AlertType
    {
        Message,
        Error,
        Exclaim,
        Exception,
    }

    class Alerter
    {
        public static void Alert(string message)
        {
            Alert(message, AlertType.Message);
        }

        /// <summary>
        /// Every type shows the same plain message box titled ObvaLin.
        /// </summary>
        public static void Alert(string message, AlertType type)
        {
			MessageBox.Show(message, "ObvaLin");
        }
    }
}
