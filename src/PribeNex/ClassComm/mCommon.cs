using System.Windows.Forms;

namespace PribeNex.ClassComm
{
    public class mCommon
    {
        /// <summary>
        /// Yes/No question; true only when Yes is chosen.
        /// </summary>
        public static bool confirmMsg(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
