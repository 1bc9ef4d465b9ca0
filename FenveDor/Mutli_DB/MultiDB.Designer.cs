namespace FenveDor.Mutli_DB
{
    partial class MultiDB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.P_dgv = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.L_NoData = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.P_ADD = new System.Windows.Forms.Panel();
            this.L_Title = new System.Windows.Forms.Label();
            this.txt_Title = new System.Windows.Forms.TextBox();
            this.L_Host = new System.Windows.Forms.Label();
            this.txt_Host = new System.Windows.Forms.TextBox();
            this.L_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.L_User = new System.Windows.Forms.Label();
            this.txt_User = new System.Windows.Forms.TextBox();
            this.L_Password = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.chk_Default = new System.Windows.Forms.CheckBox();
            this.btn_Copy = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.P_dgv.SuspendLayout();
            this.P_ADD.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_dgv
            // 
            this.P_dgv.Controls.Add(this.dgv);
            this.P_dgv.Controls.Add(this.L_NoData);
            this.P_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_dgv.Name = "P_dgv";
            // 
            // dgv
            // 
            this.dgv.Name = "dgv";
            // 
            // L_NoData
            // 
            this.L_NoData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_NoData.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.L_NoData.Name = "L_NoData";
            this.L_NoData.Text = "no data";
            this.L_NoData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Add
            // 
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(40, 40);
            this.btn_Add.Text = "+";
            // 
            // P_ADD
            // 
            this.P_ADD.Controls.Add(this.L_Title);
            this.P_ADD.Controls.Add(this.txt_Title);
            this.P_ADD.Controls.Add(this.L_Host);
            this.P_ADD.Controls.Add(this.txt_Host);
            this.P_ADD.Controls.Add(this.L_Name);
            this.P_ADD.Controls.Add(this.txt_Name);
            this.P_ADD.Controls.Add(this.L_User);
            this.P_ADD.Controls.Add(this.txt_User);
            this.P_ADD.Controls.Add(this.L_Password);
            this.P_ADD.Controls.Add(this.txt_Password);
            this.P_ADD.Controls.Add(this.chk_Default);
            this.P_ADD.Controls.Add(this.btn_Copy);
            this.P_ADD.Controls.Add(this.btn_Save);
            this.P_ADD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ADD.Name = "P_ADD";
            // 
            // L_Title
            // 
            this.L_Title.Location = new System.Drawing.Point(20, 23);
            this.L_Title.Name = "L_Title";
            this.L_Title.Text = "Title";
            // 
            // txt_Title
            // 
            this.txt_Title.Location = new System.Drawing.Point(130, 20);
            this.txt_Title.Name = "txt_Title";
            this.txt_Title.Size = new System.Drawing.Size(300, 23);
            // 
            // L_Host
            // 
            this.L_Host.Location = new System.Drawing.Point(20, 58);
            this.L_Host.Name = "L_Host";
            this.L_Host.Text = "DB Host";
            // 
            // txt_Host
            // 
            this.txt_Host.Location = new System.Drawing.Point(130, 55);
            this.txt_Host.Name = "txt_Host";
            this.txt_Host.Size = new System.Drawing.Size(300, 23);
            // 
            // L_Name
            // 
            this.L_Name.Location = new System.Drawing.Point(20, 93);
            this.L_Name.Name = "L_Name";
            this.L_Name.Text = "DB Name";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(130, 90);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(300, 23);
            // 
            // L_User
            // 
            this.L_User.Location = new System.Drawing.Point(20, 128);
            this.L_User.Name = "L_User";
            this.L_User.Text = "DB User";
            // 
            // txt_User
            // 
            this.txt_User.Location = new System.Drawing.Point(130, 125);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new System.Drawing.Size(300, 23);
            // 
            // L_Password
            // 
            this.L_Password.Location = new System.Drawing.Point(20, 163);
            this.L_Password.Name = "L_Password";
            this.L_Password.Text = "DB Password";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(130, 160);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new System.Drawing.Size(300, 23);
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // chk_Default
            // 
            this.chk_Default.Location = new System.Drawing.Point(130, 195);
            this.chk_Default.Name = "chk_Default";
            this.chk_Default.Text = "Default";
            // 
            // btn_Copy
            // 
            this.btn_Copy.Location = new System.Drawing.Point(230, 235);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(90, 30);
            this.btn_Copy.Text = "Copy";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(130, 235);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(90, 30);
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // MultiDB
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.P_ADD);
            this.Controls.Add(this.P_dgv);
            this.Name = "MultiDB";
            this.Text = "Multi DB";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.P_dgv.ResumeLayout(false);
            this.P_ADD.ResumeLayout(false);
            this.P_ADD.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel P_dgv;
        public System.Windows.Forms.DataGridView dgv;
        public System.Windows.Forms.Label L_NoData;
        public System.Windows.Forms.Button btn_Add;
        public System.Windows.Forms.Panel P_ADD;
        private System.Windows.Forms.Label L_Title;
        public System.Windows.Forms.TextBox txt_Title;
        private System.Windows.Forms.Label L_Host;
        public System.Windows.Forms.TextBox txt_Host;
        private System.Windows.Forms.Label L_Name;
        public System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label L_User;
        public System.Windows.Forms.TextBox txt_User;
        private System.Windows.Forms.Label L_Password;
        public System.Windows.Forms.TextBox txt_Password;
        public System.Windows.Forms.CheckBox chk_Default;
        public System.Windows.Forms.Button btn_Copy;
        private System.Windows.Forms.Button btn_Save;
    }
}
