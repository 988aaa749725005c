using System.Reflection;
using System.Windows.Forms;

namespace PribeNex.ClassFastDG
{
    public class ClassFastDataGridView
    {
        /// <summary>
        /// DoubleBuffered is protected on DataGridView, so it is set through reflection.
        /// </summary>
        public static void DoubleBuffered(DataGridView dgv, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }
    }
}
