/*
 * Draws a temperature chart of two straight stream lines, hot and cold, between a left and a right
 * temperature scale running from MinT at the bottom to MaxT at the top. The caller sets the pixel
 * area with SetArea and the end temperatures through SetHotChart/SetColdChart or T1..T4, may
 * attach a LangSwitcher, then calls DrawChart with a Graphics. DrawChart clears, checks the size,
 * draws the framed grid and scale labels, each stream line with boxed end values, a direction
 * arrow and end handles, and finally an optional warning text. DrawChart also stores the measured
 * label size in m_szDefault, which RectT1..RectT4 read, so the handle rectangles only line up
 * after a draw. The Hot1..Cold2 setters take a window Y pixel and convert it to a temperature, for
 * mouse dragging of the handles.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LanguageSwitcher;

namespace SimpleChart1
{
    class RChart
    {//class provides seamlessness for targek API function drawing
        #region Parameters
        private int m_nWidth;//width of chart area in pixels
        private int m_nHeight;//height of chart area in pixels
        int m_nOffsetX = 12;//X offset of chart in pixels from chart area boundaries
        int m_nOffsetY = 12;//Y offset of chart in pixels from chart area boundaries
        /// <summary>
        /// Point size of the Arial labels; also fixes the label width measured for the scale
        /// margins.
        /// </summary>
        float m_LabelFontSize = 10;
        /// <summary>
        /// Vertical scale range in degrees; MinT has no setter, so only the top can be changed from
        /// outside.
        /// </summary>
        float m_MinOutT = -60, m_MaxOutT = 200;
        /// <summary>
        /// Used as the step in degrees between grid lines: with the defaults (200 - (-60)) / 20 + 1
        /// gives 14 labels, 200, 180 … -60.
        /// </summary>
        public int N { get; set; } = 20; //number of temperature value intervals
        /// <summary>
        /// Hot1/Cold1 are the temperatures at the left axis and Hot2/Cold2 those at the right axis,
        /// as DrawChart places them.
        /// </summary>
        float m_Hot1, m_Hot2, m_Cold1, m_Cold2;
        System.Drawing.Color m_AxisColor = System.Drawing.Color.DarkGray;
        System.Drawing.Color m_FontColor = System.Drawing.Color.Black;
        System.Drawing.Color m_BackColor = System.Drawing.Color.White;
        System.Drawing.Color m_HotColor = System.Drawing.Color.Red;
        System.Drawing.Color m_ColdColor = System.Drawing.Color.DarkBlue;
        int m_dx = 7;//size of temperature rectangle in pixels
        int m_dy = 3;//size of temperature rectangle in pixels
        LangSwitcher m_ls;//object for language switching
        /// <summary>
        /// Zero until DrawChart runs; RectT1..RectT4 offset their X by its Width.
        /// </summary>
        SizeF m_szDefault = new SizeF();
        #endregion

        #region Parameters for accessing chart manually
        /// <summary>
        /// T1..T4 go round the chart: T1 hot left, T2 hot right, T3 cold right, T4 cold left.
        /// </summary>
        public float T1 { get { return m_Hot1; } set { m_Hot1 = value; } }
        public float T2 { get { return m_Hot2; } set { m_Hot2 = value; } }
        public float T3 { get { return m_Cold2; } set { m_Cold2 = value; } }
        public float T4 { get { return m_Cold1; } set { m_Cold1 = value; } }
        /// <summary>
        /// Plain alias of N.
        /// </summary>
        public int NSeparator { get { return N; } set { N = value; } }
        public float MaxT { get { return m_MaxOutT; } set { m_MaxOutT = value; } }
        public float MinT { get { return m_MinOutT; } }
        #endregion

        #region Parameters for accessing chart by mouse during its editing
        /// <summary>
        /// The setter takes a window Y coordinate, not a temperature, and the getter returns a
        /// temperature; a drop outside MinT..MaxT is silently ignored and the stored value is
        /// truncated to whole degrees.
        /// </summary>
        internal float Hot1
        {
            get { return m_Hot1; }
            set { int y = (int)WindowToChart((int)value); if (y >= m_MinOutT && y <= m_MaxOutT) m_Hot1 = y; }
        }

        internal float Hot2
        {
            get { return m_Hot2; }
            set { int y = (int)WindowToChart((int)value); if (y >= m_MinOutT && y <= m_MaxOutT) m_Hot2 = y; }
        }

        internal float Cold1
        {
            get { return m_Cold1; }
            set { int y = (int)WindowToChart((int)value); if (y >= m_MinOutT && y <= m_MaxOutT) m_Cold1 = y; }
        }

        internal float Cold2
        {
            get { return m_Cold2; }
            set { int y = (int)WindowToChart((int)value); if (y >= m_MinOutT && y <= m_MaxOutT) m_Cold2 = y; }
        }

        //graphical editing control rectangles
        internal Rectangle RectT1
        {
            // Hit rectangle for the left hot handle, using the same X and the same
            // temperature-to-Y mapping as the handle box in DrawChart; Inflate(1,1) grows the 7x6
            // box to 9x8 so it is easier to hit.
            get
            {
                int x1 = (int)(m_nOffsetX + m_szDefault.Width + m_nOffsetX);
                int y2 = m_nHeight - 2 * m_nOffsetY;
                int y1 = m_nOffsetY;
                // Maps Hot1 linearly: MaxT gives y1 (top edge), MinT gives y2 (bottom edge).
                int k = (int)((float)y2 - ((float)y2 - (float)y1) / (m_MaxOutT - m_MinOutT) * (m_Hot1 - m_MinOutT));
                Point p = new Point(x1, k);
                Rectangle r = new Rectangle(p.X, p.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                return r;
            }
        }

        internal Rectangle RectT2
        {
            get
            {
                // Right axis X, moved left by m_dx so the box ends on the axis, as the right
                // handle boxes are drawn.
                int x2 = (int)(m_nWidth - m_nOffsetX - (m_szDefault.Width + m_nOffsetX));
                int y2 = m_nHeight - 2 * m_nOffsetY;
                int y1 = m_nOffsetY;
                int k = (int)((float)y2 - ((float)y2 - (float)y1) / (m_MaxOutT - m_MinOutT) * (m_Hot2 - m_MinOutT));
                Point p = new Point(x2 - m_dx, k);
                Rectangle r = new Rectangle(p.X, p.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                return r;
            }
        }

        /// <summary>
        /// Hit rectangle for the right cold handle, read from m_Cold2.
        /// </summary>
        internal Rectangle RectT3
        {
            get
            {
                int x2 = (int)(m_nWidth - m_nOffsetX - (m_szDefault.Width + m_nOffsetX));
                int y2 = m_nHeight - 2 * m_nOffsetY;
                int y1 = m_nOffsetY;
                int k = (int)((float)y2 - ((float)y2 - (float)y1) / (m_MaxOutT - m_MinOutT) * (m_Cold2 - m_MinOutT));
                Point p = new Point(x2 - m_dx, k);
                Rectangle r = new Rectangle(p.X, p.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                return r;
            }
        }

        /// <summary>
        /// Hit rectangle for the left cold handle, read from m_Cold1.
        /// </summary>
        internal Rectangle RectT4
        {
            get
            {
                int x1 = (int)(m_nOffsetX + m_szDefault.Width + m_nOffsetX);
                int y2 = m_nHeight - 2 * m_nOffsetY;
                int y1 = m_nOffsetY;
                int k = (int)((float)y2 - ((float)y2 - (float)y1) / (m_MaxOutT - m_MinOutT) * (m_Cold1 - m_MinOutT));
                Point p = new Point(x1, k);
                Rectangle r = new Rectangle(p.X, p.Y - m_dy, m_dx, 2 * m_dy);
                r.Inflate(1, 1);
                return r;
            }
        }

        /// <summary>
        /// Inverse of the drawing map, from window Y to degrees. With height 300 and offset 12, y1
        /// = 12 and y2 = 276: Yc = 12 gives -260/265 * 1 + 200 ≈ 199, Yc = 276 gives -260/265 * 265
        /// + 200 = -60.
        /// </summary>
        private int WindowToChart(int Yc)
        {
            float y2 = m_nHeight - 2 * m_nOffsetY;
            float y1 = m_nOffsetY;
            return (int)(((m_MinOutT - m_MaxOutT) / (y2 - y1 + 1)) * (Yc - y1 + 1) + m_MaxOutT);
        }
        #endregion

        /// <summary>
        /// A stream is drawn only when both its ends lie within MinT..MaxT.
        /// </summary>
        private bool IsHotValid()
        {
            return m_Hot1 >= m_MinOutT && m_Hot2 >= m_MinOutT && m_Hot1 <= m_MaxOutT && m_Hot2 <= m_MaxOutT;
        }

        private bool IsColdValid()
        {
            return m_Cold1 >= m_MinOutT && m_Cold2 >= m_MinOutT && m_Cold1 <= m_MaxOutT && m_Cold2 <= m_MaxOutT;
        }

        /// <summary>
        /// Measures "100" as the sample label width and reports whether positive width and height
        /// remain for the plot; it also subtracts a label height from the bottom, so its height
        /// check is stricter than the area DrawChart uses.
        /// </summary>
        private bool IsValid(Graphics g)
        {
            Font F = new System.Drawing.Font("Arial", m_LabelFontSize);
            SizeF sizef = g.MeasureString("100", F);
            float x1 = m_nOffsetX + sizef.Width + m_nOffsetX;
            float y2 = m_nHeight - m_nOffsetY - sizef.Height - m_nOffsetY;
            float x2 = m_nWidth - m_nOffsetX;
            float y1 = m_nOffsetY;
            return (x2 > x1 && y2 > y1);
        }

        /// <summary>
        /// Forward flow of heat carriers in heat exchanger
        /// </summary>
        public bool ForwardFlow
        {
            // Also chooses which way the cold arrow points and which cold slope ChartStyle
            // accepts.
            get { return m_bForwardFlow; }
            set { m_bForwardFlow = value; }
        }
        bool m_bForwardFlow;

        /// <summary>
        /// Provides chart line style
        /// </summary>
        private DashStyle ChartStyle
        { //Solid/Dot
            get
            {
                // Dotted lines mean the streams touch or cross, or a slope has the wrong sign: hot
                // left must exceed cold left, cold right must stay below hot right, and hot must
                // fall left to right. Cold must rise left to right in forward flow and fall in
                // counterflow. Example, forward: Hot 150→80 with m_Cold1 20, m_Cold2 60 passes
                // every test and stays Solid.
                DashStyle ds = DashStyle.Solid;
                if (!m_bForwardFlow)
                {
                    if (m_Hot1 <= m_Cold1 || m_Cold2 >= m_Hot2 ||
                        m_Hot1 <= m_Hot2 || m_Cold1 <= m_Cold2) ds = DashStyle.Dot;
                }
                else if (m_Hot1 <= m_Cold1 || m_Cold2 >= m_Hot2 ||
                        m_Hot1 <= m_Hot2 || m_Cold1 >= m_Cold2) ds = DashStyle.Dot;
                return ds;
            }
        }

        /// <summary>
        /// Without a switcher the crossing warning text is never drawn.
        /// </summary>
        public void SetLS(LangSwitcher ls)
        {//seter for language switcher
            m_ls = ls;
        }

        /// <summary>
        /// Must be called before DrawChart; a zero or small area makes IsValid fail and only the
        /// background is cleared.
        /// </summary>
        public void SetArea(int Width, int Height)
        {//setup setting
            m_nWidth = Width;
            m_nHeight = Height;
        }

        /// <summary>
        /// y1 is the left-axis value, y2 the right-axis value.
        /// </summary>
        public void SetHotChart(float y1, float y2)
        {
            m_Hot1 = y1; m_Hot2 = y2;
        }

        /// <summary>
        /// Arguments are swapped: y1 ends up at the right axis (m_Cold2) and y2 at the left axis
        /// (m_Cold1).
        /// </summary>
        public void SetColdChart(float y1, float y2)
        {//cold curves are inversed to provide easy seamless drawing
            m_Cold1 = y2; m_Cold2 = y1;
        }

        public void DrawChart(Graphics g)
        {
            #region Clear all
            g.Clear(m_BackColor);
            // The background is cleared even when the area is too small to draw anything else.
            if (!IsValid(g)) return;//if chart is narrow return immediately
            #endregion

            #region Draw temperature axes
            Font F = new System.Drawing.Font("Arial", m_LabelFontSize);
            Pen p = new System.Drawing.Pen(m_AxisColor, 1);
            // "100" is the reference width that reserves margin for the scale numbers on both
            // sides.
            SizeF sizef = g.MeasureString("100", F), sz;
            float x1 = m_nOffsetX + sizef.Width + m_nOffsetX;
            float y2 = m_nHeight - 2 * m_nOffsetY;
            float x2 = m_nWidth - m_nOffsetX - (sizef.Width + m_nOffsetX);
            float y1 = m_nOffsetY;
            // Saved so the handle hit rectangles match what is drawn here.
            m_szDefault = sizef; //default minimal char area for temperature level values
            float delta_x = 6; //horicontal delta distance in pixels
            Rectangle rc = new Rectangle((int)x1, (int)y1, (int)(x2 - x1 + 1), (int)(y2 - y1 + 1)); //draw axes
            g.DrawRectangle(p, rc);
            // Number of scale labels, including both ends; a range not divisible by N is
            // truncated.
            int nn = (int)((m_MaxOutT - m_MinOutT) / N + 1);
            for (int i = 0; i < nn; i++)
            {//draw axes values and intervals
                //draw values
                int j = (int)(m_MaxOutT - i * N);
                sz = g.MeasureString(j.ToString(), F);
                // Labels are spread evenly over the frame height from MaxT at the top; label i
                // sits at rc.Y + rc.Height / (nn - 1) * i.
                float delta_y = (int)((float)rc.Height / (float)(nn - 1) * i) + rc.Y;
                // Right-aligned just left of the left axis, vertically centred on its level; the
                // next call mirrors it right of the right axis.
                g.DrawString(j.ToString(), F, new SolidBrush(m_FontColor), new PointF(x1 - delta_x - sz.Width, delta_y - sz.Height / 2));
                g.DrawString(j.ToString(), F, new SolidBrush(m_FontColor), new PointF(x2 + delta_x, delta_y - sz.Height / 2));
            }
            //drow intervals
            Pen p2 = new Pen(m_AxisColor, 1);
            // The axis pen turns dashed only after the frame is drawn, so the inner grid lines are
            // dashed and the frame solid.
            p.DashStyle = DashStyle.Dash;
            // Skips the first and last levels because the frame already draws them; ys lies i*N
            // degrees below the top.
            for (int i = 1; i < nn - 1; i++)
            {
                float ys = ((y2 - y1) / (m_MaxOutT - m_MinOutT)) * (i * N) + y1;
                g.DrawLine(p, x1, ys, x2, ys);
            }
            #endregion

            #region Draw chart
            // The named system colour "Info" fills the boxes of the end values.
            Color cr = Color.FromName("Info");
            if (IsHotValid())
            {//draw hot stream chart
                PointF pt1 = new PointF();
                PointF pt2 = new PointF();
                pt1.X = x1;
                // Same linear map as RectT1..RectT4: MaxT at y1, MinT at y2.
                pt1.Y = y2 - ((y2 - y1) / (m_MaxOutT - m_MinOutT)) * (m_Hot1 - m_MinOutT);
                pt2.X = x2;
                pt2.Y = y2 - ((y2 - y1) / (m_MaxOutT - m_MinOutT)) * (m_Hot2 - m_MinOutT);
                Pen p3 = new Pen(m_HotColor, 3);
                p3.DashStyle = ChartStyle;
                //draw arrow to the X middle
                SmoothingMode OldSmoothMode = g.SmoothingMode;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawLine(p3, pt1, pt2);
                g.SmoothingMode = OldSmoothMode;
                Font F2 = new System.Drawing.Font("Arial", m_LabelFontSize, FontStyle.Bold);
                String s = ((int)m_Hot1).ToString();
                sz = g.MeasureString(s, F2);
                // The bold value box sits over the scale-label column at the line end's height, so
                // it covers any plain scale number at that spot.
                RectangleF rf = new RectangleF(new PointF(x1 - delta_x - sz.Width, pt1.Y - sz.Height / 2), sz);
                rf.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(cr), rf);
                g.DrawRectangle(new Pen(Color.Black), rf.X, rf.Y, rf.Width, rf.Height);
                g.DrawString(s, F2, new SolidBrush(m_FontColor), rf.X + 2, rf.Y + 1);
                s = ((int)m_Hot2).ToString();
                sz = g.MeasureString(s, F2);
                RectangleF rf2 = new RectangleF(new PointF(x2 + delta_x, pt2.Y - sz.Height / 2), sz);
                rf2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(cr), rf2);
                g.DrawRectangle(new Pen(Color.Black), rf2.X, rf2.Y, rf2.Width, rf2.Height);
                g.DrawString(s, F2, new SolidBrush(m_FontColor), rf2.X + 2, rf2.Y + 1);
                // Arrow tip at the line's midpoint; its base centre lies h = 16 px back toward the
                // left end and spreads w = 8 px each way along the perpendicular (dy, -dx), so the
                // hot arrow always points left to right.
                float w = 8; float h = 16;
                float xm = (x1 + x2) / 2; float ym = (pt1.Y + pt2.Y) / 2;
                float dx = x1 - xm; float dy = pt1.Y - ym;
                float dl = (float)Math.Sqrt(dx * dx + dy * dy);
                dx /= dl;
                dy /= dl;
                float xc = xm + dx * h; float yc = ym + dy * h;
                float x3 = dy; float y3 = -dx;
                PointF[] ppp = new PointF[3];
                ppp[0].X = xc + x3 * w;
                ppp[0].Y = yc + y3 * w;
                ppp[1].X = xm;
                ppp[1].Y = ym;
                ppp[2].X = xc - x3 * w;
                ppp[2].Y = yc - y3 * w;
                g.FillPolygon(new SolidBrush(m_HotColor), ppp);
                SolidBrush sbr = new SolidBrush(m_BackColor);
                Pen pr = new Pen(m_HotColor, 1);
                // End handles drawn inside the frame, left one starting at x1 and right one ending
                // at x2, matching RectT1 and RectT2.
                Rectangle r = new Rectangle((int)pt1.X, (int)pt1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sbr, r);
                g.DrawRectangle(pr, r);
                r = new Rectangle((int)pt2.X - m_dx, (int)pt2.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sbr, r);
                g.DrawRectangle(pr, r);
            }
            if (IsColdValid())
            {//draw cold stream chart
                PointF pt1 = new PointF();
                PointF pt2 = new PointF();
                pt1.X = x1;
                pt1.Y = y2 - ((y2 - y1) / (m_MaxOutT - m_MinOutT)) * (m_Cold1 - m_MinOutT);
                pt2.X = x2;
                pt2.Y = y2 - ((y2 - y1) / (m_MaxOutT - m_MinOutT)) * (m_Cold2 - m_MinOutT);
                Pen p3 = new Pen(m_ColdColor, 3);
                p3.DashStyle = ChartStyle;
                SmoothingMode OldSmoothMode = g.SmoothingMode;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawLine(p3, pt1, pt2);
                g.SmoothingMode = OldSmoothMode;
                Font F2 = new System.Drawing.Font("Arial", m_LabelFontSize, FontStyle.Bold);
                String s = ((int)m_Cold1).ToString();
                sz = g.MeasureString(s, F2);
                RectangleF rf = new RectangleF(new PointF(x1 - delta_x - sz.Width, pt1.Y - sz.Height / 2), sz);
                rf.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(cr), rf);
                g.DrawRectangle(new Pen(Color.Black), rf.X, rf.Y, rf.Width, rf.Height);
                g.DrawString(s, F2, new SolidBrush(m_FontColor), rf.X + 2, rf.Y + 1);
                s = ((int)m_Cold2).ToString();
                sz = g.MeasureString(s, F2);
                RectangleF rf2 = new RectangleF(new PointF(x2 + delta_x, pt2.Y - sz.Height / 2), sz);
                rf2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(cr), rf2);
                g.DrawRectangle(new Pen(Color.Black), rf2.X, rf2.Y, rf2.Width, rf2.Height);
                g.DrawString(s, F2, new SolidBrush(m_FontColor), rf2.X + 2, rf2.Y + 1);
                float w = 8; float h = 16;//arrow size and shift in pixels for cold chart
                float xm = (x1 + x2) / 2; float ym = (pt1.Y + pt2.Y) / 2; //point in the middle of chart
                float dx = xm - x1; float dy = ym - pt1.Y; //coordinates of vector to the middle from the left segment
                float dl = (float)Math.Sqrt(dx * dx + dy * dy);
                dx /= dl; //normed vector
                dy /= dl;
                float xc, yc;
                // Counterflow puts the base on the right of the midpoint so the cold arrow points
                // right to left; forward flow puts it on the left like the hot arrow.
                if (!m_bForwardFlow)
                {
                    xc = (xm + dx * h); yc = (ym + dy * h);
                }
                else { xc = (xm - dx * h); yc = (ym - dy * h); }
                float x3 = dy; float y3 = -dx;
                //draw cold arrow to the X middle
                PointF[] ppp = new PointF[3];
                ppp[0].X = xc + x3 * w;
                ppp[0].Y = yc + y3 * w;
                ppp[1].X = xm;
                ppp[1].Y = ym;
                ppp[2].X = xc - x3 * w;
                ppp[2].Y = yc - y3 * w;
                g.FillPolygon(new SolidBrush(m_ColdColor), ppp);
                SolidBrush sbr = new SolidBrush(m_BackColor);
                Pen pr = new Pen(m_ColdColor, 1);
                // Handle boxes at the same places RectT4 and RectT3 test.
                Rectangle r = new Rectangle((int)pt1.X, (int)pt1.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sbr, r);
                g.DrawRectangle(pr, r);
                r = new Rectangle((int)pt2.X - m_dx, (int)pt2.Y - m_dy, m_dx, 2 * m_dy);
                g.FillRectangle(sbr, r);
                g.DrawRectangle(pr, r);
            }
            #endregion

            #region For crossing chart draw warning indicator
            // Shown in red at the top-left inside the frame whenever the lines are dotted; the
            // text comes from the switcher under the key "SimpleChart1_label".
            if (ChartStyle == DashStyle.Dot && m_ls != null)
            { //crossing warning
                SolidBrush sbr = new SolidBrush(Color.Red);
                String s = m_ls.GetValue("SimpleChart1_label");
                Font F3 = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
                g.DrawString(s, F3, sbr, x1 + 1, y1 + 3);
            }
            #endregion
        }
    }
}
