namespace GreekEjReadUI
{
    partial class EjReadResultForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lvTotals = new System.Windows.Forms.ListView();
            this.colLabel = new System.Windows.Forms.ColumnHeader();
            this.colTotal = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvTotals
            // 
            this.lvTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLabel,
            this.colTotal});
            this.lvTotals.FullRowSelect = true;
            this.lvTotals.Location = new System.Drawing.Point(12, 12);
            this.lvTotals.Name = "lvTotals";
            this.lvTotals.Size = new System.Drawing.Size(300, 240);
            this.lvTotals.View = System.Windows.Forms.View.Details;
            // 
            // colLabel
            // 
            this.colLabel.Text = "Total";
            this.colLabel.Width = 200;
            // 
            // colTotal
            // 
            this.colTotal.Text = "Count";
            this.colTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTotal.Width = 80;
            // 
            // EjReadResultForm
            // 
            this.ClientSize = new System.Drawing.Size(324, 264);
            this.Controls.Add(this.lvTotals);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EjReadResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EJ read result";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvTotals;
        private System.Windows.Forms.ColumnHeader colLabel;
        private System.Windows.Forms.ColumnHeader colTotal;
    }
}
