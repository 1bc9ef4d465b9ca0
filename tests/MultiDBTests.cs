/*
 * Drives the MultiDB form through adding a first profile and checks what it writes to
 * GlobalVars.DBSFile, then opens a second form that reads the file back as after a restart.
 */
using FenveDor.MYSQL;
using FenveDor.Mutli_DB;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share the static connections, the shared folder and one MariaDB server.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class MultiDBTests
    {
        [Fact]
        public void AddedProfileIsSavedAndListedAfterARestart()
        {
            // Without the file, the form loads an empty list and shows L_NoData.
            File.Delete(GlobalVars.DBSFile);
            using (MultiDB form = new MultiDB())
            {
                form.Show();
                Assert.True(form.L_NoData.Visible);
                Assert.False(form.dgv.Visible);

                // Text typed beforehand shows that Add clears the fields.
                form.txt_Title.Text = "old";
                form.btn_Add.PerformClick();
                Assert.True(form.P_ADD.Visible);
                Assert.Equal("", form.txt_Title.Text);
                Assert.True(form.chk_Default.Checked);

                // btn_Save is private, so its click is reached through P_ADD's controls by name.
                form.txt_Title.Text = "Shop";
                form.txt_Host.Text = "127.0.0.1";
                form.txt_Name.Text = "shop";
                form.txt_User.Text = "root";
                form.txt_Password.Text = "secret";
                ((Button)form.P_ADD.Controls["btn_Save"]).PerformClick();

                ListDataBases saved = JsonConvert.DeserializeObject<ListDataBases>(File.ReadAllText(GlobalVars.DBSFile));
                // With Default checked, DefaultDB becomes Count - 1, here 1 - 1 = 0.
                Assert.Equal(0, saved.DefaultDB);
                Assert.Equal("shop", saved.list[0].DBName);
                Assert.Equal("secret", saved.list[0].DBPassword);
                Assert.True(form.P_dgv.Visible);
                Assert.True(form.dgv.Visible);
                Assert.Single(form.dgv.Rows);
            }
            // A new form reloads the list from the file.
            using (MultiDB form = new MultiDB())
            {
                form.Show();
                Assert.Equal("Shop", form.dgv.Rows[0].Cells["Title"].Value);
                Assert.Equal(true, form.dgv.Rows[0].Cells["DB Default"].Value);
                // With a profile saved, a new one is not the default unless the box is checked.
                form.btn_Add.PerformClick();
                Assert.False(form.chk_Default.Checked);
            }
        }
    }
}
