namespace Alarm_Key_History_Merge
{
    partial class Form1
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
            this.label1 = new System.Windows.Forms.Label();
            this.DestPath = new System.Windows.Forms.TextBox();
            this.ZipButton = new System.Windows.Forms.Button();
            this.CreateExcel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.ZipFolder = new System.Windows.Forms.TextBox();
            this.DestButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Mill = new System.Windows.Forms.RadioButton();
            this.Lathe = new System.Windows.Forms.RadioButton();
            this.loading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(325, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to Alarm-Key History Merge";
            // 
            // DestPath
            // 
            this.DestPath.Location = new System.Drawing.Point(12, 130);
            this.DestPath.Name = "DestPath";
            this.DestPath.Size = new System.Drawing.Size(226, 20);
            this.DestPath.TabIndex = 5;
            this.DestPath.Text = "Optional Destination Folder";
            // 
            // ZipButton
            // 
            this.ZipButton.Location = new System.Drawing.Point(263, 94);
            this.ZipButton.Name = "ZipButton";
            this.ZipButton.Size = new System.Drawing.Size(75, 23);
            this.ZipButton.TabIndex = 6;
            this.ZipButton.Text = "Browse";
            this.ZipButton.UseVisualStyleBackColor = true;
            this.ZipButton.Click += new System.EventHandler(this.ZipButton_Click);
            // 
            // CreateExcel
            // 
            this.CreateExcel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CreateExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.CreateExcel.Location = new System.Drawing.Point(12, 166);
            this.CreateExcel.Name = "CreateExcel";
            this.CreateExcel.Size = new System.Drawing.Size(141, 43);
            this.CreateExcel.TabIndex = 7;
            this.CreateExcel.Text = "Create Excel";
            this.CreateExcel.UseVisualStyleBackColor = true;
            this.CreateExcel.Click += new System.EventHandler(this.CreateExcel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label2.Location = new System.Drawing.Point(23, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(305, 30);
            this.label2.TabIndex = 8;
            this.label2.Text = "Enter a zipped Error Folder, destination path(optional), \r\nand select mill or lath" +
    "e.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ZipFolder
            // 
            this.ZipFolder.AllowDrop = true;
            this.ZipFolder.Location = new System.Drawing.Point(12, 94);
            this.ZipFolder.Name = "ZipFolder";
            this.ZipFolder.Size = new System.Drawing.Size(226, 20);
            this.ZipFolder.TabIndex = 9;
            this.ZipFolder.Text = "Ex: Error_111222333444";
            this.ZipFolder.TextChanged += new System.EventHandler(this.ZipFolder_TextChanged);
            // 
            // DestButton
            // 
            this.DestButton.Location = new System.Drawing.Point(262, 131);
            this.DestButton.Name = "DestButton";
            this.DestButton.Size = new System.Drawing.Size(75, 19);
            this.DestButton.TabIndex = 10;
            this.DestButton.Text = "Browse";
            this.DestButton.UseVisualStyleBackColor = true;
            this.DestButton.Click += new System.EventHandler(this.DestButton_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(303, 185);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 24);
            this.button2.TabIndex = 11;
            this.button2.Text = "help";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Mill
            // 
            this.Mill.AutoSize = true;
            this.Mill.Checked = true;
            this.Mill.Location = new System.Drawing.Point(186, 166);
            this.Mill.Name = "Mill";
            this.Mill.Size = new System.Drawing.Size(40, 17);
            this.Mill.TabIndex = 12;
            this.Mill.TabStop = true;
            this.Mill.Text = "Mill";
            this.Mill.UseVisualStyleBackColor = true;
            // 
            // Lathe
            // 
            this.Lathe.AutoSize = true;
            this.Lathe.Location = new System.Drawing.Point(186, 192);
            this.Lathe.Name = "Lathe";
            this.Lathe.Size = new System.Drawing.Size(52, 17);
            this.Lathe.TabIndex = 13;
            this.Lathe.Text = "Lathe";
            this.Lathe.UseVisualStyleBackColor = true;
            // 
            // loading
            // 
            this.loading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loading.Location = new System.Drawing.Point(2, 212);
            this.loading.Name = "loading";
            this.loading.Size = new System.Drawing.Size(346, 100);
            this.loading.TabIndex = 0;
            this.loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 314);
            this.Controls.Add(this.loading);
            this.Controls.Add(this.Lathe);
            this.Controls.Add(this.Mill);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.DestButton);
            this.Controls.Add(this.ZipFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CreateExcel);
            this.Controls.Add(this.ZipButton);
            this.Controls.Add(this.DestPath);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "Alarm-Key History Merge";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox DestPath;
        private System.Windows.Forms.Button ZipButton;
        private System.Windows.Forms.Button CreateExcel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ZipFolder;
        private System.Windows.Forms.Button DestButton;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton Mill;
        private System.Windows.Forms.RadioButton Lathe;
        private System.Windows.Forms.Label loading;
    }
}
