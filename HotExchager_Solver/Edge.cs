/*
 * Draws one segment of a piping diagram on a GDI+ surface, either as a straight pipe with a
 * triangular arrowhead or as a zigzag coil. An Edge stores two endpoints, its kind, a side flag
 * that picks the default colour, and the fraction along the segment where the arrow tip sits.
 * Callers either pass their own pen or let the side flag choose red or blue.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// Kind of an Edge: a straight pipe with a flow arrow, or an exchanger coil.
    /// </summary>
    enum line_type { LINE, SPRING }

    class Edge
    {
        PointF m_point1;
        PointF m_point2;
        int m_type;
        int m_side;
        /// <summary>
        /// Fraction of the way from m_point1 to m_point2 where the arrow tip is placed; 0.5 is the
        /// midpoint.
        /// </summary>
        double m_t;

        public Edge(PointF point1, PointF point2, int type, int side, double t)
        {
            m_point1= point1;
            m_point2 = point2;
            m_type = type;
            m_side = side;
            m_t = t;
        }
    
        public void Render(ref Graphics g, ref Pen pen)
        {
            if (m_type == (int)line_type.LINE)
            {
                g.DrawLine(pen, m_point1, m_point2);
                Brush b = new SolidBrush(pen.Color);
                PointF[] polygon = new PointF[3];
				float dy = 6.0f;
				float len = 14.0f;
                // Screen Y grows downward, and the branch is chosen from the direction point1 to
                // point2 so the arrow points along the flow. For example, (0,0) to (100,0) with t
                // 0.5 puts the tip at (50,0) and the base corners at (36,6) and (36,-6).
                if (m_point1.Y == m_point2.Y && m_point1.X < m_point2.X)
                {
					polygon[0].X = (float) (m_point1.X * (1 - m_t) + m_point2.X * m_t);
                    polygon[0].Y = m_point1.Y;
                    polygon[1].X = polygon[0].X - len;
					polygon[1].Y = polygon[0].Y + dy;
                    polygon[2].X = polygon[0].X - len;
					polygon[2].Y = polygon[0].Y - dy;
                }
                else
                    if (m_point1.X == m_point2.X && m_point1.Y < m_point2.Y)
                    {
                        polygon[0].X = m_point1.X;
						polygon[0].Y = (float) (m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
						polygon[1].X = polygon[0].X - dy;
						polygon[1].Y = polygon[0].Y - len;
						polygon[2].X = polygon[0].X + dy;
						polygon[2].Y = polygon[0].Y - len;
                    }
                    else
                        if (m_point1.Y == m_point2.Y && m_point1.X > m_point2.X)
                        {
							polygon[0].X = (float) (m_point1.X * (1 - m_t) + m_point2.X * m_t);
                            polygon[0].Y = m_point1.Y;
                            polygon[1].X = polygon[0].X + len;
							polygon[1].Y = polygon[0].Y + dy;
                            polygon[2].X = polygon[0].X + len;
							polygon[2].Y = polygon[0].Y - dy;
                        }
                        else
						{
                            // Every remaining direction lands here, including upward vertical
                            // segments; the tip takes m_point1.X and the base sits below it.
                            polygon[0].X = m_point1.X;
							polygon[0].Y = (float) (m_point1.Y * (1 - m_t) + m_point2.Y * m_t);
							polygon[1].X = polygon[0].X - dy;
							polygon[1].Y = polygon[0].Y + len;
							polygon[2].X = polygon[0].X + dy;
							polygon[2].Y = polygon[0].Y + len;
                        }
                g.FillPolygon(b, polygon);
            }
            else
                if (m_point1.X == m_point2.X)
                {
                    int cnt = 10;
					// cnt inner points plus bottom and top
                    PointF[] pts = new PointF[cnt+2];
					// spring pitch
                    int pitch = 6;
                    pts[0] = m_point1;
                    for (int i = 1; i <= cnt; i++)
                    {
						pts[i].X = m_point1.X + pitch;
						// Inner points are spaced evenly in Y at steps of 1/(cnt+1) of the span
						// and alternate 6 to the right and left of the line. From Y 0 to 110 they
						// fall at 10, 20, up to 100; a run upward works the same way with a
						// negative step.
						pts[i].Y = (m_point2.Y - m_point1.Y) / (cnt + 1) * (i) + m_point1.Y;
                        pitch *= -1;
                    }
                    pts[cnt + 1] = m_point2;
                    g.DrawLines(pen, pts);
                }
        }

        public void Render(ref Graphics g)
        {         
            Pen pen = new Pen(m_side == 0 ? Color.Red : Color.Blue, 3);
            Render(ref g, ref pen);
        }

    }
}
