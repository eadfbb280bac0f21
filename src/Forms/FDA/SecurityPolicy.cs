/*
 * Edits the login security policy: the maximum login attempts, the inactivity timeout and the
 * password lifetime. On Load, the JSON stored under the key "SecurityPolicy" is read into three
 * spinners, with defaults as the fallback. On Save, the spinner values are written back under the
 * same key and published as Default.SecurityPolicy. Depending on the timeout, Save then installs
 * or removes the program's message filter and records that in Default.IsHookSystemMessage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanroVel.Conf;
using LanroVel.Consts;
using LanroVel.Utils;
using Newtonsoft.Json;
using T = LanroVel.T;
using Message = LanroVel.Utils.Message;

namespace LanroVel.Forms.FDA
{
    public class SecurityPolicy : Base
    {
        private System.ComponentModel.IContainer components;
        private Label lblHint;
        private Button btnSave;
        private NumericUpDown nudPasswordExpires;
        private NumericUpDown nudInactiveTimeout;
        private Label lblPasswordExpiress;
        private Label lblInactiveTime;
        private Label lblTryLoginTimes;
        private Label lblTimes;
        private Label lblMinute;
        private Label lblDays;
        private NumericUpDown nudMaxTryLoginCount;

        private Db db = Db.GetDb();
        private void init()
        {
            loadLang();
        }
        /// <summary>
        /// Overwrites the designer texts with translated ones, so it must run after
        /// InitializeComponent has created the labels.
        /// </summary>
        private void loadLang()
        {
            this.lblDays.Text = T._("天");
            this.lblHint.Text = T._("提示：0 表示禁用该设置");
            this.lblInactiveTime.Text = T._("登录保护时间：");
            this.lblMinute.Text = T._("分");
            this.lblPasswordExpiress.Text = T._("密码过期时间：");
            this.lblTimes.Text = T._("次");
            this.lblTryLoginTimes.Text = T._("登录尝试次数：");
            this.btnSave.Text = T._("保存");
        }
        public SecurityPolicy()
        {
            InitializeComponent();
            init();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Casting each decimal Value to int drops any fraction.
            LanroVel.Conf.SecurityPolicy securityPolicy = new LanroVel.Conf.SecurityPolicy()
            {
                MaxTryLoginCount = (int)nudMaxTryLoginCount.Value,
                InactiveTimeout = (int)nudInactiveTimeout.Value,
                PasswordExpires = (int)nudPasswordExpires.Value
            };
            // Save and Load use the same key, because typeof(SecurityPolicy) here names this form
            // class, whose Name is "SecurityPolicy".
            if (db.SaveConfig(typeof(SecurityPolicy).Name, JsonConvert.SerializeObject(securityPolicy)))
            {
                //保存日志
                logger.Info(Actions.CHANGE_SECURITY_POLICY, T._("保存成功"));
                Message.ShowInfo(T._("保存成功"), true);
                //修改默认值
                LanroVel.Consts.Default.SecurityPolicy = securityPolicy;
                // The shared policy is replaced only after a successful write. The
                // IsHookSystemMessage flag keeps repeated positive saves, such as 5 then 10
                // minutes, from calling AddMessageFilter a second time.
                if (securityPolicy.InactiveTimeout > 0)
                {
                    //无操作退出
                    if (LanroVel.Consts.Default.IsHookSystemMessage == false)
                    {
                        Program.AddMessageFilter();
                        //挂钩成功
                        LanroVel.Consts.Default.IsHookSystemMessage = true;
                    }
                }
                else
                {
                    // A zero timeout removes the filter and clears the flag, so a later positive
                    // save installs it again.
                    Program.RemoveMessageFilter();
                    LanroVel.Consts.Default.IsHookSystemMessage = false;
                }
            }
            else
            {
                //保存日志
                logger.Info(Actions.CHANGE_SECURITY_POLICY, T._("保存失败"));
                Message.ShowError(T._("保存失败"));
            }
        }

        private void SecurityPolicy_Load(object sender, EventArgs e)
        {
            // If parsing the stored text yields null, Default() supplies the values.
            LanroVel.Conf.SecurityPolicy securityPolicy = JsonConvert.DeserializeObject<LanroVel.Conf.SecurityPolicy>(db.ReadConfig(typeof(SecurityPolicy).Name));
            if (securityPolicy == null)
            {
                securityPolicy = LanroVel.Conf.SecurityPolicy.Default();
            }
            // Setting Value outside Minimum and Maximum throws, so stored values must fit:
            // attempts 3 to 10, timeout 0 to 100, password days 30 to 100.
            nudMaxTryLoginCount.Value = (decimal)securityPolicy.MaxTryLoginCount;
            nudInactiveTimeout.Value = (decimal)securityPolicy.InactiveTimeout;
            nudPasswordExpires.Value = (decimal)securityPolicy.PasswordExpires;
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
        /// Only nudMaxTryLoginCount and nudPasswordExpires set limits here; nudInactiveTimeout
        /// keeps the NumericUpDown defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHint = new Label();
            this.btnSave = new Button();
            this.nudPasswordExpires = new NumericUpDown();
            this.nudInactiveTimeout = new NumericUpDown();
            this.lblPasswordExpiress = new Label();
            this.lblInactiveTime = new Label();
            this.lblTryLoginTimes = new Label();
            this.lblTimes = new Label();
            this.lblMinute = new Label();
            this.lblDays = new Label();
            this.nudMaxTryLoginCount = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPasswordExpires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInactiveTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTryLoginCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHint.Location = new Point(48, 172);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(137, 15);
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "提示：0 表示禁用该设置";
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(50, 204);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(86, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // nudPasswordExpires
            // 
            this.nudPasswordExpires.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nudPasswordExpires.Location = new Point(50, 136);
            this.nudPasswordExpires.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudPasswordExpires.Name = "nudPasswordExpires";
            this.nudPasswordExpires.Size = new Size(135, 21);
            this.nudPasswordExpires.TabIndex = 20;
            this.nudPasswordExpires.TextAlign = HorizontalAlignment.Right;
            this.nudPasswordExpires.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // nudInactiveTimeout
            // 
            this.nudInactiveTimeout.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nudInactiveTimeout.Location = new Point(50, 90);
            this.nudInactiveTimeout.Name = "nudInactiveTimeout";
            this.nudInactiveTimeout.Size = new Size(135, 21);
            this.nudInactiveTimeout.TabIndex = 19;
            this.nudInactiveTimeout.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPasswordExpiress
            // 
            this.lblPasswordExpiress.AccessibleDescription = "";
            this.lblPasswordExpiress.AutoSize = true;
            this.lblPasswordExpiress.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPasswordExpiress.Location = new Point(48, 121);
            this.lblPasswordExpiress.Name = "lblPasswordExpiress";
            this.lblPasswordExpiress.Size = new Size(91, 15);
            this.lblPasswordExpiress.TabIndex = 14;
            this.lblPasswordExpiress.Text = "密码过期时间：";
            this.lblPasswordExpiress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInactiveTime
            // 
            this.lblInactiveTime.AutoSize = true;
            this.lblInactiveTime.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInactiveTime.Location = new Point(48, 76);
            this.lblInactiveTime.Name = "lblInactiveTime";
            this.lblInactiveTime.Size = new Size(91, 15);
            this.lblInactiveTime.TabIndex = 13;
            this.lblInactiveTime.Text = "登录保护时间：";
            this.lblInactiveTime.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTryLoginTimes
            // 
            this.lblTryLoginTimes.AutoSize = true;
            this.lblTryLoginTimes.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTryLoginTimes.Location = new Point(48, 25);
            this.lblTryLoginTimes.Name = "lblTryLoginTimes";
            this.lblTryLoginTimes.Size = new Size(91, 15);
            this.lblTryLoginTimes.TabIndex = 12;
            this.lblTryLoginTimes.Text = "登录尝试次数：";
            this.lblTryLoginTimes.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTimes
            // 
            this.lblTimes.AutoSize = true;
            this.lblTimes.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimes.Location = new Point(191, 45);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new Size(19, 15);
            this.lblTimes.TabIndex = 15;
            this.lblTimes.Text = "次";
            this.lblTimes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new Point(191, 95);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new Size(31, 15);
            this.lblMinute.TabIndex = 16;
            this.lblMinute.Text = "分钟";
            this.lblMinute.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new Point(191, 141);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new Size(19, 15);
            this.lblDays.TabIndex = 17;
            this.lblDays.Text = "天";
            this.lblDays.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudMaxTryLoginCount
            // 
            this.nudMaxTryLoginCount.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nudMaxTryLoginCount.Location = new Point(50, 40);
            this.nudMaxTryLoginCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudMaxTryLoginCount.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudMaxTryLoginCount.Name = "nudMaxTryLoginCount";
            this.nudMaxTryLoginCount.Size = new Size(135, 21);
            this.nudMaxTryLoginCount.TabIndex = 18;
            this.nudMaxTryLoginCount.TextAlign = HorizontalAlignment.Right;
            this.nudMaxTryLoginCount.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // SecurityPolicy
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 239);
            this.Controls.Add(this.nudPasswordExpires);
            this.Controls.Add(this.nudInactiveTimeout);
            this.Controls.Add(this.lblPasswordExpiress);
            this.Controls.Add(this.lblInactiveTime);
            this.Controls.Add(this.lblTryLoginTimes);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.nudMaxTryLoginCount);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblHint);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3);
            this.Name = "SecurityPolicy";
            this.Text = "SecurityPpolicy";
            this.Load += new EventHandler(this.SecurityPolicy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPasswordExpires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInactiveTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxTryLoginCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
