/*
 * Dialog for adding a user through the shared UserForm. Its Save button calls AddUser(false),
 * whereas the admin form passes true. The constructor sets the translated title and fills both
 * password boxes.
 */
using LanroVel.Consts;
using LanroVel.Utils;
using System;
using System.Windows.Forms;
using T = LanroVel.T;
namespace LanroVel.Forms.FDA.User
{
    /// <summary>
    /// Adds a regular user. Both password boxes start empty, so the password of a new account
    /// is chosen when the account is added.
    /// </summary>
    public class AddUserForm : UserForm
    {
        private System.ComponentModel.IContainer components;
        private string defaultUserPassword = string.Empty;
        public AddUserForm()
        {
            InitializeComponent();
            this.Text = T._("新增用户");
            // Both boxes get the same value, so password and confirmation match when the form
            // opens. This runs after InitializeComponent, which the inherited boxes are set up
            // alongside.
            txtPassword.Text = defaultUserPassword;
            txtConfirmPassword.Text = defaultUserPassword;
        }
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            AddUser(false);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only layout and the Click handlers of controls inherited from UserForm are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(224, 200);
            this.btnCancel.Margin = new Padding(3, 3, 3, 3);
            this.btnCancel.Size = new System.Drawing.Size(105, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(13, 188);
            this.groupBox1.Margin = new Padding(3, 3, 3, 3);
            this.groupBox1.Padding = new Padding(3, 3, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(395, 2);
            // 
            // btnSaveUser
            // 
            this.btnSaveUser.Location = new System.Drawing.Point(98, 200);
            this.btnSaveUser.Margin = new Padding(3, 3, 3, 3);
            this.btnSaveUser.Size = new System.Drawing.Size(105, 30);
            this.btnSaveUser.Click += new EventHandler(this.btnAddUser_Click);
            // 
            // AddUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 251);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 3, 3, 3);
            this.Name = "AddUserForm";
            this.Text = "NewForm";
            this.ResumeLayout(false);
        }
    }
}
