namespace BlockCreator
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.saveBlockButton = new System.Windows.Forms.Button();
            this.saveTitleBlockButton = new System.Windows.Forms.Button();
            this.saveBodyBgBlockButton = new System.Windows.Forms.Button();
            this.saveTailBlockButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(260, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(424, 326);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(260, 326);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.saveBlockButton);
            this.buttonPanel.Controls.Add(this.saveTitleBlockButton);
            this.buttonPanel.Controls.Add(this.saveBodyBgBlockButton);
            this.buttonPanel.Controls.Add(this.saveTailBlockButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 326);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(684, 35);
            this.buttonPanel.TabIndex = 2;
            // 
            // saveBlockButton
            // 
            this.saveBlockButton.Location = new System.Drawing.Point(3, 3);
            this.saveBlockButton.Name = "saveBlockButton";
            this.saveBlockButton.Size = new System.Drawing.Size(110, 29);
            this.saveBlockButton.TabIndex = 0;
            this.saveBlockButton.Text = "保存整块";
            this.saveBlockButton.UseVisualStyleBackColor = true;
            this.saveBlockButton.Click += new System.EventHandler(this.saveBlockButton_Click);
            // 
            // saveTitleBlockButton
            // 
            this.saveTitleBlockButton.Location = new System.Drawing.Point(119, 3);
            this.saveTitleBlockButton.Name = "saveTitleBlockButton";
            this.saveTitleBlockButton.Size = new System.Drawing.Size(110, 29);
            this.saveTitleBlockButton.TabIndex = 1;
            this.saveTitleBlockButton.Text = "保存标题栏";
            this.saveTitleBlockButton.UseVisualStyleBackColor = true;
            this.saveTitleBlockButton.Click += new System.EventHandler(this.saveTitleBlockButton_Click);
            // 
            // saveBodyBgBlockButton
            // 
            this.saveBodyBgBlockButton.Location = new System.Drawing.Point(235, 3);
            this.saveBodyBgBlockButton.Name = "saveBodyBgBlockButton";
            this.saveBodyBgBlockButton.Size = new System.Drawing.Size(110, 29);
            this.saveBodyBgBlockButton.TabIndex = 2;
            this.saveBodyBgBlockButton.Text = "保存块体背景";
            this.saveBodyBgBlockButton.UseVisualStyleBackColor = true;
            this.saveBodyBgBlockButton.Click += new System.EventHandler(this.saveBodyBgBlockButton_Click);
            // 
            // saveTailBlockButton
            // 
            this.saveTailBlockButton.Location = new System.Drawing.Point(351, 3);
            this.saveTailBlockButton.Name = "saveTailBlockButton";
            this.saveTailBlockButton.Size = new System.Drawing.Size(110, 29);
            this.saveTailBlockButton.TabIndex = 3;
            this.saveTailBlockButton.Text = "保存块底部";
            this.saveTailBlockButton.UseVisualStyleBackColor = true;
            this.saveTailBlockButton.Click += new System.EventHandler(this.saveTailBlockButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "PNG 图片|*.png|GIF 图片|*.gif|JPEG 图片|*.jpg|BMP 图片|*.bmp";
            this.saveFileDialog.Title = "保存图片";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.buttonPanel);
            this.Name = "Form1";
            this.Text = "块生成器";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button saveBlockButton;
        private System.Windows.Forms.Button saveTitleBlockButton;
        private System.Windows.Forms.Button saveBodyBgBlockButton;
        private System.Windows.Forms.Button saveTailBlockButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
