/*
 * Shows a small fixed progress dialog that starts the conversion thread `ot` when it appears, then
 * polls it every 100 ms to update the label, show any queued errors and close once the processed
 * count reaches the input list size; `ot` must be set before the form is shown.
 */
using System;
using System.Windows.Forms;

using ResizeFactory;

namespace PictUp
{
    /// <summary>
    /// 全ファイル一括実行の進捗を表示し、終わったら閉じます
    /// </summary>
    public class Executing : Form
    {
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        // 変換処理
        public ResizeControlThread ot;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Executing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelProgress = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(12, 20);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(100, 12);
            this.labelProgress.TabIndex = 0;
            this.labelProgress.Text = "処理中";
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Executing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 52);
            this.Controls.Add(this.labelProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Executing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "処理中";
            this.Shown += new System.EventHandler(this.Executing_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 表示された時に変換を開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Executing_Shown(object sender, EventArgs e)
        {
            ot.start();
            timer1.Start();
        }

        /// <summary>
        /// 進捗を表示し、エラーがあれば知らせ、全ファイル終わったら閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps `MessageBox.Show`'s modal loop from firing further
            // ticks while errors are displayed; it restarts at the end unless the form closes.
            timer1.Stop();

            // 件数を先に読む (エラーは件数より先に積まれる)
            bool done = ot.count >= ot.inList.Count;
            labelProgress.Text = "処理中 " + ot.count + " / " + ot.inList.Count;

            while (0 < ot.errQueue.Count)
            {
                MessageBox.Show("エラーが発生しました\r\n" + ot.errQueue.Dequeue());
            }

            // Closing only after the error loop means errors queued before the final count are
            // still reported.
            if (done)
            {
                Close();
                return;
            }
            timer1.Start();
        }
    }
}
