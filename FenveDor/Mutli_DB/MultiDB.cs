using FenveDor.MYSQL;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;

namespace FenveDor.Mutli_DB
{
    /// <summary>
    /// Lists the saved connection profiles of GlobalVars.DBSFile and adds new ones through P_ADD.
    /// </summary>
    public partial class MultiDB : Form
    {
        public DataBases EditDataBase;
        public ListDataBases DBSList;

        public MultiDB()
        {
            InitializeComponent();
            DBSList = LoadDBSList();
            new StyleMultiDB(this);
            FillGrid();
        }

        /// <summary>
        /// The saved profiles, or an empty list when nothing was saved yet.
        /// </summary>
        internal static ListDataBases LoadDBSList()
        {
            if (!File.Exists(GlobalVars.DBSFile))
                return new ListDataBases();
            return JsonConvert.DeserializeObject<ListDataBases>(File.ReadAllText(GlobalVars.DBSFile));
        }

        private void FillGrid()
        {
            dgv.Rows.Clear();
            for (int i = 0; i < DBSList.list.Count; i++)
            {
                DataBases db = DBSList.list[i];
                dgv.Rows.Add(i + 1, db.Title, db.DBHost, db.DBName, db.DBUser, i == DBSList.DefaultDB);
            }
            // The grid is shown only when it has rows; otherwise L_NoData stands in its place.
            bool hasRows = DBSList.list.Count > 0;
            dgv.Visible = hasRows;
            L_NoData.Visible = !hasRows;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            EditDataBase.Title = txt_Title.Text;
            EditDataBase.DBHost = txt_Host.Text;
            EditDataBase.DBName = txt_Name.Text;
            EditDataBase.DBUser = txt_User.Text;
            EditDataBase.DBPassword = txt_Password.Text;
            DBSList.list.Add(EditDataBase);
            if (chk_Default.Checked)
                DBSList.DefaultDB = DBSList.list.Count - 1;
            File.WriteAllText(GlobalVars.DBSFile, JsonConvert.SerializeObject(DBSList));
            FillGrid();
            P_ADD.Visible = false;
            P_dgv.Visible = true;
        }
    }
}
