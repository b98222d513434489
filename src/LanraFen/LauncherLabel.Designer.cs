using System.Drawing;
using System.Windows.Forms;

namespace LanraFen
{
    partial class LauncherLabel : Label
    {
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Disposing components also releases the context menu; the image list and the current
        /// image are not part of it.
        /// </summary>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // LauncherLabel
            //
            this.AllowDrop = true;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ForeColor = Color.Black;
            this.ImageAlign = ContentAlignment.TopCenter;
            this.Padding = new Padding(0, 5, 0, 5);
            this.Size = new Size(95, 95);
            this.TextAlign = ContentAlignment.BottomCenter;
            this.Visible = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
