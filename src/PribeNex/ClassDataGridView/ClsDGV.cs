/*
 * Reads and writes WinForms DataGridView cells by column name, mostly logging exceptions to the
 * console instead of throwing them. getCellValue is the shared read path for getColumns, which
 * collects chosen columns from rows whose "selCol" box is ticked, and for getAllIP, which lists
 * the "col_ip" text of every row. AddRow fills a new row by position, modifyRow rewrites cells by
 * name, and setCellValue writes through the form's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PribeNex.ClassDataGridView
{
    public class ClsDGV
    {
        /// <summary>
        /// Builds one dictionary per ticked row from the names in needColumnName plus "index" for
        /// the row's position. For example, rows 0 and 2 ticked with ["col_ip"] give [{col_ip,
        /// index 0}, {col_ip, index 2}]. Any exception ends the scan and returns the rows gathered
        /// so far, so a repeated name, a name equal to "index", or a selCol value that won't
        /// convert to bool cuts the list short.
        /// </summary>
        public static List<Dictionary<String, Object>> getColumns(DataGridView dataG, List<String> needColumnName)
        {
            var colist = new List<Dictionary<String, Object>>();
            try
            {
                for (int i = 0; i < dataG.RowCount; i++)
                {
                    var rowDic = new Dictionary<String, Object>();
                    // A checkbox cell that holds null counts as unchecked.
                    if (Convert.ToBoolean(getCellValue(dataG.Rows[i], "selCol")))
                    {
                        for (int j = 0; j < needColumnName.Count; j++)
                        {
                            rowDic.Add(needColumnName[j], getCellValue(dataG.Rows[i], needColumnName[j]));
                        }
                        rowDic.Add("index", i);
                        colist.Add(rowDic);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("getColumns:" + e.Message);
            }
            return colist;
        }


        public static List<String> getAllIP(DataGridView dataG)
        {
            var listIP = new List<String>();
            try
            {
                for (int i = 0; i < dataG.RowCount; i++)
                {
                    // An empty IP cell gives "", so every row keeps its place in the list.
                    listIP.Add(Convert.ToString(getCellValue(dataG.Rows[i], "col_ip")));

                }
            }
            catch (Exception e)
            {
                Console.WriteLine("getColumns:" + e.Message);
            }
            return listIP;
        }

        public static Boolean setCellValue(Form fm,DataGridViewRow curRow, String columnHeaderName, Object result)
        {
            try
            {
                // Invoke blocks until the delegate has run on the form's thread. It rethrows any
                // exception from the delegate, such as one from an unknown column name, into the
                // catch below.
                fm.Invoke(new EventHandler(delegate{curRow.Cells[columnHeaderName].Value = result; }));
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("setCellValue : " + e.Message);
                return false;
            }
        }

        public static Object getCellValue(DataGridViewRow curRow, String columnHeaderName)
        {
            // When the lookup throws, a fresh plain object comes back instead of null, so a
            // missing column differs from an empty cell, which gives null.
            Object result = new Object();
            try
            {
                result = curRow.Cells[columnHeaderName].Value;
            }
            catch (Exception e)
            {
                Console.WriteLine("getCellValue : " + e.Message);
            }
            return result;
        }

        public static int AddRow(DataGridView dataGV, List<Object> cols, Boolean hasCheckBox)
        {
            DataGridViewRow dr = new DataGridViewRow();
            var start = 0;
            if (hasCheckBox)
            {
                var checkboxCell = new DataGridViewCheckBoxCell();
                checkboxCell.Value = false;
                dr.Cells.Add(checkboxCell);
                start = 1;
            }
            else
                start = 0;
            int index = dataGV.Rows.Add(dr);
            for (int i = 0; i < cols.Count; i++)
            {
                // With a checkbox, values shift one cell right, so cols [ip, name] fill cells 1
                // and 2. Nothing here catches an index past the last column, so it reaches the
                // caller.
                dataGV.Rows[index].Cells[i + start].Value = cols[i];
            }
            return index;
            
        }


        public static void Clear(DataGridView dataGV)
        {
            dataGV.Rows.Clear();
        }

        public static Boolean modifyRow(DataGridView dataGV, Dictionary<String, Object> dataRow, int rowIndex)
        {
            try
            {
                foreach (var keyValue in dataRow.Keys)
                {
                    // An unknown column name stops the loop and false is returned, but cells
                    // already written keep their new values.
                    dataGV.Rows[rowIndex].Cells[keyValue].Value = dataRow[keyValue];
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(" ModifyRow failed:" + e.Message);
            }
            return false;
        }
    }

}
