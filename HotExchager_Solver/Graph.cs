/*
 * Builds a fixed schematic as a list of Edge segments moved by an x/y shift, then paints it
 * together with two outlined boxes and gray marker lines. The first nine edges form the red side-0
 * loop and the rest form the blue side-1 loop, and Render depends on that order. With Animate off,
 * each edge is drawn in its side colour. With Animate on, each Render call moves a dash offset, so
 * calling it repeatedly makes the dashes appear to travel along the pipes.
 */
using System.Drawing;
using System.Collections;

namespace HotExchager_Solver
{
    class Graph
    {
        /// <summary>
        /// Edges in drawing order. Indices 0 to 8 must stay the side-0 loop because Render splits
        /// the list at index 9.
        /// </summary>
        ArrayList m_list;
        /// <summary>
        /// Dash offset for animation; it starts at 10000 and drops by one on each animated Render
        /// call.
        /// </summary>
        int m_offset;
        bool m_Animate;
        Color m_BackColor;
        float m_xShift;
        float m_yShift;

        public Graph(float xShift, float yShift)
        {
            m_offset = 10000;
            m_Animate = false;
            m_BackColor = Color.WhiteSmoke;

            m_xShift = xShift;
            m_yShift = yShift;
            //heater up pipes
            m_list = new ArrayList();
            // Side-0 points before shifting: p1 (20,64), p2 (320,64), p5 (320,138), p3 (143,138),
            // p6 (143,214), p4 (143,290), p8 (320,290), p9 (320,364), p10 (20,364).
            PointF p1 = new PointF(20 + m_xShift, 64 + m_yShift);
            PointF p2 = new PointF(320 + m_xShift, p1.Y);
            PointF p3 = new PointF(143 + m_xShift, 138 + m_yShift);
            PointF p4 = new PointF(p3.X, p3.Y + 152);
            PointF p5 = new PointF(p2.X, p3.Y);
            PointF p6 = new PointF(p3.X, (p3.Y + p4.Y) / 2);
            PointF p7 = new PointF(p1.X, p6.Y);
            PointF p8 = new PointF(p2.X, p4.Y);
            PointF p9 = new PointF(p2.X, p8.Y + (p5.Y - p2.Y));
            PointF p10 = new PointF(p1.X, p9.Y);

            m_list.Add(new Edge(p1, p2, (int)line_type.LINE, 0, 0.5));
            // The endpoints of each coil share X, which Edge needs in order to draw a coil at all.
            m_list.Add(new Edge(p2, p5, (int)line_type.SPRING, 0, 0.5));
            m_list.Add(new Edge(p5, p3, (int)line_type.LINE, 0, 0.5));
            m_list.Add(new Edge(p3, p6, (int)line_type.LINE, 0, 0.5));
            m_list.Add(new Edge(p6, p4, (int)line_type.LINE, 0, 0.5));
            m_list.Add(new Edge(p4, p8, (int)line_type.LINE, 0, 0.5));
            m_list.Add(new Edge(p8, p9, (int)line_type.SPRING, 0, 0.5));
            m_list.Add(new Edge(p9, p10, (int)line_type.LINE, 0, 0.7));
            m_list.Add(new Edge(p7, p6, (int)line_type.LINE, 0, 0.5));


            //heater down pipes
            PointF p11 = new PointF(648 + m_xShift, p1.Y);
            PointF p12 = new PointF(348 + m_xShift, p1.Y);
            PointF p13 = new PointF(450 + m_xShift, p3.Y);
            PointF p14 = new PointF(p13.X, p8.Y);
            PointF p15 = new PointF(p12.X, p3.Y);
            PointF p16 = new PointF(p12.X, p4.Y);
            PointF p17 = new PointF(p12.X, p4.Y + (p5.Y - p2.Y));
            PointF p18 = new PointF(p11.X, p10.Y);
            PointF p19 = new PointF(p13.X, p6.Y);
            PointF p20 = new PointF(p13.X + 200, p19.Y);

            // Side-1 coils sit at x 348, next to the side-0 coils at 320, and run upward (p15 to
            // p12, p17 to p16), while the side-0 coils run downward.
            m_list.Add(new Edge(p12, p11, (int)line_type.LINE, 1, 0.6));
            m_list.Add(new Edge(p15, p12, (int)line_type.SPRING, 1, 0.5));
            m_list.Add(new Edge(p13, p15, (int)line_type.LINE, 1, 0.5));

            m_list.Add(new Edge(p14, p19, (int)line_type.LINE, 1, 0.7));
            m_list.Add(new Edge(p19, p13, (int)line_type.LINE, 1, 0.7));
            m_list.Add(new Edge(p16, p14, (int)line_type.LINE, 1, 0.5));
            m_list.Add(new Edge(p17, p16, (int)line_type.SPRING, 1, 0.5));
            m_list.Add(new Edge(p18, p17, (int)line_type.LINE, 1, 0.5));


            m_list.Add(new Edge(p20, p19, (int)line_type.LINE, 1, 0.5));

        }

        public bool Animate
        {
            set
            {
                m_Animate = value;
            }
            get
            {
                return m_Animate;
            }
        }

        public Color BackColor
        {
            set
            {
                m_BackColor = value;
            }
            get
            {
                return m_BackColor;
            }
        }

        public void Render(Graphics g)
        {
            if (m_Animate)
            {
                // Each edge is drawn first with a solid pen in the background colour to wipe the
                // previous dashes, then with a dashed pen. BackColor must match the surface for
                // the wipe to hide them.
                Pen cPen = new Pen(m_BackColor, 3);

                Pen hotCooledPen = new Pen(Color.Red, 3);
                Pen coldCooledPen = new Pen(Color.Blue, 3);
                hotCooledPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                coldCooledPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // Lowering the offset before drawing shifts the dash pattern by one unit on each
                // call.
                m_offset--;
                hotCooledPen.DashOffset = m_offset;
                coldCooledPen.DashOffset = m_offset;
                foreach (Edge edge in m_list.GetRange(0, 9))
                {
                    edge.Render(ref g, ref cPen);
                    edge.Render(ref g, ref hotCooledPen);
                }
                foreach (Edge edge in m_list.GetRange(9, m_list.Count - 9))
                {
                    edge.Render(ref g, ref cPen);
                    edge.Render(ref g, ref coldCooledPen);
                }

            }
            else
            {
                foreach (Edge edge in m_list) edge.Render(ref g);
            }
            int xShift = (int)m_xShift;
            int yShift = (int)m_yShift;
            Pen pen = new Pen(Color.Black, 2);
            // Drawn after the edges so the outlines sit on top of the pipes. The 59x90 box at
            // (306,56) encloses both upper coils at x 320 and 348, and Offset(0, 226) moves it to
            // Y 282-372 around the lower pair.
            Rectangle heatExchangerRect = new Rectangle(306 + xShift, 56 + yShift, 59, 90);
            g.DrawRectangle(pen, heatExchangerRect);
            heatExchangerRect.Offset(0, 226);
            g.DrawRectangle(pen, heatExchangerRect);

            Pen PTO_Pen = new Pen(Color.Gray, 1);
            int xTemp = 182 + xShift;
            int delta = 8;
            //lets draw PTOS
            //PTO1 up
            g.DrawLine(PTO_Pen, new Point(xTemp, 64 + yShift), new Point(xTemp, 138 + yShift));
            //PTO1 down
            g.DrawLine(PTO_Pen, new Point(xTemp, 290 + yShift), new Point(xTemp, 364 + yShift));
            //PTO2 up
            xTemp = 182 + 244;
            g.DrawLine(PTO_Pen, new Point(xTemp, 64 + delta), new Point(xTemp, 138 + delta));
            //PTO2 down
            g.DrawLine(PTO_Pen, new Point(xTemp, 290 + delta), new Point(xTemp, 364 + delta));
            
            xTemp = 182 + xShift;
            int dx = 4;
            //PTO1 up corners
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 64 + dx + yShift), new Point(xTemp + dx, 64 - dx + yShift));
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 138 + dx + yShift), new Point(xTemp + dx, 138 - dx + yShift));
            //PTO1 down corners
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 290 + dx + yShift), new Point(xTemp + dx, 290 - dx + yShift));
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 364 + dx + yShift), new Point(xTemp + dx, 364 - dx + yShift));
            //PTO2
            xTemp = 182 + 244;
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 64 + dx + delta), new Point(xTemp + dx, 64 - dx + delta));
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 138 + dx + delta), new Point(xTemp + dx, 138 - dx + delta));
            //PTO2 down corners
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 290 + dx + delta), new Point(xTemp + dx, 290 - dx + delta));
            g.DrawLine(PTO_Pen, new Point(xTemp - dx, 364 + dx + delta), new Point(xTemp + dx, 364 - dx + delta));
        }

    }
}
