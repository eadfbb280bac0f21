/*
 * Creates the first administrator on top of the shared UserForm. The user-type choice is hidden
 * and fixed to administrator. Save validates with CheckUserInfo(true) before calling
 * AddUser(true), and Cancel leaves through closeForm.
 */
using LanroVel.Utils;
using System;
using System.Windows.Forms;
using T = LanroVel.T;
using LanroVel.Consts;
using LanroVel.Models;

namespace LanroVel.Forms.FDA.User
{
    public class AddAdmin : UserForm
    {
        private System.ComponentModel.IContainer components;

        public AddAdmin()
        {
            InitializeComponent();
            init();
        }
        private void init()
        {
            this.Text = T._("初始化管理员");
            tableLayoutPanel2.Visible = false;
            lblUserType.Visible = false;
            rbtnAdmin.Enabled = false;
            rbtnUser.Enabled = false;
            // With both radio buttons disabled and Admin checked, the account type cannot be
            // switched to a regular user.
            rbtnAdmin.Checked = true;
        }

        private void btnSaveUser_Click(object sender, EventArgs e)
        {
            if (!CheckUserInfo(true))
            {
                return;
            }
            AddUser(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            closeForm();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Config config = new Config();
            config.ShowDialog();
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
        /// btnCancel and btnSaveUser come from UserForm, so only their positions and Click handlers
        /// are set here. ControlBox off removes the title-bar close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(210, 196);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSaveUser
            // 
            this.btnSaveUser.Location = new System.Drawing.Point(84, 196);
            this.btnSaveUser.Click += new EventHandler(this.btnSaveUser_Click);
            // 
            // AddAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 251);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AddAdmin";
            this.Text = "AddAdmin";
            this.ResumeLayout(false);
        }
    }
}
