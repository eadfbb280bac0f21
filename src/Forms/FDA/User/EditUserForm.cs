/*
 * Edits an existing user through UserForm. The constructor loads the named user's data,
 * SetEditMode runs when the form loads, and Save calls UpdateUser.
 */
using LanroVel.Utils;
using System;
using System.Windows.Forms;
using T = LanroVel.T;

namespace LanroVel.Forms.FDA.User
{
    public class EditUserForm : UserForm
    {
        private System.ComponentModel.IContainer components;

        public EditUserForm(string username)
        {
            InitializeComponent();
            LoadUser(username);
            this.Text = T._("修改用户信息");
        }

        private void EditForm_Load(object sender, EventArgs e)
        {
            // The Load event fires after the constructor, so the user's data is already loaded
            // when edit mode is applied.
            SetEditMode();
        }

        private void btnSaveUser_Click(object sender, EventArgs e)
        {
            UpdateUser();
        }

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
            this.SuspendLayout();
            // 
            // btnSaveUser
            // 
            this.btnSaveUser.Click += new EventHandler(this.btnSaveUser_Click);
            // 
            // EditUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(420, 251);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EditUserForm";
            this.Load += new EventHandler(this.EditForm_Load);
            this.ResumeLayout(false);
        }
    }
}
