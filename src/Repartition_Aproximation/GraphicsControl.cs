/*
 * Lets the user place points of two classes with the mouse and, once a feed-forward network is
 * supplied, paints that network's decision regions beneath them. vykresli samples the network once
 * per square cell and stores a class for each cell. OnPaint draws those cells only while
 * suVysledky is set, then draws the points on top. Adding or clearing points resets the flag, so
 * stale regions vanish until vykresli runs again.
 */
namespace Repartition_Aproximation
{
    using NeuralNetworks.Networks;

    public class GraphicsControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        protected int pointSize;
        /// <summary>
        /// Each entry is {x / Width, y / Height, class}, with class 0 for a left click and 1 for a
        /// right click.
        /// </summary>
        public System.Collections.Generic.List<double[]> points;
        /// <summary>
        /// Rows-by-columns grid of cell classes written by vykresli: 0.0, 1.0, or 0.5 for an
        /// undecided output.
        /// </summary>
        protected double[][] vysledky;
        /// <summary>
        /// Set only by vykresli and cleared by a new point or by zmazBody. OnPaint reads vysledky
        /// only while this is true.
        /// </summary>
        private bool suVysledky;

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
            this.SuspendLayout();
            // 
            // GraphicsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.MaximumSize = new System.Drawing.Size(720, 480);
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "GraphicsControl";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);

        }

        #endregion
        
        public GraphicsControl()
        {
            InitializeComponent();
            points = new System.Collections.Generic.List<double[]>();
            pointSize = 20;
        }
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            int color = 0;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                color = 0;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                color = 1;
            }
            if ((e.Button != System.Windows.Forms.MouseButtons.Right) && (e.Button !=
       System.Windows.Forms.MouseButtons.Left))
            {
                return;
            }
            // Dividing by Width and Height stores the position as a fraction of the control's
            // size. For example, a click at (360, 120) on the 720x480 control becomes (0.5, 0.25),
            // the same scale as the inputs vykresli feeds the network.
            points.Add(new double[] { (double)e.X / Width, (double)e.Y / Height, color }
           );

            //draw on my parent (FA_Control) coz we need to refresh then next coords
            Parent.Refresh();
            // The grid was computed for the previous set of points, so it is hidden from now on.
            suVysledky = false;
            this.Refresh();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs evt)
        {
            System.Drawing.Graphics g = evt.Graphics;
            System.Drawing.Brush mBrush;
            System.Drawing.Color farba = System.Drawing.Color.Red;
            //pokial net je naucena, tak chceme zobrazit vysledky
            if (suVysledky)
            {
                //ziskame si rozmery polia
                int pocetRiadkov = vysledky.GetLength(0);
                int pocetStlpcov = vysledky[0].Length;
                //cyklus zobrazi na obrazovku bitu
                for (int riadok = 0; riadok < pocetRiadkov; riadok++)
                {
                    for (int stlpec = 0; stlpec < pocetStlpcov; stlpec++)
                    {
                        // Each value is matched exactly against the three codes vykresli writes.
                        // Red and blue cells use alpha 120, so they are drawn translucent.
                        if (vysledky[riadok][stlpec] == 0.0)
                        {
                            farba = System.Drawing.Color.FromArgb(120, System.Drawing.Color.Red);
                        }
                        if (vysledky[riadok][stlpec] == 1.0)
                        {
                            farba = System.Drawing.Color.FromArgb(120, System.Drawing.Color.Blue);
                        }
                        if (vysledky[riadok][stlpec] == 0.5)
                        {
                            farba = System.Drawing.Color.Olive;
                        }
                        mBrush = new System.Drawing.SolidBrush(farba);
                        //vykreslim "pixel" 
                        g.FillRectangle(mBrush, stlpec * pointSize, riadok * pointSize, pointSize, pointSize);
                        mBrush.Dispose();
                    }
                }
            }
            //vykreslenie tych bodov co sme vyskladali mysou - to po naucini tam budu
            foreach (double[] point in points)
            {
                // Any class other than 0 is drawn blue. The ellipse's top-left corner, not its
                // centre, sits at the clicked position.
                if (point[2] == 0.0)
                {
                    farba = System.Drawing.Color.Red;
                }
                else
                {
                    farba = System.Drawing.Color.Blue;
                }
                mBrush = new System.Drawing.SolidBrush(farba);
                //size 7x7
                g.FillEllipse(mBrush, (int)(point[0] * Width), (int)(point[1] * Height), 7, 7);
                mBrush.Dispose();
            }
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
        /// <summary>
        /// zmaze vsetky body a prekresli
        /// </summary>
        public void zmazBody()
        {
            points.Clear();
            suVysledky = false;
            this.Refresh();
        }

        /// <summary>
        /// nakresli podla zadanej siete(i) obrazok, ktory zobrazuje ako klasifikuje...
        /// </summary>
        /// <param name="siet">siet</param>
        public void vykresli(feedForwardNetwork siet)
        {
            //urcim pocet stvorcekov v riadku a stlpci (pointSize)
            int pocetRiadkov = Height / pointSize;
            // Integer division drops any leftover strip. With the fixed 720x480 size, pointSize 20
            // gives 24 rows and 36 columns. pointSize 50 gives 9 rows and 14 columns, leaving 30
            // and 20 pixels unsampled.
            vysledky = new double[pocetRiadkov][];

            //urcim pocet stltpcov
            int pocetStlpcov = Width / pointSize;
            double x, y, vystupSiete;//pomocna premenna
            for (int poc = 0; poc < vysledky.GetLength(0); poc++)
            {
                vysledky[poc] = new double[pocetStlpcov];
            }

            int pocetBitov = 0;
            for (int riadok = 0; riadok < pocetRiadkov; riadok++)
            {
                for (int stlpec = 0; stlpec < pocetStlpcov; stlpec++)
                {
                    //najde stred pixela a prebehne ho sietou
                    x = (double)(stlpec * pointSize + pointSize / 2) / Width;
                    // This is the cell centre as a fraction of the size, e.g. 10/720 and 10/480
                    // for row 0, column 0 at pointSize 20. pointSize / 2 is integer division, so a
                    // size of 15 uses an offset of 7.
                    y = (double)(riadok * pointSize + (pointSize / 2)) / Height;
                    // Only the first network output is used. The inputs are on the same 0 to 1
                    // scale as the stored points.
                    vystupSiete = siet.output(new double[] { x, y })[0];
                    //podla vystupu potom zaradim do aproximacie 0, alebo 1, alebo 0.5 - tu uz je mozne robit aj nedoucene body... 
                    if (vystupSiete < 0.40)
                    {
                        // Below 0.40 counts as class 0 and above 0.60 as class 1. Anything in
                        // between, including exactly 0.40 or 0.60, becomes 0.5; e.g. an output of
                        // 0.55 is painted olive.
                        vysledky[riadok][stlpec] = 0.0;
                    }
                    else
                        if (vystupSiete > 0.60)
                        {
                            vysledky[riadok][stlpec] = 1.0;
                        }
                        else
                        {
                            vysledky[riadok][stlpec] = 0.5;
                        }


                    pocetBitov++;

                }
            }
            suVysledky = true;
            this.Refresh();
        }
    } 
}
