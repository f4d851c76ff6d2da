/*
 * Drives a real, shown FA_Frame the way a user would and checks what it draws. Controls are found
 * by name anywhere in the window, mouse clicks reach the canvas by calling its protected
 * OnMouseClick, and colours are read by rendering a control to a bitmap. The naucene helper puts
 * five red and five blue points on the canvas and presses the training button. Three tests start
 * from that trained window and check clearing, shading and the error graph.
 */
namespace Repartition_Aproximation.Tests
{
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;
    using ZedGraph;

    /// <summary>
    /// The main window's jobs, through FA_Frame as Program.Main creates it.
    /// </summary>
    public class FA_FrameTests
    {
        private static T najdi<T>(Control okno, string meno) where T : Control
        {
            // Find with searchAll true also looks inside nested controls; a missing name leaves
            // the array empty, so [0] throws and the test fails there.
            return (T)okno.Controls.Find(meno, true)[0];
        }

        /// <summary>
        /// OnMouseClick is protected; it gets the click as the mouse would give it.
        /// </summary>
        private static void klikni(Control platno, MouseButtons tlacidlo, int x, int y)
        {
            // Calls the handler directly, with a click count of 1 and a wheel delta of 0, so no
            // real mouse input or window message is needed.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(platno, new object[] { new MouseEventArgs(tlacidlo, 1, x, y, 0) });
        }

        private static Color farba(Control platno, int x, int y)
        {
            // The bitmap is the control's full size, so x and y must lie inside Width and Height
            // or GetPixel throws.
            using (Bitmap obrazok = new Bitmap(platno.Width, platno.Height))
            {
                platno.DrawToBitmap(obrazok, new Rectangle(0, 0, platno.Width, platno.Height));
                return obrazok.GetPixel(x, y);
            }
        }

        /// <summary>
        /// Red points around (150, 150), blue ones around (550, 350), then "Nauč sieť".
        /// </summary>
        private static FA_Frame naucene()
        {
            FA_Frame okno = new FA_Frame();
            // Showing the window creates its controls before any click or render.
            okno.Show();
            GraphicsControl platno = najdi<GraphicsControl>(okno, "graphicsControl1");
            for (int i = 0; i < 5; i++)
            {
                // For i from 0 to 4, the red points run from (110, 190) to (190, 110) through
                // (150, 150), and the blue ones run from (510, 390) to (590, 310) through (550,
                // 350).
                klikni(platno, MouseButtons.Left, 110 + 20 * i, 190 - 20 * i);
                klikni(platno, MouseButtons.Right, 510 + 20 * i, 390 - 20 * i);
            }
            // PerformClick runs the handler synchronously, so all 2000 iterations finish before
            // the window is returned.
            najdi<Button>(okno, "naucButton").PerformClick();
            return okno;
        }

        [Fact]
        public void oknoUkazePlatnoPocetAVymazat()
        {
            using (FA_Frame okno = new FA_Frame())
            {
                okno.Show();
                FA_Control body = najdi<FA_Control>(okno, "fA_Control1");
                Assert.True(najdi<GraphicsControl>(okno, "graphicsControl1").Visible);
                Assert.Equal("Počet bodov:", najdi<Control>(okno, "label1").Text);
                Assert.Equal("Vymazať", najdi<Button>(okno, "vynulujButton").Text);
                Assert.True(body.ClientRectangle.Contains(najdi<Control>(okno, "label1").Bounds));
                Assert.True(body.ClientRectangle.Contains(najdi<Button>(okno, "vynulujButton").Bounds));
            }
        }

        [Fact]
        public void klikPridaBodPodlaTlacidla()
        {
            using (FA_Frame okno = new FA_Frame())
            {
                okno.Show();
                GraphicsControl platno = najdi<GraphicsControl>(okno, "graphicsControl1");
                klikni(platno, MouseButtons.Left, 360, 240);
                klikni(platno, MouseButtons.Right, 600, 400);
                // A middle click must add nothing, which is why the count below is 2.
                klikni(platno, MouseButtons.Middle, 100, 100);
                FA_Control body = najdi<FA_Control>(okno, "fA_Control1");
                Assert.Equal(2, body.nPoints);
                Assert.Equal(new double[] { 0.5, 0.5, 0 }, body.getPointList()[0]);
                Assert.Equal(1.0, body.getPointList()[1][2]);
                Assert.Equal("2", najdi<Control>(okno, "nPointsLabel").Text);
                // The pixel 3 px from the click centre still lies inside a point of PointSize 20.
                Assert.Equal(Color.Red.ToArgb(), farba(platno, 363, 243).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), farba(platno, 603, 403).ToArgb());
            }
        }

        [Fact]
        public void vymazatZmazeBodyATienovanie()
        {
            using (FA_Frame okno = naucene())
            {
                najdi<Button>(okno, "vynulujButton").PerformClick();
                Assert.Equal(0, najdi<FA_Control>(okno, "fA_Control1").nPoints);
                Assert.Equal("0", najdi<Control>(okno, "nPointsLabel").Text);
                // (150, 150) is the centre of the third red point, so the background colour there
                // shows that both the point and the shading are gone.
                Assert.Equal(Color.PeachPuff.ToArgb(), farba(najdi<GraphicsControl>(okno, "graphicsControl1"), 150, 150).ToArgb());
            }
        }

        [Fact]
        public void naucSietTienujePlatnoPodlaBodov()
        {
            using (FA_Frame okno = naucene())
            {
                GraphicsControl platno = najdi<GraphicsControl>(okno, "graphicsControl1");
                Color cervena = farba(platno, 145, 145);
                Color modra = farba(platno, 545, 345);
                // Loose bounds accept any strong red tint, because the trained network's exact
                // shade varies with its random start.
                Assert.True(cervena.R > 200 && cervena.G < 180 && cervena.B < 180, cervena.ToString());
                Assert.True(modra.B > modra.R && modra.B > modra.G, modra.ToString());
            }
        }

        [Fact]
        public void grafUkazeKlesajucuChybu()
        {
            using (FA_Frame okno = naucene())
            {
                CurveList krivky = najdi<ZedGraphControl>(okno, "zgc").GraphPane.CurveList;
                Assert.Single(krivky);
                Assert.Equal(Color.Red.ToArgb(), krivky[0].Color.ToArgb());
                // The first X is 1 because the handler counts iterations from 1.
                Assert.Equal(1.0, krivky[0].Points[0].X);
                Assert.True(krivky[0].Points[krivky[0].Points.Count - 1].Y < krivky[0].Points[0].Y);
            }
        }

        [Fact]
        public void naucBezBodovNepadne()
        {
            using (FA_Frame okno = new FA_Frame())
            {
                okno.Show();
                najdi<Button>(okno, "naucButton").PerformClick();
                Assert.Empty(najdi<ZedGraphControl>(okno, "zgc").GraphPane.CurveList);
            }
        }
    }
}
