// Stand-in for the J# supplemental UI library: javax.swing.JOptionPane message dialogs over WinForms MessageBox.
namespace javax.swing
{
    public class JOptionPane
    {
        public const int ERROR_MESSAGE = 0, INFORMATION_MESSAGE = 1, WARNING_MESSAGE = 2, QUESTION_MESSAGE = 3, PLAIN_MESSAGE = -1;

        public static void showMessageDialog(java.awt.Component parent, object message, string title, int messageType)
        {
            var icon = messageType == ERROR_MESSAGE ? System.Windows.Forms.MessageBoxIcon.Error
                : messageType == INFORMATION_MESSAGE ? System.Windows.Forms.MessageBoxIcon.Information
                : messageType == WARNING_MESSAGE ? System.Windows.Forms.MessageBoxIcon.Warning
                : messageType == QUESTION_MESSAGE ? System.Windows.Forms.MessageBoxIcon.Question : System.Windows.Forms.MessageBoxIcon.None;
            // The parent is ignored; Swing makes it the dialog's owner and places the dialog over
            // it.
            System.Windows.Forms.MessageBox.Show(message == null ? "null" : message.ToString(), title, System.Windows.Forms.MessageBoxButtons.OK, icon);
        }
    }
}
