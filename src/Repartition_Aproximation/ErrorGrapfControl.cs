/*
 * Hosts a ZedGraph chart for plotting a list of points. The constructor sets the axis titles,
 * turns off zooming and applies gradient fills. Each zobrazGraf call replaces whatever curve was
 * shown with a single red line over a logarithmic X axis, then rescales the axes and redraws.
 */
namespace Repartition_Aproximation
{
    using ZedGraph;
    using System.Linq;

    public class ErrorGrapfControl:System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private ZedGraphControl zgc;

       public ErrorGrapfControl():base()
        {
            // InitializeComponent must run first because it creates zgc, which every following
            // line configures.
            InitializeComponent();
            /**
             * Nastavovacia cast
             */
            GraphPane graphPane = zgc.GraphPane;
            graphPane.Title.Text = "";
            graphPane.XAxis.Title.Text = "Iterácia";
            graphPane.YAxis.Title.Text = "Chyba siete";
            zgc.IsEnableHZoom = false;
            zgc.IsEnableVZoom = false;
            graphPane.Chart.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.LightGoldenrodYellow, 45.0f);
            graphPane.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.SlateGray, 45.0f);
        }

        /// <summary>
        /// Clears CurveList first, so only the curve from the latest list is shown. The returned
        /// LineItem lets the caller restyle that curve afterwards.
        /// </summary>
        public LineItem zobrazGraf(PointPairList list)
        {
            /**
             * VYMAZ vsetky krivky
             */
            zgc.GraphPane.CurveList.Clear();
            
            /**
             * ulozim si ako GraphPane
             */
            GraphPane pane = zgc.GraphPane;
            /**
             * Update the control
             */
            zgc.Refresh( );                       
            zgc.AxisChange( );
            /**
             * Pridam krivku s informaciou o chybe
             */
            
            if(pane.CurveList.Count()>1)
            {
                pane.CurveList.RemoveAt(1);
            }
              // SymbolType.None draws the points as a plain connected line with no marker at each
              // point.
              LineItem grCurve = pane.AddCurve("", list, System.Drawing.Color.Red, SymbolType.None);

            /**
             * Nastavi os X na logaritmicku mierku
             */
            pane.XAxis.Type = AxisType.Log;

            // Update control dimensions
            pane.AxisChange( );                   
            /// Update the control
            zgc.Refresh( );                       
            return grCurve;
}

        /// <summary>
        /// Releases the designer container. zgc is a child control, so base.Dispose disposes it
        /// along with the other Controls.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zgc = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zgc
            // 
            this.zgc.Location = new System.Drawing.Point(0, 0);
            this.zgc.Name = "zgc";
            this.zgc.ScrollGrace = 0D;
            this.zgc.ScrollMaxX = 0D;
            this.zgc.ScrollMaxY = 0D;
            this.zgc.ScrollMaxY2 = 0D;
            this.zgc.ScrollMinX = 0D;
            this.zgc.ScrollMinY = 0D;
            this.zgc.ScrollMinY2 = 0D;
            this.zgc.Size = new System.Drawing.Size(719, 483);
            this.zgc.TabIndex = 0;
            // 
            // ErrorGrapfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zgc);
            this.Name = "ErrorGrapfControl";
            this.Size = new System.Drawing.Size(719, 524);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
