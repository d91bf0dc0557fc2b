/*
 * A Windows Forms window for shrinking JPEG files: the user picks a source folder and an output
 * folder, the form lists every .jpg found there (optionally including subfolders) and builds a
 * matching output path for each one. Selecting a file previews the resize and shows sizes and EXIF
 * text, and the user can convert just that file or hand every pair to a batch dialog. The fields
 * inFolderName, outFolderName, chgWidth, prefix and quality are written by the Click and Leave
 * handlers and read by updateFileList, updatePreview and the run buttons. listBox1 holds source
 * paths and listBox2 holds output paths at the same indices, and both the selection sync and the
 * batch run rely on that pairing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using ResizeFactory;
using Dir;

namespace PictUp
{
    /// <summary>
    /// 処理対象ファイルをフォーム上に一覧表示して
    /// 変換処理を行います
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Controls created, placed and wired to their event handlers by InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.TextBox textInf;
        private System.Windows.Forms.TextBox textOutf;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox checkSub;
        private System.Windows.Forms.TextBox textPrefix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.PictureBox pictureSml;
        private System.Windows.Forms.Button buttonExecOne;
        private System.Windows.Forms.TextBox textPixel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelImageBase;
        private System.Windows.Forms.PictureBox pictureAll;
        private System.Windows.Forms.CheckBox checkCreSub;
        private System.Windows.Forms.Button buttonInf;
        private System.Windows.Forms.Button buttonOutf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelFileCount;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textDetail;
        private System.Windows.Forms.TextBox textQuality;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonEnd;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A new dialog is created on every folder-button click and stored here.
        /// </summary>
        private FolderBrowserDialog fbDlg;
        private ArrayList aryFolderNames;
        /// <summary>
        /// Source .jpg paths from the last updateFileList, in the same order as listBox1.
        /// </summary>
        private ArrayList aryFileNames;
        /// <summary>
        /// An empty string means no source folder; updateFileList and both run buttons test for it.
        /// </summary>
        private string inFolderName;
        private string outFolderName;
        /// <summary>
        /// Target width in pixels; textPixel_Leave only stores values of 10 or more.
        /// </summary>
        private int chgWidth;
        private string prefix;
        /// <summary>
        /// JPEG quality; textQuality_Leave only stores values from 0 to 100.
        /// </summary>
        private int quality;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // Sets the field defaults to 800 and 70, matching the designer's initial textPixel and
            // textQuality texts, so the fields and the boxes agree before any Leave event fires.
            init();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose().
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: creates each control, sets its layout and text, hooks up its
        /// handlers and adds it to the form; renaming a handler method means changing its hookup
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.buttonExec = new System.Windows.Forms.Button();
            this.textInf = new System.Windows.Forms.TextBox();
            this.textOutf = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.checkSub = new System.Windows.Forms.CheckBox();
            this.textPrefix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.pictureSml = new System.Windows.Forms.PictureBox();
            this.buttonExecOne = new System.Windows.Forms.Button();
            this.textPixel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelImageBase = new System.Windows.Forms.Panel();
            this.pictureAll = new System.Windows.Forms.PictureBox();
            this.checkCreSub = new System.Windows.Forms.CheckBox();
            this.buttonInf = new System.Windows.Forms.Button();
            this.buttonOutf = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelFileCount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textDetail = new System.Windows.Forms.TextBox();
            this.textQuality = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonEnd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSml)).BeginInit();
            this.panelImageBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAll)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExec
            // 
            this.buttonExec.BackColor = System.Drawing.Color.IndianRed;
            this.buttonExec.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonExec.Location = new System.Drawing.Point(791, 35);
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.Size = new System.Drawing.Size(136, 26);
            this.buttonExec.TabIndex = 13;
            this.buttonExec.Text = "全ファイル一括実行";
            this.buttonExec.UseVisualStyleBackColor = false;
            this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
            // 
            // textInf
            // 
            this.textInf.Location = new System.Drawing.Point(91, 7);
            this.textInf.Name = "textInf";
            this.textInf.Size = new System.Drawing.Size(420, 19);
            this.textInf.TabIndex = 12;
            this.textInf.Text = "フォルダを指定してください";
            this.textInf.Leave += new System.EventHandler(this.textInf_Leave);
            // 
            // textOutf
            // 
            this.textOutf.Location = new System.Drawing.Point(91, 35);
            this.textOutf.Name = "textOutf";
            this.textOutf.Size = new System.Drawing.Size(420, 19);
            this.textOutf.TabIndex = 13;
            this.textOutf.Text = "フォルダを指定してください";
            this.textOutf.Leave += new System.EventHandler(this.textOutf_Leave);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(12, 101);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(452, 112);
            this.listBox1.TabIndex = 10;
            this.listBox1.SelectedValueChanged += new System.EventHandler(this.listBox1_SelectedValueChanged);
            // 
            // checkSub
            // 
            this.checkSub.AutoSize = true;
            this.checkSub.Location = new System.Drawing.Point(594, 8);
            this.checkSub.Name = "checkSub";
            this.checkSub.Size = new System.Drawing.Size(118, 16);
            this.checkSub.TabIndex = 3;
            this.checkSub.Text = "サブフォルダも含める";
            this.toolTip1.SetToolTip(this.checkSub, "このチェックをONにすると変換元フォルダ配下のサブフォルダに\r\n存在する全ての画像が処理対象になります。");
            this.checkSub.UseVisualStyleBackColor = true;
            this.checkSub.CheckedChanged += new System.EventHandler(this.checkSub_CheckedChanged);
            // 
            // textPrefix
            // 
            this.textPrefix.Location = new System.Drawing.Point(162, 58);
            this.textPrefix.Name = "textPrefix";
            this.textPrefix.Size = new System.Drawing.Size(56, 19);
            this.textPrefix.TabIndex = 7;
            this.textPrefix.Leave += new System.EventHandler(this.textPrefix_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "変換先ファイル名プレフィックス";
            this.toolTip1.SetToolTip(this.label3, "ここに値を入力すると変換後のファイル名の先頭に入力した値を付加します");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "変換元ファイル";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(475, 101);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(452, 112);
            this.listBox2.TabIndex = 11;
            this.listBox2.SelectedValueChanged += new System.EventHandler(this.listBox2_SelectedValueChanged);
            // 
            // pictureSml
            // 
            this.pictureSml.Location = new System.Drawing.Point(12, 234);
            this.pictureSml.Name = "pictureSml";
            this.pictureSml.Size = new System.Drawing.Size(242, 159);
            this.pictureSml.TabIndex = 14;
            this.pictureSml.TabStop = false;
            // 
            // buttonExecOne
            // 
            this.buttonExecOne.BackColor = System.Drawing.Color.Khaki;
            this.buttonExecOne.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonExecOne.Location = new System.Drawing.Point(791, 5);
            this.buttonExecOne.Name = "buttonExecOne";
            this.buttonExecOne.Size = new System.Drawing.Size(136, 26);
            this.buttonExecOne.TabIndex = 12;
            this.buttonExecOne.Text = "選択ファイルのみ実行";
            this.buttonExecOne.UseVisualStyleBackColor = false;
            this.buttonExecOne.Click += new System.EventHandler(this.buttonExecOne_Click);
            // 
            // textPixel
            // 
            this.textPixel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textPixel.Location = new System.Drawing.Point(377, 58);
            this.textPixel.Name = "textPixel";
            this.textPixel.Size = new System.Drawing.Size(59, 19);
            this.textPixel.TabIndex = 8;
            this.textPixel.Text = "800";
            this.textPixel.Leave += new System.EventHandler(this.textPixel_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(251, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "変換後の横幅(ピクセル)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(473, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "変換後ファイル";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 219);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "Preview";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(260, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "変換後の原寸";
            // 
            // panelImageBase
            // 
            this.panelImageBase.AutoScroll = true;
            this.panelImageBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelImageBase.Controls.Add(this.pictureAll);
            this.panelImageBase.Location = new System.Drawing.Point(262, 234);
            this.panelImageBase.Name = "panelImageBase";
            this.panelImageBase.Size = new System.Drawing.Size(665, 449);
            this.panelImageBase.TabIndex = 24;
            // 
            // pictureAll
            // 
            this.pictureAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureAll.Location = new System.Drawing.Point(0, 0);
            this.pictureAll.Name = "pictureAll";
            this.pictureAll.Size = new System.Drawing.Size(764, 413);
            this.pictureAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureAll.TabIndex = 23;
            this.pictureAll.TabStop = false;
            // 
            // checkCreSub
            // 
            this.checkCreSub.AutoSize = true;
            this.checkCreSub.Checked = true;
            this.checkCreSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkCreSub.Location = new System.Drawing.Point(594, 34);
            this.checkCreSub.Name = "checkCreSub";
            this.checkCreSub.Size = new System.Drawing.Size(191, 16);
            this.checkCreSub.TabIndex = 6;
            this.checkCreSub.Tag = "";
            this.checkCreSub.Text = "変換先フォルダにサブフォルダを作成";
            this.toolTip1.SetToolTip(this.checkCreSub, "このチェックをONにすると、変換元フォルダ配下のサブフォルダを\r\n自動的に作成し、変換元フォルダと同じフォルダ構成にします。\r\nチェックしない場合は、変換先フォルダに全ての画像が出力され\r\nます。");
            this.checkCreSub.UseVisualStyleBackColor = true;
            this.checkCreSub.CheckedChanged += new System.EventHandler(this.checkCreSub_CheckedChanged);
            // 
            // buttonInf
            // 
            this.buttonInf.BackColor = System.Drawing.Color.LightSalmon;
            this.buttonInf.Location = new System.Drawing.Point(515, 6);
            this.buttonInf.Name = "buttonInf";
            this.buttonInf.Size = new System.Drawing.Size(73, 19);
            this.buttonInf.TabIndex = 1;
            this.buttonInf.Text = "フォルダ選択";
            this.buttonInf.UseVisualStyleBackColor = false;
            this.buttonInf.Click += new System.EventHandler(this.buttonInf_Click);
            // 
            // buttonOutf
            // 
            this.buttonOutf.BackColor = System.Drawing.Color.LightBlue;
            this.buttonOutf.Location = new System.Drawing.Point(515, 32);
            this.buttonOutf.Name = "buttonOutf";
            this.buttonOutf.Size = new System.Drawing.Size(73, 19);
            this.buttonOutf.TabIndex = 2;
            this.buttonOutf.Text = "フォルダ選択";
            this.buttonOutf.UseVisualStyleBackColor = false;
            this.buttonOutf.Click += new System.EventHandler(this.buttonOutf_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "変換元フォルダ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "変換先フォルダ";
            // 
            // labelFileCount
            // 
            this.labelFileCount.AutoSize = true;
            this.labelFileCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFileCount.Location = new System.Drawing.Point(207, 82);
            this.labelFileCount.Name = "labelFileCount";
            this.labelFileCount.Size = new System.Drawing.Size(47, 14);
            this.labelFileCount.TabIndex = 29;
            this.labelFileCount.Text = "          ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(138, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 12);
            this.label10.TabIndex = 31;
            this.label10.Text = "対象ファイル";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(260, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "件";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 396);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "詳細情報";
            // 
            // textDetail
            // 
            this.textDetail.AcceptsReturn = true;
            this.textDetail.Location = new System.Drawing.Point(12, 411);
            this.textDetail.Multiline = true;
            this.textDetail.Name = "textDetail";
            this.textDetail.ReadOnly = true;
            this.textDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDetail.Size = new System.Drawing.Size(242, 272);
            this.textDetail.TabIndex = 34;
            this.textDetail.TabStop = false;
            this.textDetail.WordWrap = false;
            // 
            // textQuality
            // 
            this.textQuality.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textQuality.Location = new System.Drawing.Point(689, 57);
            this.textQuality.Name = "textQuality";
            this.textQuality.Size = new System.Drawing.Size(41, 19);
            this.textQuality.TabIndex = 9;
            this.textQuality.Text = "70";
            this.textQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textQuality.Leave += new System.EventHandler(this.textQuality_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(592, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 12);
            this.label12.TabIndex = 36;
            this.label12.Text = "変換品質(0-100)";
            // 
            // buttonEnd
            // 
            this.buttonEnd.BackColor = System.Drawing.Color.MediumAquamarine;
            this.buttonEnd.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonEnd.Location = new System.Drawing.Point(791, 67);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(136, 26);
            this.buttonEnd.TabIndex = 37;
            this.buttonEnd.Text = "終了";
            this.buttonEnd.UseVisualStyleBackColor = false;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click_1);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(939, 692);
            this.Controls.Add(this.buttonEnd);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textQuality);
            this.Controls.Add(this.textDetail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labelFileCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOutf);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonInf);
            this.Controls.Add(this.checkCreSub);
            this.Controls.Add(this.checkSub);
            this.Controls.Add(this.panelImageBase);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textPixel);
            this.Controls.Add(this.buttonExecOne);
            this.Controls.Add(this.pictureSml);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textPrefix);
            this.Controls.Add(this.textOutf);
            this.Controls.Add(this.textInf);
            this.Controls.Add(this.buttonExec);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "画像一括縮小";
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureSml)).EndInit();
            this.panelImageBase.ResumeLayout(false);
            this.panelImageBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void init()
        {
            inFolderName        = "";
            outFolderName       = "";
            chgWidth            = 800;
            prefix              = "";
            quality             = 70;
        }


        /// <summary>
        /// 変換前フォルダを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInf_Click(object sender, EventArgs e)
        {
            fbDlg = new FolderBrowserDialog();
            if (fbDlg.ShowDialog() == DialogResult.OK)
            {

                // The chosen path goes to both the field and the text box, because textInf_Leave
                // later reads the box.
                string tmpInf = fbDlg.SelectedPath;

                inFolderName     = tmpInf;
                textInf.Text     = tmpInf;

                // ファイル一覧更新
                updateFileList();
            }

        }

        /// <summary>
        /// 変換後フォルダを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOutf_Click(object sender, EventArgs e)
        {
            fbDlg = new FolderBrowserDialog();
            if (fbDlg.ShowDialog() == DialogResult.OK)
            {

                string tmpOutf = fbDlg.SelectedPath;

                // Stored the same way as the source folder; the folder does not have to exist yet.
                outFolderName     = tmpOutf;
                textOutf.Text     = tmpOutf;

                // ファイル一覧更新
                updateFileList();
            }

        }

        /// <summary>
        /// サブフォルダ対象チェック状態変化時の処理。
        /// ファイル一覧の更新を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkSub_CheckedChanged(object sender, EventArgs e)
        {
            // ファイルリスト更新
            updateFileList();
        }

        /// <summary>
        /// ファイル一覧を更新
        /// </summary>
        private void updateFileList()
        {
            
            // Any failure while reading the directory shows a message; the lists may be left
            // partly rebuilt.
            try
            {
                // 入力ディレクトリが未指定ならファイル一覧を作成しない
                if ("" == inFolderName)
                {
                    // With no source folder, both lists keep whatever they showed before.
                    return;
                }

                // ファイルを取得
                string tmpStr = "";
                int i = 0;
                // checkSub chooses between a recursive and a top-level-only search, both using the
                // pattern "*.jpg".
                if (checkSub.Checked)
                {
                    // サブフォルダを含む
                    aryFileNames = new ArrayList(Directory.GetFiles(inFolderName, "*.jpg", SearchOption.AllDirectories));
                }
                else 
                {
                    // サブフォルダを含まない
                    aryFileNames = new ArrayList(Directory.GetFiles(inFolderName, "*.jpg", SearchOption.TopDirectoryOnly));
                }

                // The source list is rebuilt from scratch on every call.
                listBox1.Items.Clear();
                i = 0;
                while (i < aryFileNames.Count)
                {
                    listBox1.Items.Add(aryFileNames[i]);

                    i++;
                }

                // The count is shown even when no output folder has been set yet.
                labelFileCount.Text = aryFileNames.Count.ToString();

                // 出力ファイル名を作成
                if ("" == outFolderName)
                {
                    // 出力ディレクトリ未指定
                    return;
                }


                // This point is only reached when an output folder is set; otherwise listBox2 is
                // left untouched.
                listBox2.Items.Clear();
                i = 0;
                while (i < aryFileNames.Count)
                {
                    // The source-folder text, as returned by DirUtils.removeLastBs, is replaced
                    // wherever it occurs in the path, leaving the part below the source folder.
                    tmpStr = (string)aryFileNames[i];

                    // 入力ディレクトリを削除
                    tmpStr = tmpStr.Replace(DirUtils.removeLastBs(inFolderName), "");

                    string outF;

                    // Every output path starts with the output folder, passed through
                    // DirUtils.removeLastBs.
                    outF = DirUtils.removeLastBs(outFolderName);

                    // サブディレクトリ作成するためのフォルダ名＋ファイル名を作成
                    // 出力ディレクトリ+\\+(フォルダ名)+\\+プレフィックス+ファイル名
                    if (checkCreSub.Checked)
                    {
                        // Mirrors the source subfolder: output folder + DirName of the relative
                        // path + separator + prefix + BaseName of the relative path.
                        outF += DirUtils.DirName(tmpStr) + Path.DirectorySeparatorChar + prefix + DirUtils.BaseName(tmpStr);
                    }
                    else
                    {
                        // 出力ディレクトリ+\\+プレフィックス+ファイル名
                        outF += Path.DirectorySeparatorChar + prefix + DirUtils.BaseName(tmpStr);
                    }
                    // Added in the same order as listBox1, so index i here is the output for index
                    // i there.
                    listBox2.Items.Add(outF);

                    i++;
                }
            }
            catch (Exception e)
            {
                // This covers errors such as a missing folder or denied access raised by
                // Directory.GetFiles.
                MessageBox.Show("ディレクトリの処理中にエラーが発生しました\r\n" + e.Message, "Error");
            }
        }


        /// <summary>
        /// 画像プレビュー更新
        /// </summary>
        private void updatePreview()
        {
            // The selections are only synced when an output folder exists, because only then does
            // listBox2 hold the outputs for the current source list.
            if ("" != outFolderName)
            {
                listBox2.SelectedIndex = listBox1.SelectedIndex;
            }
            
            // An empty Text means no file is selected, so there is nothing to preview.
            if ("" == listBox1.Text)
            {
                return;
            }
            
            // This Resizer is built with the small preview's width; Load then supplies smlBmp for
            // pictureSml.
            Resizer resizer = new Resizer(pictureSml.Width);

            resizer.inf = listBox1.Text;
            resizer.Load();

            pictureSml.Image    = resizer.smlBmp;

            // The width and quality must be set before Resize, which produces destBmp and the dest
            // sizes.
            resizer.sz = chgWidth;
            resizer.quality = quality;

            resizer.Resize();

            // pictureAll uses AutoSize, so a large result grows the picture box and the
            // surrounding panel's AutoScroll lets the user scroll it.
            pictureAll.Image    = resizer.destBmp;

            // The details text is rebuilt from scratch for every preview.
            textDetail.Text = "変換情報\r\n";
            textDetail.Text += " 幅　: " + resizer.srcWidth + " ---> " + resizer.destWidth + "\r\n";
            textDetail.Text += " 高さ: " + resizer.srcHeight + " ---> " + resizer.destHeight + "\r\n";

            // getSaveSize is called before the destSize fields are read below.
            resizer.getSaveSize();
            long dsz = resizer.destSize;
            long osz = resizer.orgSize;
            // The percentage uses integer division: an original of 200000 bytes and a result of
            // 50000 gives 50000*100/200000 = 25.
            textDetail.Text += " ファイルサイズ(現品質) : " + osz + "->" + dsz + " (" + 
                (dsz * 100 / osz) + "%)" + "\r\n";
            
            long dsz1 = resizer.destSize1;
            textDetail.Text += " ファイルサイズ(品質10) : " + osz + "->" + dsz1 + " (" + 
                (dsz1 * 100 / osz) + "%)" + "\r\n";

            long dsz3 = resizer.destSize3;
            textDetail.Text += " ファイルサイズ(品質30) : " + osz + "->" + dsz3 + " (" + 
                (dsz3 * 100 / osz) + "%)" + "\r\n";

            long dsz5 = resizer.destSize5;
            textDetail.Text += " ファイルサイズ(品質50) : " + osz + "->" + dsz5 + " (" + 
                (dsz5 * 100 / osz) + "%)" + "\r\n";
            
            long dsz7 = resizer.destSize7;
            textDetail.Text += " ファイルサイズ(品質70) : " + osz + "->" + dsz7 + " (" + 
                (dsz7 * 100 / osz) + "%)" + "\r\n";

            long dsz9 = resizer.destSize9;
            textDetail.Text += " ファイルサイズ(品質90) : " + osz + "->" + dsz9 + " (" + 
                (dsz9 * 100 / osz) + "%)" + "\r\n";

            long dsz10 = resizer.destSize10;
            textDetail.Text += " ファイルサイズ(品質100): " + osz + "->" + dsz10 + " (" + 
                (dsz10 * 100 / osz) + "%)" + "\r\n";

            // Each EXIF string is appended after a single space with no added line break.
            textDetail.Text += "EXIF情報\r\n";
            foreach (string s in resizer.exifStrList)
            {
                textDetail.Text += " " + s;
            }
        }


        /// <summary>
        /// リサイズ変換保存するルーチン。
        /// </summary>
        /// <param name="inf"></param>
        /// <param name="outf"></param>
        private void resizeSave(string inf, string outf)
        {
            // A width below 10 returns without doing anything or showing a message.
            if (10 > chgWidth)
            {
                return;
            }
            try
            {
                // Uses the parameterless constructor, because no small preview image is needed
                // here.
                Resizer resizer = new Resizer();

                resizer.inf = inf;
                resizer.Load();

                resizer.sz = chgWidth;
                resizer.quality = quality;
                resizer.Resize();

                // The output path is only set after Resize, just before Save writes the file.
                resizer.outf = outf;
                resizer.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show("エラーが発生しました\r\n" + e.Message);
                // Returning here skips the completion message.
                return;
            }

            MessageBox.Show("処理が終了しました");
        }




        /// <summary>
        /// ファイル一覧の選択変更イベント時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // 左右のフォルダ選択状態が食い違っていた時だけ、プレビューを表示
            if (listBox2.SelectedIndex != listBox1.SelectedIndex)
            {
                // updatePreview sets listBox2.SelectedIndex, which fires listBox2's handler; that
                // handler now sees equal indices and does nothing, so the preview runs only once.
                updatePreview();
            }
        }

        /// <summary>
        /// ファイル一覧の選択変更イベント時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            // 左右のフォルダ選択状態が食い違っていた時だけ、無限ループ防止のために更新

            if (listBox1.SelectedIndex != listBox2.SelectedIndex)
            {
                // Setting listBox1 first makes its handler see equal indices and skip its own
                // preview, so updatePreview runs once, from here.
                listBox1.SelectedIndex = listBox2.SelectedIndex;
                updatePreview();
            }
        }


        /// <summary>
        /// 「全ファイル一括実行」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExec_Click(object sender, EventArgs e)
        {
            // Needs both folders and a width of at least 10.
            if ("" == inFolderName || "" == outFolderName || 10 > chgWidth)
            {
                return;
            }

            int i;

            // 対象ファイル分ループ
            ResizeControlThread rct = new ResizeControlThread();

            ArrayList arylstIn  = new ArrayList();
            ArrayList arylstOut = new ArrayList();

            i = 0;
            // The count check is needed because a do-while runs its body at least once and would
            // otherwise read index 0 of an empty list.
            if (listBox1.Items.Count > 0)
            {
                // 処理対象ファイルがいるときだけ
                do
                {
                    arylstIn.Add(listBox1.Items[i]);
                    i++;
                } while (i < listBox1.Items.Count);
            }


            i = 0;
            // If no output folder was set when the list was built, listBox2 may hold old entries
            // or none, so its count can differ from listBox1's.
            if (listBox2.Items.Count > 0)
            {
                // 処理対象ファイルがいるときだけ
                do
                {
                    arylstOut.Add(listBox2.Items[i]);
                    i++;
                } while (i < listBox2.Items.Count);
            }

            // inList and outList are handed over as parallel lists: source i goes with output i.
            rct.inList  = arylstIn;
            rct.outList = arylstOut;

            rct.sz = chgWidth;
            rct.quality = quality;

            // The batch runs from a modal Executing dialog, which receives rct through ot.
            Executing exec = new Executing();
            exec.ot = rct;
            
            exec.ShowDialog();
        }

        /// <summary>
        /// 「選択ファイルのみ実行」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExecOne_Click(object sender, EventArgs e)
        {
            // listBox1.Text is empty when nothing is selected.
            if ("" == inFolderName || "" == outFolderName || "" == listBox1.Text)
            {
                return;
            }
            
            // listBox2.Text is the output path whose selection was synced to listBox1's by
            // updatePreview.
            resizeSave(listBox1.Text, listBox2.Text);
        }

        /// ファイル→終了
        /// <summary>
        /// フォームを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application's message loop when it is the main form.
            Close();
        }

        /// 画面左上の「ファイル」
        /// <summary>
        /// フォームを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ファイルToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// サブフォルダ作成チェックボックスの状態変更イベント時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkCreSub_CheckedChanged(object sender, EventArgs e)
        {
            // 文字列更新を行う
            updateFileList();
        }

        /// <summary>
        /// プレフィックスの更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPrefix_Leave(object sender, EventArgs e)
        {
            // The prefix is stored only when the box loses focus, and the output list is then
            // rebuilt with it.
            prefix = textPrefix.Text;
            updateFileList();

        }

        /// <summary>
        /// 変換後サイズの変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPixel_Leave(object sender, EventArgs e)
        {
            // pixelのチェック
            try
            {
                // Convert.ToInt32 throws FormatException for text that is not a number and
                // OverflowException for values outside the int range.
                int tmpi = Convert.ToInt32(textPixel.Text);
                if (10 > tmpi)
                {
                    // A value below 10 is thrown as a FormatException so that it shares the same
                    // message and handler.
                    throw new FormatException();
                }

                chgWidth = tmpi;

            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("10以上の数字で入力してください");
                // Focus returns to the box and chgWidth keeps its previous value.
                textPixel.Focus();
                return;
            }
            

            // プレビュー表示
            updatePreview();
        }

        /// <summary>
        /// クオリティの変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textQuality_Leave(object sender, EventArgs e)
        {
            // qualityのチェック
            try
            {
                int tmpi = Convert.ToInt32(textQuality.Text);
                if (0 > tmpi  ||   100 < tmpi)
                {
                    // Values outside 0 to 100 are rejected the same way as text that is not a
                    // number.
                    throw new FormatException();
                }

                quality = tmpi;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // quality keeps its previous value, and no preview is redrawn.
                MessageBox.Show("0以上100以下の数字で入力してください");
                textQuality.Focus();
                return;
            }

            // プレビュー表示
            updatePreview();
        }

        /// <summary>
        /// 終了ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEnd_Click_1(object sender, EventArgs e)
        {
            // Closes the form the same way the menu handlers do.
            Close();
        }

        /// <summary>
        /// フォームのサイズ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            int mainHmg;
            int mainWmg;

            // 画像プレビューエリアの大きさ変更
            mainWmg = -20 - panelImageBase.Left;
            // The panel is kept 20 px short of the form's right edge: with Left 262 and a form
            // width of 955, the width becomes 955-20-262 = 673.
            panelImageBase.Width  = this.Width + mainWmg;

            mainHmg = -30 - panelImageBase.Top;
            // The panel keeps a 30 px bottom margin: with Top 234 and a form height of 730, the
            // height becomes 730-30-234 = 466.
            panelImageBase.Height  = this.Height + mainHmg;

            // 詳細情報エリアの大きさ変更
            mainHmg = -30 - textDetail.Top;
            // The details box shares the same 30 px bottom margin, measured from its own Top.
            textDetail.Height  = this.Height + mainHmg;
        }

        /// <summary>
        /// 入力欄からフォーカスが移動した時
        /// 変換元の内容を検査する
        ///  入力フォルダの指定はテキストボックスに直接入力可能にしている。
        ///  そのためファイル一覧作成チェックを実装しておく
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textInf_Leave(object sender, EventArgs e)
        {
            // The field is reset first, so the placeholder text or a failed check leaves no source
            // folder set.
            inFolderName     = "";
            if ("フォルダを指定してください" != textInf.Text)
            {
                inFolderName     = textInf.Text;

                // For a folder that fails DirUtils.checkDir, both lists and the count are cleared
                // so the old folder's files cannot be run.
                if (false == DirUtils.checkDir(textInf.Text))
                {
                    // 前のフォルダの一覧は使わない
                    inFolderName     = "";
                    listBox1.Items.Clear();
                    listBox2.Items.Clear();
                    labelFileCount.Text = "0";
                    MessageBox.Show("存在しないフォルダです");
                    textInf.Focus();
                    return;
                }

                // ファイル一覧更新
                updateFileList();
            }
        }

        /// <summary>
        /// 出力フォルダ入力欄から入力フォーカスが
        /// 離れるときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textOutf_Leave(object sender, EventArgs e)
        {
            // 未指定のままなら出力ディレクトリ未指定とする。存在はチェックしない(保存時に作成する)
            outFolderName = "";
            // The placeholder text means the output folder was not given; any other text is taken
            // as-is without checking that it exists.
            if ("フォルダを指定してください" != textOutf.Text)
            {
                outFolderName = textOutf.Text;
            }

            // ファイル一覧更新
            updateFileList();
        }


    }
}
