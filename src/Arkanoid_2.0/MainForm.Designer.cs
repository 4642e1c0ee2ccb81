namespace Arkanoid_2._0
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.health1 = new System.Windows.Forms.Button();
            this.health2 = new System.Windows.Forms.Button();
            this.health3 = new System.Windows.Forms.Button();
            this.messageLbl = new System.Windows.Forms.Label();
            this.leftBtn = new System.Windows.Forms.Button();
            this.rightBtn = new System.Windows.Forms.Button();
            this.platform = new System.Windows.Forms.Button();
            this.ball = new System.Windows.Forms.Button();
            this.headpiece = new System.Windows.Forms.PictureBox();
            this.gameTimer = new System.Windows.Forms.Timer(this.components);
            this.bonusTimer = new System.Windows.Forms.Timer(this.components);
            this.bonusTimeTimer = new System.Windows.Forms.Timer(this.components);
            this.rocketsTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.headpiece)).BeginInit();
            this.SuspendLayout();
            // 
            // health1
            // 
            this.health1.BackColor = System.Drawing.Color.Red;
            this.health1.Location = new System.Drawing.Point(-1, -1);
            this.health1.Name = "health1";
            this.health1.Size = new System.Drawing.Size(73, 14);
            this.health1.TabIndex = 10;
            this.health1.UseVisualStyleBackColor = false;
            this.health1.Visible = false;
            // 
            // health2
            // 
            this.health2.BackColor = System.Drawing.Color.Red;
            this.health2.Location = new System.Drawing.Point(93, -1);
            this.health2.Name = "health2";
            this.health2.Size = new System.Drawing.Size(73, 14);
            this.health2.TabIndex = 11;
            this.health2.UseVisualStyleBackColor = false;
            this.health2.Visible = false;
            // 
            // health3
            // 
            this.health3.BackColor = System.Drawing.Color.Red;
            this.health3.Location = new System.Drawing.Point(189, -1);
            this.health3.Name = "health3";
            this.health3.Size = new System.Drawing.Size(73, 14);
            this.health3.TabIndex = 12;
            this.health3.UseVisualStyleBackColor = false;
            this.health3.Visible = false;
            // 
            // messageLbl
            // 
            this.messageLbl.AutoSize = true;
            this.messageLbl.BackColor = System.Drawing.Color.Transparent;
            this.messageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.messageLbl.ForeColor = System.Drawing.Color.White;
            this.messageLbl.Location = new System.Drawing.Point(44, 123);
            this.messageLbl.Name = "messageLbl";
            this.messageLbl.Size = new System.Drawing.Size(347, 39);
            this.messageLbl.TabIndex = 13;
            this.messageLbl.Text = "Click on the platform";
            this.messageLbl.Visible = false;
            // 
            // leftBtn
            // 
            this.leftBtn.BackColor = System.Drawing.Color.White;
            this.leftBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.leftBtn.Location = new System.Drawing.Point(-1, 255);
            this.leftBtn.Name = "leftBtn";
            this.leftBtn.Size = new System.Drawing.Size(25, 52);
            this.leftBtn.TabIndex = 14;
            this.leftBtn.Text = "<";
            this.leftBtn.UseVisualStyleBackColor = false;
            this.leftBtn.Visible = false;
            this.leftBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftBtn_MouseDown);
            // 
            // rightBtn
            // 
            this.rightBtn.BackColor = System.Drawing.Color.White;
            this.rightBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rightBtn.Location = new System.Drawing.Point(411, 255);
            this.rightBtn.Name = "rightBtn";
            this.rightBtn.Size = new System.Drawing.Size(25, 52);
            this.rightBtn.TabIndex = 15;
            this.rightBtn.Text = ">";
            this.rightBtn.UseVisualStyleBackColor = false;
            this.rightBtn.Visible = false;
            this.rightBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rightBtn_MouseDown);
            // 
            // platform
            // 
            this.platform.BackColor = System.Drawing.Color.Silver;
            this.platform.Location = new System.Drawing.Point(160, 272);
            this.platform.Name = "platform";
            this.platform.Size = new System.Drawing.Size(102, 20);
            this.platform.TabIndex = 16;
            this.platform.UseVisualStyleBackColor = false;
            this.platform.Visible = false;
            this.platform.Click += new System.EventHandler(this.platform_Click);
            // 
            // ball
            // 
            this.ball.BackColor = System.Drawing.Color.Red;
            this.ball.Location = new System.Drawing.Point(198, 259);
            this.ball.Name = "ball";
            this.ball.Size = new System.Drawing.Size(16, 15);
            this.ball.TabIndex = 17;
            this.ball.UseVisualStyleBackColor = false;
            this.ball.Visible = false;
            // 
            // headpiece
            // 
            this.headpiece.BackgroundImage = global::Arkanoid_2._0.Properties.Resources.headpiece;
            this.headpiece.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headpiece.Location = new System.Drawing.Point(0, -3);
            this.headpiece.Name = "headpiece";
            this.headpiece.Size = new System.Drawing.Size(436, 310);
            this.headpiece.TabIndex = 18;
            this.headpiece.TabStop = false;
            this.headpiece.Click += new System.EventHandler(this.headpiece_Click);
            // 
            // gameTimer
            // 
            this.gameTimer.Interval = 16;
            this.gameTimer.Tick += new System.EventHandler(this.gameTimer_Tick);
            // 
            // bonusTimer
            // 
            this.bonusTimer.Interval = 50;
            this.bonusTimer.Tick += new System.EventHandler(this.bonusTimer_Tick);
            // 
            // bonusTimeTimer
            // 
            this.bonusTimeTimer.Interval = 6000;
            this.bonusTimeTimer.Tick += new System.EventHandler(this.bonusTimeTimer_Tick);
            // 
            // rocketsTimer
            // 
            this.rocketsTimer.Interval = 500;
            this.rocketsTimer.Tick += new System.EventHandler(this.rocketsTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(435, 304);
            this.Controls.Add(this.headpiece);
            this.Controls.Add(this.ball);
            this.Controls.Add(this.platform);
            this.Controls.Add(this.rightBtn);
            this.Controls.Add(this.leftBtn);
            this.Controls.Add(this.messageLbl);
            this.Controls.Add(this.health3);
            this.Controls.Add(this.health2);
            this.Controls.Add(this.health1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Arkanoid 2.0";
            ((System.ComponentModel.ISupportInitialize)(this.headpiece)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button health1;
        private System.Windows.Forms.Button health2;
        private System.Windows.Forms.Button health3;
        private System.Windows.Forms.Label messageLbl;
        private System.Windows.Forms.Button leftBtn;
        private System.Windows.Forms.Button rightBtn;
        private System.Windows.Forms.Button platform;
        private System.Windows.Forms.Button ball;
        private System.Windows.Forms.PictureBox headpiece;
        private System.Windows.Forms.Timer gameTimer;
        private System.Windows.Forms.Timer bonusTimer;
        private System.Windows.Forms.Timer bonusTimeTimer;
        private System.Windows.Forms.Timer rocketsTimer;
    }
}
