namespace RalsaTra
{
    public partial class frmOnlineExam : global::System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblquestion = new System.Windows.Forms.Label();
            this.grpchoices = new System.Windows.Forms.GroupBox();
            this.rdoa = new System.Windows.Forms.RadioButton();
            this.rdob = new System.Windows.Forms.RadioButton();
            this.rdoc = new System.Windows.Forms.RadioButton();
            this.rdod = new System.Windows.Forms.RadioButton();
            this.btnnext = new System.Windows.Forms.Button();
            this.grpchoices.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblquestion
            // 
            this.lblquestion.Font = new System.Drawing.Font("Tahoma", 11.0f);
            this.lblquestion.Location = new System.Drawing.Point(12, 12);
            this.lblquestion.Name = "lblquestion";
            this.lblquestion.Size = new System.Drawing.Size(490, 120);
            // 
            // grpchoices
            // 
            this.grpchoices.Controls.Add(this.rdoa);
            this.grpchoices.Controls.Add(this.rdob);
            this.grpchoices.Controls.Add(this.rdoc);
            this.grpchoices.Controls.Add(this.rdod);
            this.grpchoices.Location = new System.Drawing.Point(12, 140);
            this.grpchoices.Name = "grpchoices";
            this.grpchoices.Size = new System.Drawing.Size(608, 150);
            this.grpchoices.Text = "Choose one answer";
            // 
            // rdoa
            // 
            this.rdoa.Location = new System.Drawing.Point(15, 25);
            this.rdoa.Name = "rdoa";
            this.rdoa.Size = new System.Drawing.Size(580, 25);
            this.rdoa.Tag = "a";
            // 
            // rdob
            // 
            this.rdob.Location = new System.Drawing.Point(15, 55);
            this.rdob.Name = "rdob";
            this.rdob.Size = new System.Drawing.Size(580, 25);
            this.rdob.Tag = "b";
            // 
            // rdoc
            // 
            this.rdoc.Location = new System.Drawing.Point(15, 85);
            this.rdoc.Name = "rdoc";
            this.rdoc.Size = new System.Drawing.Size(580, 25);
            this.rdoc.Tag = "c";
            // 
            // rdod
            // 
            this.rdod.Location = new System.Drawing.Point(15, 115);
            this.rdod.Name = "rdod";
            this.rdod.Size = new System.Drawing.Size(580, 25);
            this.rdod.Tag = "d";
            // 
            // btnnext
            // 
            this.btnnext.Location = new System.Drawing.Point(520, 300);
            this.btnnext.Name = "btnnext";
            this.btnnext.Size = new System.Drawing.Size(100, 30);
            this.btnnext.Text = "Next";
            this.btnnext.Click += new System.EventHandler(this.btnnext_Click);
            // 
            // frmOnlineExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(632, 342);
            this.Controls.Add(this.lblquestion);
            this.Controls.Add(this.grpchoices);
            this.Controls.Add(this.btnnext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmOnlineExam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LorviFen International Online Exam";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOnlineExam_FormClosed);
            this.grpchoices.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblquestion;
        private System.Windows.Forms.GroupBox grpchoices;
        private System.Windows.Forms.RadioButton rdoa;
        private System.Windows.Forms.RadioButton rdob;
        private System.Windows.Forms.RadioButton rdoc;
        private System.Windows.Forms.RadioButton rdod;
        private System.Windows.Forms.Button btnnext;
    }
}
