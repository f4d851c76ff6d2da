/*
 * Builds and shows the main window, whose button turns the canvas's points into training data and
 * trains a network on them. The handler reads the points as { x, y, class } arrays, splits them
 * into two-value inputs and one-value targets, and trains a new 2-10-1 network for a fixed number
 * of iterations, keeping each iteration's mean squared error. The trained network then goes to the
 * canvas, the error list goes to the graph control, and the canvas is flagged as having a trained
 * network. Each click starts again from random weights, so two clicks on the same points can give
 * different results.
 */
namespace Repartition_Aproximation
{
    using System.Windows.Forms;
    using NeuralNetworks.Networks;
    using ZedGraph;

    /// <summary>
    /// Main window: the canvas on one tab, the error graph on the other, and the button that
    /// trains a network on the canvas's points and shows the result on both.
    /// </summary>
    public class FA_Frame : System.Windows.Forms.Form
    {
        /// <summary>
        /// 2 vstupy (x, y), jedna skryta vrstva, 1 vystup (trieda)
        /// </summary>
        private static readonly int[] velkostiVrstiev = { 2, 10, 1 };
        /// <summary>
        /// Each iteration adds one point to the error graph, so the graph gets 2000 points with X
        /// running from 1 to 2000.
        /// </summary>
        private const int pocetIteracii = 2000;
        private const double rychlostUcenia = 0.5;
        private System.ComponentModel.IContainer components;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.bodyTabPage = new System.Windows.Forms.TabPage();
            this.chybaTabPage = new System.Windows.Forms.TabPage();
            this.fA_Control1 = new Repartition_Aproximation.FA_Control();
            this.errorGrapfControl1 = new Repartition_Aproximation.ErrorGrapfControl();
            this.naucButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.bodyTabPage.SuspendLayout();
            this.chybaTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.bodyTabPage);
            this.tabControl1.Controls.Add(this.chybaTabPage);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(731, 556);
            this.tabControl1.TabIndex = 0;
            // 
            // bodyTabPage
            // 
            this.bodyTabPage.Controls.Add(this.fA_Control1);
            this.bodyTabPage.Location = new System.Drawing.Point(4, 22);
            this.bodyTabPage.Name = "bodyTabPage";
            this.bodyTabPage.Size = new System.Drawing.Size(723, 530);
            this.bodyTabPage.TabIndex = 0;
            this.bodyTabPage.Text = "Body";
            // 
            // chybaTabPage
            // 
            this.chybaTabPage.Controls.Add(this.errorGrapfControl1);
            this.chybaTabPage.Location = new System.Drawing.Point(4, 22);
            this.chybaTabPage.Name = "chybaTabPage";
            this.chybaTabPage.Size = new System.Drawing.Size(723, 530);
            this.chybaTabPage.TabIndex = 1;
            this.chybaTabPage.Text = "Chyba siete";
            // 
            // fA_Control1
            // 
            this.fA_Control1.Location = new System.Drawing.Point(0, 0);
            this.fA_Control1.Name = "fA_Control1";
            this.fA_Control1.PointSize = 20;
            this.fA_Control1.TabIndex = 0;
            // 
            // errorGrapfControl1
            // 
            this.errorGrapfControl1.Location = new System.Drawing.Point(0, 0);
            this.errorGrapfControl1.Name = "errorGrapfControl1";
            this.errorGrapfControl1.TabIndex = 0;
            // 
            // naucButton
            // 
            this.naucButton.Location = new System.Drawing.Point(8, 562);
            this.naucButton.Name = "naucButton";
            this.naucButton.Size = new System.Drawing.Size(75, 23);
            this.naucButton.TabIndex = 1;
            this.naucButton.Text = "Nauč sieť";
            this.naucButton.UseVisualStyleBackColor = true;
            this.naucButton.Click += new System.EventHandler(this.naucButton_Click);
            // 
            // FA_Frame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 592);
            this.Controls.Add(this.naucButton);
            this.Controls.Add(this.tabControl1);
            this.Name = "FA_Frame";
            this.Text = "Klasifikácia bodov neurónovou sieťou";
            this.tabControl1.ResumeLayout(false);
            this.bodyTabPage.ResumeLayout(false);
            this.chybaTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public FA_Frame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// nauci siet na bodoch z platna, podla nej vykresli platno a zobrazi graf chyby
        /// </summary>
        private void naucButton_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<double[]> body = fA_Control1.getPointList();
            //bez bodov sa nema co ucit
            if (body.Count == 0)
            {
                // With no points, nothing is trained or drawn, and the graph keeps no curve.
                return;
            }
            //bod je { x, y, trieda }
            double[][] vstupy = new double[body.Count][];
            double[][] ciele = new double[body.Count][];
            for (int poc = 0; poc < body.Count; poc++)
            {
                vstupy[poc] = new double[] { body[poc][0], body[poc][1] };
                // The target is the point's class value, which the sigmoid output can only
                // approach, since that output lies in 0..1.
                ciele[poc] = new double[] { body[poc][2] };
            }
            // A new network per click, so an earlier training run never carries over.
            feedForwardNetwork siet = new feedForwardNetwork(velkostiVrstiev);
            PointPairList chyby = new PointPairList();
            //iteracie od 1, lebo os X grafu je logaritmicka
            for (int iteracia = 1; iteracia <= pocetIteracii; iteracia++)
            {
                // train changes the weights after every sample and returns the mean of the squared
                // errors over all samples.
                chyby.Add(iteracia, siet.train(vstupy, ciele, rychlostUcenia));
            }
            fA_Control1.vykresli(siet);
            errorGrapfControl1.zobrazGraf(chyby);
            fA_Control1.naucenaSiet = true;
        }

        private TabControl tabControl1;
        private TabPage bodyTabPage;
        private TabPage chybaTabPage;
        private FA_Control fA_Control1;
        private ErrorGrapfControl errorGrapfControl1;
        private Button naucButton;
    }
}
