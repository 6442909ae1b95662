namespace WindowsFormsApplication1
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.KEYTBL0 = new System.Windows.Forms.TextBox();
            this.KEYTBL2 = new System.Windows.Forms.TextBox();
            this.KEYTBL3 = new System.Windows.Forms.TextBox();
            this.KEYTBL1 = new System.Windows.Forms.TextBox();
            this.KEYTBL6 = new System.Windows.Forms.TextBox();
            this.KEYTBL10 = new System.Windows.Forms.TextBox();
            this.KEYTBL7 = new System.Windows.Forms.TextBox();
            this.KEYTBL5 = new System.Windows.Forms.TextBox();
            this.KEYTBL8 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(272, 182);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 21;
            this.button9.Text = "保存";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(353, 182);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 23);
            this.button10.TabIndex = 22;
            this.button10.Text = "还原默认";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(435, 182);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 23;
            this.button11.Text = "关闭";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // KEYTBL0
            // 
            this.KEYTBL0.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL0.Location = new System.Drawing.Point(94, 30);
            this.KEYTBL0.Name = "KEYTBL0";
            this.KEYTBL0.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL0.TabIndex = 12;
            this.KEYTBL0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL0.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL2
            // 
            this.KEYTBL2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL2.Location = new System.Drawing.Point(94, 108);
            this.KEYTBL2.Name = "KEYTBL2";
            this.KEYTBL2.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL2.TabIndex = 13;
            this.KEYTBL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL3
            // 
            this.KEYTBL3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL3.Location = new System.Drawing.Point(40, 67);
            this.KEYTBL3.Name = "KEYTBL3";
            this.KEYTBL3.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL3.TabIndex = 14;
            this.KEYTBL3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL1
            // 
            this.KEYTBL1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL1.Location = new System.Drawing.Point(152, 67);
            this.KEYTBL1.Name = "KEYTBL1";
            this.KEYTBL1.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL1.TabIndex = 15;
            this.KEYTBL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL6
            // 
            this.KEYTBL6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL6.Location = new System.Drawing.Point(329, 43);
            this.KEYTBL6.Name = "KEYTBL6";
            this.KEYTBL6.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL6.TabIndex = 16;
            this.KEYTBL6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL10
            // 
            this.KEYTBL10.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL10.Location = new System.Drawing.Point(329, 108);
            this.KEYTBL10.Name = "KEYTBL10";
            this.KEYTBL10.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL10.TabIndex = 18;
            this.KEYTBL10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL7
            // 
            this.KEYTBL7.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL7.Location = new System.Drawing.Point(445, 76);
            this.KEYTBL7.Name = "KEYTBL7";
            this.KEYTBL7.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL7.TabIndex = 20;
            this.KEYTBL7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL5
            // 
            this.KEYTBL5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL5.Location = new System.Drawing.Point(329, 75);
            this.KEYTBL5.Name = "KEYTBL5";
            this.KEYTBL5.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL5.TabIndex = 17;
            this.KEYTBL5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // KEYTBL8
            // 
            this.KEYTBL8.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KEYTBL8.Location = new System.Drawing.Point(445, 44);
            this.KEYTBL8.Name = "KEYTBL8";
            this.KEYTBL8.Size = new System.Drawing.Size(55, 21);
            this.KEYTBL8.TabIndex = 19;
            this.KEYTBL8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KEYTBL8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startSet);
            this.KEYTBL8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.setKey);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "上";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "下";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "左";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(213, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "右";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(294, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "攻击";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(294, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "开伞";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(410, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "大招";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(294, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "跳跃";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(409, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "冲刺";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 217);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.KEYTBL8);
            this.Controls.Add(this.KEYTBL5);
            this.Controls.Add(this.KEYTBL7);
            this.Controls.Add(this.KEYTBL10);
            this.Controls.Add(this.KEYTBL6);
            this.Controls.Add(this.KEYTBL1);
            this.Controls.Add(this.KEYTBL3);
            this.Controls.Add(this.KEYTBL2);
            this.Controls.Add(this.KEYTBL0);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Name = "Form1";
            this.Text = "藏剑按键设置";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox KEYTBL0;
        private System.Windows.Forms.TextBox KEYTBL2;
        private System.Windows.Forms.TextBox KEYTBL3;
        private System.Windows.Forms.TextBox KEYTBL1;
        private System.Windows.Forms.TextBox KEYTBL6;
        private System.Windows.Forms.TextBox KEYTBL10;
        private System.Windows.Forms.TextBox KEYTBL7;
        private System.Windows.Forms.TextBox KEYTBL5;
        private System.Windows.Forms.TextBox KEYTBL8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
