/*
 * Lets the user edit a list of model, user name and password entries in a three-column grid and
 * hands the edited list back through the public retTypes field. The grid is filled from the
 * constructor's list when the form is first shown. Saving rebuilds retTypes from the rows, reports
 * the count and closes the form.
 */
using PribeNex.ClassComm;
using PribeNex.ClassDataGridView;
using PribeNex.configure;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static PribeNex.configure.Conf;

namespace PribeNex
{
    public partial class FormTypeSet : Form
    {
        /// <summary>
        /// Rebuilt on every save; the caller reads this after the form closes.
        /// </summary>
        public List<ConfType> retTypes = new List<ConfType>();
        List<ConfType> inTypes = new List<ConfType>();
        public FormTypeSet(List<ConfType> mTypes)
        {
            // Only the reference is kept, not a copy; it is read in FormTypeSet_Shown.
            inTypes = mTypes;
            InitializeComponent();
            Icon = Properties.Resources.X_48;
        }
        private void btn_SaveType_Click(object sender, EventArgs e)
        {
            // Cleared first so a second save does not append duplicates of rows saved earlier.
            retTypes.Clear();
            string rtType;
            string rtUsr;
            string rtPswd;
            int cnt = 0;
            for (int i = 0; i < dataGV_TypeSet.RowCount; i++)
            {
                rtType = ClsDGV.getCellValue(dataGV_TypeSet.Rows[i], "col_model")?.ToString();
                // Rows with no model value are skipped and not counted, such as a blank trailing
                // row. Three rows with one blank model give cnt 2. User name and password may
                // still be null for kept rows.
                if (string.IsNullOrEmpty(rtType)) continue;
                rtUsr = ClsDGV.getCellValue(dataGV_TypeSet.Rows[i], "col_username")?.ToString();
                rtPswd = ClsDGV.getCellValue(dataGV_TypeSet.Rows[i], "col_password")?.ToString();
                ConfType newType = new ConfType();
                newType.type = rtType;
                newType.user = rtUsr;
                newType.pswd = rtPswd;
                retTypes.Add(newType);
                cnt++;
            }
            String stsStr = Program.resourceManager.GetString("save_successful") + " " + Program.resourceManager.GetString("total") + " " + cnt.ToString();
            lab_TypeSet_sts.Text = stsStr;
            MessageBox.Show(stsStr);
            this.Close();
        }

        /// <summary>
        /// The grid starts with no data rows, so the row just added is always at index i.
        /// </summary>
        private void FormTypeSet_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < inTypes.Count; i++) {
                dataGV_TypeSet.Rows.Add();
                ClsDGV.setCellValue(this, dataGV_TypeSet.Rows[i], "col_model", inTypes[i].type);
                ClsDGV.setCellValue(this, dataGV_TypeSet.Rows[i], "col_username", inTypes[i].user);
                ClsDGV.setCellValue(this, dataGV_TypeSet.Rows[i], "col_password", inTypes[i].pswd);
            }
        }
    }
}
