/*
 * Opens FormMain through the UI helpers on a given settings JSON. It checks both the grid the form
 * builds and what it writes back to FormMain.confFile. UI.Modal clicks a button and passes each
 * form that opens to a handler. The handler closes the dialogs or edits and saves them, and Saved
 * then rereads the file from disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PribeNex.configure;
using PribeNex.rwFile;
using Xunit;

namespace PribeNex.Tests
{
    public class SettingsTests
    {
        static Conf.MConfig Saved()
        {
            // Reads the settings back from disk, so the asserts test what was saved rather than
            // what the form holds in memory.
            return Conf.jsonToObj(MFile.fileRead(FormMain.confFile));
        }

        [Fact]
        public void SettingsFileGivesRowsAndHiddenColumns()
        {
            using (FormMain main = UI.OpenMain("{\"IPs\":[{\"addr\":\"dev-a\",\"note\":\"rack A\"},{\"addr\":\"dev-b\",\"note\":\"rack B\"}],\"hideColName\":\"col_user\"}"))
            {
                var grid = UI.Get<DataGridView>(main, "dataGV_Main");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("dev-b", grid.Rows[1].Cells["col_ip"].Value);
                Assert.Equal("rack B", grid.Rows[1].Cells["col_remark"].Value);
                // The selection column starts unticked on every loaded row.
                Assert.Equal(false, grid.Rows[1].Cells["selCol"].Value);
                Assert.False(grid.Columns["col_user"].Visible);
                Assert.True(grid.Columns["col_pool"].Visible);
            }
            // Opened with null settings, the grid shows no rows.
            using (FormMain main = UI.OpenMain(null))
            {
                Assert.Equal(0, UI.Get<DataGridView>(main, "dataGV_Main").RowCount);
            }
        }

        [Fact]
        public void ModelSettingsSaveReplacesTypesAndWritesTheFile()
        {
            string settings = "{\"Types\":[{\"type\":\"LV06\",\"user\":\"u\",\"pswd\":\"p\"}]}";
            using (FormMain main = UI.OpenMain(settings))
            {
                // Closed without saving: nothing changes.
                UI.Modal(() => UI.Click(main, "btn_typeSet"), form => { if (form is FormTypeSet) form.Close(); });
                // The file text is compared exactly, so any rewrite at all, even of the same data,
                // would fail this check.
                Assert.Equal(settings, File.ReadAllText(FormMain.confFile));

                bool saved = false;
                UI.Modal(() => UI.Click(main, "btn_typeSet"), form =>
                {
                    var grid = form is FormTypeSet ? UI.Get<DataGridView>(form, "dataGV_TypeSet") : null;
                    // The handler runs for every form that opens, so message boxes are closed to
                    // let the modal call finish.
                    if (UI.IsMessageBox(form)) form.Close();
                    else if (grid != null && grid.RowCount > 1 && !saved)
                    {
                        saved = true;
                        grid.Rows.Add("LV07", "v", "q");
                        // This row has an empty type, and the asserts below show it is left out of
                        // the saved Types.
                        grid.Rows.Add("", "w", "r");
                        // BeginInvoke puts off the Save click until this handler has returned.
                        form.BeginInvoke(new Action(() => UI.Click(form, "btn_SaveType")));
                    }
                });
                var types = Saved().Types;
                // The stored Types now match the grid rows in order: the LV06 row from the file,
                // then LV07.
                Assert.Equal(new[] { "LV06", "LV07" }, types.Select(t => t.type));
                Assert.Equal("u", types[0].user);
                Assert.Equal("q", types[1].pswd);
            }
        }

        [Fact]
        public void ColumnsDialogHidesUntickedColumnsAndSavesThem()
        {
            // The note holds quotes, a comma, braces and brackets, which checks that saving the
            // file leaves such text unchanged.
            using (FormMain main = UI.OpenMain("{\"IPs\":[{\"addr\":\"dev-a\",\"note\":\"rack \\\"A\\\", {top} [1]\"}],\"hideColName\":\"col_user\"}"))
            {
                UI.Modal(() => UI.Click(main, "btn_cols"), form =>
                {
                    var boxes = form is FormColsVisible ? form.Controls.Find("col_model", true) : new Control[0];
                    if (boxes.Length == 0) return;
                    ((CheckBox)boxes[0]).Checked = false;
                    form.Close();
                });
                var grid = UI.Get<DataGridView>(main, "dataGV_Main");
                Assert.False(grid.Columns["col_model"].Visible);
                Assert.False(grid.Columns["col_user"].Visible);
                // The IP and selection columns stay visible.
                Assert.True(grid.Columns["col_ip"].Visible && grid.Columns["selCol"].Visible);
                // The hidden names are saved joined by commas, with col_model before col_user.
                Assert.Equal("col_model,col_user", Saved().hideColName);
                Assert.Equal("rack \"A\", {top} [1]", Saved().IPs[0].note);
            }
        }
    }
}
