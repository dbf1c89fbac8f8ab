/*
 * Draws a pie chart by hand: each slice is approximated by a polygon made from the centre point
 * and points spaced along the arc, then outlined or filled with ordinary Graphics polygon calls.
 * Form1_Paint runs on every repaint and draws one outlined slice nudged away from the centre, plus
 * four filled slices that together go round the circle. FillPie and DrawPie build the same points
 * and differ only in the final Graphics call. Angles are in degrees, and x, y is the pie's centre,
 * not a bounding-box corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawPie_CS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in InitializeComponent and set as the form's Menu.
        /// </summary>
        private MainMenu mainMenu1;

        public Form1()
        {
            // Must run first, because it creates mainMenu1 and subscribes Form1_Paint to Paint.
            InitializeComponent();
            this.MinimizeBox = false;
        }

        private void FillPie(Graphics g, SolidBrush solidBrush,
            int x, int y, int width, int height,
            double startAngle, double endAngle)
        {
            double[] xPos = new double[12];
            double[] yPos = new double[12];
            // The arc is cut into ten equal steps, so 11 points are computed; for 121 to 260
            // degrees each step is 13.9 degrees.
            double angle = (endAngle - startAngle) / 10.0;
            double currentAngle = startAngle;

            for (int count = 0; count <= 10; count++)
            {
                // Math.PI / 180 converts degrees to radians. width / 2 is integer division, so a
                // width of 101 gives a radius of 50.
                xPos[count] = x +
                   Math.Cos(currentAngle * (Math.PI / 180)) * (width / 2);
                // Screen y grows downward, so increasing angles move clockwise on screen.
                yPos[count] = y +
                   Math.Sin(currentAngle * (Math.PI / 180)) * (height / 2);
                currentAngle += angle;
            }

            // Index 11 is set straight from endAngle, so the last vertex lands on the end angle
            // even if adding the step ten times drifts slightly.
            xPos[11] = x +
               Math.Cos(endAngle * (Math.PI / 180)) * (width / 2);
            yPos[11] = y +
               Math.Sin(endAngle * (Math.PI / 180)) * (height / 2);
            // The centre comes first so the polygon closes through it, giving the wedge shape; the
            // int casts truncate toward zero.
            Point[] myArray =
            {
                new Point(x, y),
                new Point((int)xPos[0], (int)yPos[0]),
                new Point((int)xPos[1], (int)yPos[1]),
                new Point((int)xPos[2], (int)yPos[2]),
                new Point((int)xPos[3], (int)yPos[3]),
                new Point((int)xPos[4], (int)yPos[4]),
                new Point((int)xPos[5], (int)yPos[5]),
                new Point((int)xPos[6], (int)yPos[6]),
                new Point((int)xPos[7], (int)yPos[7]),
                new Point((int)xPos[8], (int)yPos[8]),
                new Point((int)xPos[9], (int)yPos[9]),
                new Point((int)xPos[10], (int)yPos[10]),
                new Point((int)xPos[11], (int)yPos[11])
            };
            g.FillPolygon(solidBrush, myArray);
        }

        private void DrawPie(Graphics g, Pen pen,
            int x, int y, int width, int height,
            double startAngle, double endAngle)
        {
            double[] xPos = new double[12];
            double[] yPos = new double[12];
            double angle = (endAngle - startAngle) / 10.0;
            double currentAngle = startAngle;

            for (int count = 0; count <= 10; count++)
            {
                xPos[count] = x +
                   Math.Cos(currentAngle * (Math.PI / 180)) * (width / 2);
                yPos[count] = y +
                   Math.Sin(currentAngle * (Math.PI / 180)) * (height / 2);
                currentAngle += angle;
            }

            xPos[11] = x +
               Math.Cos(endAngle * (Math.PI / 180)) * (width / 2);
            yPos[11] = y +
               Math.Sin(endAngle * (Math.PI / 180)) * (height / 2);
            Point[] myArray =
            {
                new Point(x, y),
                new Point((int)xPos[0], (int)yPos[0]),
                new Point((int)xPos[1], (int)yPos[1]),
                new Point((int)xPos[2], (int)yPos[2]),
                new Point((int)xPos[3], (int)yPos[3]),
                new Point((int)xPos[4], (int)yPos[4]),
                new Point((int)xPos[5], (int)yPos[5]),
                new Point((int)xPos[6], (int)yPos[6]),
                new Point((int)xPos[7], (int)yPos[7]),
                new Point((int)xPos[8], (int)yPos[8]),
                new Point((int)xPos[9], (int)yPos[9]),
                new Point((int)xPos[10], (int)yPos[10]),
                new Point((int)xPos[11], (int)yPos[11])
            };
            // Only the outline is drawn; the polygon is otherwise identical to FillPie's.
            g.DrawPolygon(pen, myArray);
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {

            // Its centre (130,165) is offset by (10,5) from the filled slices' centre, so this
            // 0–45 outline sits apart from the green slice that starts at 46 degrees.
            DrawPie(e.Graphics, new Pen(System.Drawing.Color.Red), 130, 165, 100, 100,
                0.0, 45.0);
            // The filled ranges leave one-degree gaps (90 to 91, 120 to 121, 260 to 261), so no
            // two filled slices overlap.
            FillPie(e.Graphics, new SolidBrush(System.Drawing.Color.Green), 120, 160, 100, 100,
                46.0, 90.0);
            FillPie(e.Graphics, new SolidBrush(System.Drawing.Color.Yellow), 120, 160, 100, 100,
                91.0, 120.0);
            FillPie(e.Graphics, new SolidBrush(System.Drawing.Color.Blue), 120, 160, 100, 100,
                121.0, 260.0);
            FillPie(e.Graphics, new SolidBrush(System.Drawing.Color.Red), 120, 160, 100, 100,
                261.0, 360.0);
        }

    }
}
