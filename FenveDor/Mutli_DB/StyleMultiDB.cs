/*
 * Sets up a MultiDB form when constructed. It shows the grid panel with its no-data label and
 * hides the add panel and the grid itself. It then adds six text columns, styles the grid and
 * wires the add button. The button's click handler switches the form to add mode, clearing the
 * inputs and putting a new DataBases with a fresh Guid in form.EditDataBase. The class keeps no
 * state of its own, and everything it changes lives on the form passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenveDor.Mutli_DB
{
    public class StyleMultiDB
    {
        /// <summary>
        /// Columns are added before StyleDataGridView runs, because its loop sets the sort mode
        /// only on columns that already exist.
        /// </summary>
        public StyleMultiDB(MultiDB form)
        {
            form.P_ADD.Visible = false;
            form.P_dgv.Visible = true;
            form.L_NoData.Visible = true;
            form.dgv.Visible = false;
            //ADD Columns
            form.dgv.Columns.Add("#", "#");
            form.dgv.Columns.Add("Title", "Title");
            form.dgv.Columns.Add("DB Host", "DB Host");
            form.dgv.Columns.Add("DB Name", "DB Name");
            form.dgv.Columns.Add("DB User", "DB User");
            form.dgv.Columns.Add("DB Default", "DB Default");

            StyleDataGridView(form.dgv);
            AddButton(form);
        }
        /// <summary>
        /// The button is anchored bottom-right so it keeps its distance from those edges when its
        /// container resizes.
        /// </summary>
        private void AddButton(MultiDB form)
        {
            form.btn_Add.Location = new Point(form.ClientSize.Width - 50, form.ClientSize.Height - 50);
            form.btn_Add.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.btn_Add.Click += (s, e) =>
            {
                form.P_dgv.Visible = false;
                form.P_ADD.Visible = true;
                form.btn_Copy.Visible = false;
                // The fresh Guid gives the new entry its identity before any field is filled in;
                // its other properties stay null until they are set.
                form.EditDataBase = new DataBases();
                form.EditDataBase.Id = Guid.NewGuid();
                form.txt_Title.Text = form.txt_Host.Text = form.txt_Name.Text = form.txt_User.Text = form.txt_Password.Text = "";
                // The first entry is pre-checked as default. With any existing entries, for
                // example 2 saved ones, the box starts unchecked. DBSList must be non-null when
                // the button is clicked.
                if (form.DBSList.list.Count == 0)
                {
                    form.chk_Default.Checked = true;
                }
                else
                {
                    form.chk_Default.Checked = false;
                }
                form.txt_Title.Focus();
            };

            // Placing the button inside P_dgv ties its visibility to the grid panel, so it is
            // hidden while P_ADD is shown. BringToFront keeps it drawn above the other controls in
            // that panel.
            form.P_dgv.Controls.Add(form.btn_Add);
            form.btn_Add.BringToFront();
        }
        /// <summary>
        /// Turns the grid into a read-only, full-row-select list that fills its parent. It has no
        /// row headers, no user-added or deleted rows, a fixed 45-pixel header, 30-pixel rows and
        /// columns sized to fill the width.
        /// </summary>
        private void StyleDataGridView(DataGridView dgv)
        {

            dgv.BorderStyle = BorderStyle.None;

            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(238, 239, 249);
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;


            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(58, 120, 255);
            dgv.DefaultCellStyle.SelectionForeColor = Color.WhiteSmoke;

            dgv.BackgroundColor = Color.White;

            dgv.ReadOnly = true;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.False;


            // With header visual styles enabled, the header back color and font set below would be
            // ignored in favour of the system theme.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(238, 239, 249);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            // The header selection color matches its back color, so selecting a cell does not
            // highlight its column header.
            dgv.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(238, 239, 249);
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = 45;


            dgv.AllowUserToResizeColumns = true;
            dgv.AllowUserToResizeRows = false;
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 10);
            dgv.RowTemplate.Height = 30;
            dgv.GridColor = Color.LightGray;

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;

            dgv.RowHeadersVisible = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.Dock = DockStyle.Fill;
            // Only columns present at this point are made non-sortable; columns added later keep
            // the default sort mode.
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }



        }
    }

}
