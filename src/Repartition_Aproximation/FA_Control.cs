/*
 * Wraps a GraphicsControl with a label showing how many points have been placed and a button that
 * clears them. The label is updated in OnPaint, which runs when GraphicsControl refreshes its
 * parent after each click. vykresli forwards the stored PointSize before asking the inner control
 * to draw a network's classification.
 */
namespace Repartition_Aproximation
{
    using System.Windows.Forms;
    using NeuralNetworks.Networks;

    public class FA_Control : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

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
            this.label1 = new System.Windows.Forms.Label();
            this.nPointsLabel = new System.Windows.Forms.Label();
            this.vynulujButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.graphicsControl1 = new Repartition_Aproximation.GraphicsControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 496);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Počet bodov:";
            // 
            // nPointsLabel
            // 
            this.nPointsLabel.AutoSize = true;
            this.nPointsLabel.Location = new System.Drawing.Point(92, 496);
            this.nPointsLabel.Name = "nPointsLabel";
            this.nPointsLabel.Size = new System.Drawing.Size(0, 13);
            this.nPointsLabel.TabIndex = 2;
            // 
            // vynulujButton
            // 
            this.vynulujButton.Location = new System.Drawing.Point(170, 491);
            this.vynulujButton.Name = "vynulujButton";
            this.vynulujButton.Size = new System.Drawing.Size(75, 23);
            this.vynulujButton.TabIndex = 3;
            this.vynulujButton.Text = "Vymazať";
            this.vynulujButton.UseVisualStyleBackColor = true;
            this.vynulujButton.Click += new System.EventHandler(this.vynulujButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(133, 489);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 25);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(285, 489);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(2, 25);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // graphicsControl1
            // 
            this.graphicsControl1.BackColor = System.Drawing.Color.PeachPuff;
            this.graphicsControl1.Location = new System.Drawing.Point(0, 0);
            this.graphicsControl1.MaximumSize = new System.Drawing.Size(720, 480);
            this.graphicsControl1.MinimumSize = new System.Drawing.Size(720, 480);
            this.graphicsControl1.Name = "graphicsControl1";
            this.graphicsControl1.PointSize = 20;
            this.graphicsControl1.Size = new System.Drawing.Size(720, 480);
            this.graphicsControl1.TabIndex = 9;
            // 
            // FA_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.graphicsControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.vynulujButton);
            this.Controls.Add(this.nPointsLabel);
            this.Controls.Add(this.label1);
            this.Name = "FA_Control";
            this.Size = new System.Drawing.Size(719, 524);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public FA_Control()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// zmazBody already repaints the inner control. Refreshing this control as well reruns
        /// OnPaint, so the count label drops to 0.
        /// </summary>
        private void vynulujButton_Click(object sender, System.EventArgs e)
        {
            graphicsControl1.zmazBody();
            this.Refresh();
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            nPointsLabel.Text = graphicsControl1.points.Count.ToString();
        }
        /// <summary>
        /// Returns the inner control's live list, so later clicks and clears show up through the
        /// same reference.
        /// </summary>
        public System.Collections.Generic.List<double[]> getPointList()
        {
            return graphicsControl1.points;
        }
        public int PointSize
        {
            get
            {
                return pointSize;
            }
            set
            {
                pointSize = value;
            }
        }
        public int nPoints
        {
            get
            {
                return graphicsControl1.points.Count;
            }
        }

        /// <summary>
        /// pointSize stays 0 until PointSize is set, and GraphicsControl.vykresli divides the
        /// control's size by it. PointSize must therefore be given a positive value before this is
        /// called.
        /// </summary>
        public void vykresli(feedForwardNetwork siet)
        {

            //nastav velkost bodu
            graphicsControl1.PointSize = pointSize;
            //vykreslim
            graphicsControl1.vykresli(siet);
        }
        private Label label1;
        private Label nPointsLabel;
        private Button vynulujButton;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GraphicsControl graphicsControl1;
        private int pointSize;
        public bool naucenaSiet;
    }
}
