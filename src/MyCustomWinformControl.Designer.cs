namespace BraviVel
{
    partial class MyCustomWinformControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyCustomWinformControl));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.NCConsoleLabel = new System.Windows.Forms.Label();
            this.NCBottomPictureBox = new System.Windows.Forms.PictureBox();
            this.NCTopPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NCBottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NCTopPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "GarroVia1.ico");
            // 
            // NCConsoleLabel
            // 
            this.NCConsoleLabel.AutoSize = true;
            this.NCConsoleLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NCConsoleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NCConsoleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NCConsoleLabel.ImageList = this.imageList;
            this.NCConsoleLabel.Location = new System.Drawing.Point(32, 83);
            this.NCConsoleLabel.Name = "NCConsoleLabel";
            this.NCConsoleLabel.Size = new System.Drawing.Size(35, 13);
            this.NCConsoleLabel.TabIndex = 4;
            this.NCConsoleLabel.Text = "label1";
            this.NCConsoleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NCConsoleLabel.Click += new System.EventHandler(this.NCConsoleLabel_Click);
            this.NCConsoleLabel.Enter += new System.EventHandler(this.NCConsoleLabel_Enter);
            this.NCConsoleLabel.Leave += new System.EventHandler(this.NCConsoleLabel_Leave);
            this.NCConsoleLabel.MouseLeave += new System.EventHandler(this.NCConsoleLabel_MouseLeave);
            this.NCConsoleLabel.MouseHover += new System.EventHandler(this.NCConsoleLabel_MouseHover);
            // 
            // NCBottomPictureBox
            // 
            this.NCBottomPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(60)))), ((int)(((byte)(142)))));
            this.NCBottomPictureBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NCBottomPictureBox.ErrorImage = null;
            this.NCBottomPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NCBottomPictureBox.Image")));
            this.NCBottomPictureBox.InitialImage = null;
            this.NCBottomPictureBox.Location = new System.Drawing.Point(0, 489);
            this.NCBottomPictureBox.Name = "NCBottomPictureBox";
            this.NCBottomPictureBox.Size = new System.Drawing.Size(636, 62);
            this.NCBottomPictureBox.TabIndex = 2;
            this.NCBottomPictureBox.TabStop = false;
            // 
            // NCTopPictureBox
            // 
            this.NCTopPictureBox.BackColor = System.Drawing.Color.White;
            this.NCTopPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.NCTopPictureBox.Image = global::BraviVel.Properties.Resources.regular_logo;
            this.NCTopPictureBox.Location = new System.Drawing.Point(0, 0);
            this.NCTopPictureBox.Name = "NCTopPictureBox";
            this.NCTopPictureBox.Size = new System.Drawing.Size(636, 63);
            this.NCTopPictureBox.TabIndex = 1;
            this.NCTopPictureBox.TabStop = false;
            // 
            // MyCustomWinformControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NCConsoleLabel);
            this.Controls.Add(this.NCBottomPictureBox);
            this.Controls.Add(this.NCTopPictureBox);
            this.Name = "MyCustomWinformControl";
            this.Size = new System.Drawing.Size(636, 551);
            ((System.ComponentModel.ISupportInitialize)(this.NCBottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NCTopPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PictureBox NCTopPictureBox;
        private System.Windows.Forms.PictureBox NCBottomPictureBox;
        private System.Windows.Forms.Label NCConsoleLabel;

    }
}
