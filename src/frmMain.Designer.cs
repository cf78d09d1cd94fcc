namespace Ralnoza.ReplaceContract
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.GroupBox grpbTextList;
        private System.Windows.Forms.TextBox txtrule;
        private System.Windows.Forms.Button btnSaveRule;
        private System.Windows.Forms.GroupBox grpbRemarks;
        private System.Windows.Forms.TextBox txtRemarks;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnGenerate = new System.Windows.Forms.Button();
            this.grpbTextList = new System.Windows.Forms.GroupBox();
            this.txtrule = new System.Windows.Forms.TextBox();
            this.btnSaveRule = new System.Windows.Forms.Button();
            this.grpbRemarks = new System.Windows.Forms.GroupBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.grpbTextList.SuspendLayout();
            this.grpbRemarks.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGenerate.Location = new System.Drawing.Point(788, 503);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(334, 90);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "生成文档";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // grpbTextList
            // 
            this.grpbTextList.Controls.Add(this.txtrule);
            this.grpbTextList.Location = new System.Drawing.Point(396, 12);
            this.grpbTextList.Name = "grpbTextList";
            this.grpbTextList.Size = new System.Drawing.Size(726, 485);
            this.grpbTextList.TabIndex = 0;
            this.grpbTextList.TabStop = false;
            this.grpbTextList.Text = "替换规则";
            // 
            // txtrule
            // 
            this.txtrule.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtrule.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtrule.Location = new System.Drawing.Point(6, 20);
            this.txtrule.MaxLength = 2147483647;
            this.txtrule.Multiline = true;
            this.txtrule.Name = "txtrule";
            this.txtrule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtrule.Size = new System.Drawing.Size(714, 459);
            this.txtrule.TabIndex = 1;
            this.txtrule.Text = "文档标题〓〓小文档\r\n文档后缀〓〓线下版本\r\n公司名称〓〓星河示例\r\n信用代码〓〓6688856546465165\r\n客户名称〓〓Norvane\r\n身份证号码〓〓" +
    "1234596789312654973\r\n客户地址〓〓四川省乐山市峨眉山市\r\n合同编号〓〓{{Datetime(QCyyyyMMddHHmmssfff.C)}}";
            // 
            // btnSaveRule
            // 
            this.btnSaveRule.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveRule.Location = new System.Drawing.Point(396, 503);
            this.btnSaveRule.Name = "btnSaveRule";
            this.btnSaveRule.Size = new System.Drawing.Size(365, 90);
            this.btnSaveRule.TabIndex = 2;
            this.btnSaveRule.Text = "保存规则&&备注";
            this.btnSaveRule.UseVisualStyleBackColor = true;
            this.btnSaveRule.Click += new System.EventHandler(this.btnSaveRule_Click_1);
            // 
            // grpbRemarks
            // 
            this.grpbRemarks.Controls.Add(this.txtRemarks);
            this.grpbRemarks.Location = new System.Drawing.Point(12, 12);
            this.grpbRemarks.Name = "grpbRemarks";
            this.grpbRemarks.Size = new System.Drawing.Size(378, 581);
            this.grpbRemarks.TabIndex = 4;
            this.grpbRemarks.TabStop = false;
            this.grpbRemarks.Text = "备注区";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.SystemColors.Control;
            this.txtRemarks.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemarks.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.txtRemarks.Location = new System.Drawing.Point(6, 20);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(366, 555);
            this.txtRemarks.TabIndex = 0;
            this.txtRemarks.Text = "此处备注请自行修改";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 605);
            this.Controls.Add(this.grpbRemarks);
            this.Controls.Add(this.btnSaveRule);
            this.Controls.Add(this.grpbTextList);
            this.Controls.Add(this.btnGenerate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "合同生成器    By星河示例-Norvane";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grpbTextList.ResumeLayout(false);
            this.grpbTextList.PerformLayout();
            this.grpbRemarks.ResumeLayout(false);
            this.grpbRemarks.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
