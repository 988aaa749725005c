/*
 * Lets the user choose which columns of the given DataGridView to hide. When the form is shown it
 * adds one checkbox per column with a non-empty header, and unchecks the boxes whose column name
 * appears in hideNames. On closing it collects the names of unchecked boxes into the public
 * hideList, which the caller reads after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PribeNex
{
    public partial class FormColsVisible : Form
    {

        /// <summary>
        /// Filled only in FormClosing, so it is empty before the form closes.
        /// </summary>
        public List<string> hideList = new List<string>();
        string[] hideNames;
        List<CheckBox> cboxList = new List<CheckBox>();
        DataGridView dgv = new DataGridView();

        public FormColsVisible(DataGridView dgvArg, string[] hideColName)
        {
            hideNames = hideColName;
            dgv = dgvArg;
            InitializeComponent();

            this.Icon = Properties.Resources.X_48;
        }

        /// <summary>
        /// The checkbox's Name is the column name, its Text the header and its Tag the column
        /// index; Invoke adds it on the UI thread, which requires the form's handle, and the handle
        /// exists by the time Shown fires.
        /// </summary>
        private CheckBox add_vCtrls(int x, int y, int index, System.Windows.Forms.Panel panel, string name, string text)
        {

            CheckBox colText = new CheckBox();
            colText.Name = name;
            colText.Text = text;

            
            colText.Tag = index;
            colText.Location = new System.Drawing.Point(x, y);

            colText.Font = new Font("Microsoft YaHei", 9.75F);
            colText.Size = new System.Drawing.Size(150, 26);

            this.Invoke(new EventHandler((c, e) =>
            {
                panel.Controls.Add(colText);
            }));
            return colText;
        }

        private void FormColsVisible_Shown(object sender, EventArgs e)
        {
            CheckBox checkBox = new CheckBox();

            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv.Columns[i].HeaderText == "") continue;

                // The position uses the column index rather than the count of boxes added, so a
                // skipped column leaves a gap: with column 1 skipped, column 2 sits at y = 62.
                checkBox = add_vCtrls(5, 2 + 30 * i, i, panelColsVisible, dgv.Columns[i].Name,dgv.Columns[i].HeaderText);
                cboxList.Add(checkBox);
                checkBox.Checked = true;
                foreach (string selt in hideNames)
                {
                    // The match is on column Name, not on header text.
                    if(selt == checkBox.Name)
                    {
                        checkBox.Checked = false;
                        break;
                    }
                }
            }
        }

        private void FormColsVisible_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (CheckBox chkBox in cboxList)
            {
                if (!chkBox.Checked)
                {
                    hideList.Add(chkBox.Name);
                }
            }
        }
    }
}
