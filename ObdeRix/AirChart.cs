/*
 * Draws an interactive chart of a hot line and a cold line across a fixed value range, and lets
 * the user drag their end points and a horizontal level with the mouse. AirChart is the WinForms
 * control. It owns an off-screen bitmap sized to its picture box and forwards its public
 * properties to an RChart. A mouse press selects a handle index, a drag turns mouse movement into
 * new values, and OnChange is raised with that index and the new value. RChart holds the values,
 * maps between window Y pixels and chart values, tests whether the values form a valid layout, and
 * paints everything onto a Graphics. The chart must get its area through SetArea and be drawn once
 * before its hit rectangles match the picture, because they use the label size measured while
 * drawing.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using LanguageSwitcher;

namespace ObdeRix
{    public partial class AirChart : UserControl
    {
        public AirChart()
        {
            
            InitializeComponent();
        }
        /// <summary>
        /// Handlers receive the handle index and that handle's value after the change: 1 to 4 for
        /// the line ends and 5 for the horizontal level.
        /// </summary>
        public delegate void ChangeTemperature(int Index, float val);
        public event ChangeTemperature OnChange;

        protected void RaiseEvent(int Index, float val)
        {
            if (OnChange != null) OnChange(Index, val);
        }
        /// <summary>
        /// All values and drawing live in this chart; the control only forwards to it.
        /// </summary>
        RChart m_chart = new RChart();
        /// <summary>
        /// Stays null until the first size change, so DrawChart does nothing before then.
        /// </summary>
        Bitmap m_bitmap;
        /// <summary>
        /// Handle grabbed by the last mouse press, or -1 when none is held.
        /// </summary>
        int m_nIndex = -1;
        
        public void SetLS(LangSwitcher ls) { m_chart.SetLS(ls); }

        /// <summary>
        /// Kept here as well as in the chart. This copy gates mouse handling, and the chart's copy
        /// decides whether AirChartValid checks anything.
        /// </summary>
        bool m_bInteractive = true;
        public bool Interactive { 
            get { return m_bInteractive; }
            set
            {
                m_bInteractive = value;
                m_chart.Interactive = value;
            }
        }

        /// <summary>
        /// Turning this off blocks dragging, and it makes the chart switch to grey pens and label
        /// fills.
        /// </summary>
        bool m_bChartEnabled = true;
        public bool ChartEnabled { 
            get { return m_bChartEnabled; }
            set
            {
                m_bChartEnabled = value;
                m_chart.ChartEnabled = value;
            }
        }

        /// <summary>
        /// Repaints the whole chart onto the cached bitmap and hands it to the picture box. It runs
        /// on Paint and after each resize.
        /// </summary>
        public void DrawChart()
        {
            if (m_bitmap == null) return;
            Graphics GrpMem = Graphics.FromImage(m_bitmap);
            m_chart.DrawChart(GrpMem);
            pictureBox1.Image = m_bitmap;
        }

        /// <summary>
        /// SetHotChart puts y1 on the left end and y2 on the right. SetColdChart puts y1 on the
        /// right end (T3) and y2 on the left (T4). Neither call redraws.
        /// </summary>
        public void SetHotChart(float y1, float y2) { m_chart.SetHotChart(y1, y2); }
        public void SetColdChart(float y1, float y2) { m_chart.SetColdChart(y1, y2); }

        /// <summary>
        /// T1 and T2 are the hot line's left and right end values; T3 and T4 are the cold line's
        /// right and left ones. Setting them skips the range check done when dragging, and none of
        /// them moves HotAir.
        /// </summary>
        public float T1 
        {
            get { return m_chart.T1; }
            set { m_chart.T1 = value; }
        }
        public float T2
        {
            get { return m_chart.T2; }
            set { m_chart.T2 = value; }
        }
        public float T3
        {
            get { return m_chart.T3; }
            set { m_chart.T3 = value;}
        }
        public float T4 
        {
            get { return m_chart.T4; }
            set { m_chart.T4 = value; }
        }
        /// <summary>
        /// Unlike a drag, setting this takes a chart value with no range check, and it also moves
        /// Hot1 or Hot2 when AirIn or AirOut is on.
        /// </summary>
        public float HotAir 
        {
            get { return m_chart.AirHot; }
            set { m_chart.AirHot = value; }
        }
        /// <summary>
        /// Upper bound of the value scale, while the lower bound stays at -60. Changing it moves
        /// every mapping and hit rectangle on the next draw.
        /// </summary>
        public float MaxT 
        {
            get { return m_chart.MaxT; }
            set { m_chart.MaxT = value; }
        }
        /// <summary>
        /// Step between scale labels and grid lines. With a maximum of 150, (150 + 60) / 20 + 1 =
        /// 11.5 truncates to 11, so the labels run 150, 130 ... -50 and none sits at -60.
        /// </summary>
        public int NSeparator 
        {
            get { return m_chart.NSeparator; }
            set { m_chart.NSeparator = value; }
        }

        /// <summary>
        /// The chart copies HotAir into Hot1 on every set, on or off. Only switching AirIn on
        /// reports handle 1 with the new value.
        /// </summary>
        public bool AirIn 
        {
            get 
            {
                return m_chart.AirIn;
            }
            set
            {
                m_chart.AirIn = value;
                if (m_chart.AirIn) RaiseEvent(1, m_chart.T1);
            }
        }
        /// <summary>
        /// Same as AirIn for the right end: Hot2 takes HotAir, and handle 2 is reported only when
        /// switched on.
        /// </summary>
        public bool AirOut 
        {
   
            get 
            {
                return m_chart.AirOut;
            }
            set
            {
                m_chart.AirOut = value;
                if (m_chart.AirOut) RaiseEvent(2, m_chart.T2);
            }

        }

        /// <summary>
        /// Always true while not interactive; otherwise it applies the ordering rules in
        /// RChart.AirChartValid.
        /// </summary>
        public bool AirChartValid { get { return m_chart.AirChartValid; } }

        private void AirChart_Paint(object sender, PaintEventArgs e)
        {
            DrawChart();
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            // A new bitmap is made for each size, and the chart gets the new area before it
            // redraws. Mono shows a 32-bit picture; a 24-bit one stays blank on the screen.
            m_bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height, PixelFormat.Format32bppArgb);
            // SetArea must come before DrawChart, so that the new height feeds both the drawing
            // and the pixel-to-value mapping.
            m_chart.SetArea(pictureBox1.Width, pictureBox1.Height);
            DrawChart();
        }

        /// <summary>
        /// Picks which handle a drag will move. Handles are tested in the order T1, T2, T3, T4,
        /// then the full-width level bar. Where an end handle overlaps the bar, as with AirIn on
        /// when Hot1 equals HotAir, the end handle wins. A press outside every handle keeps the
        /// previous m_nIndex, which is -1 after any release.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_bInteractive) return;
            if (!m_bChartEnabled) return;
            if (m_chart.RectT1.Contains(e.X, e.Y))
            {
                m_nIndex = 1;
            }
            else if (m_chart.RectT2.Contains(e.X, e.Y))
            {
                m_nIndex = 2;
            }
            else if (m_chart.RectT3.Contains(e.X, e.Y))
            {
                m_nIndex = 3;
            }
            else if (m_chart.RectT4.Contains(e.X, e.Y))
            {
                m_nIndex = 4;
            }
            else if (m_chart.RectHotAir.Contains(e.X, e.Y))
            {
                m_nIndex = 5;
            }
            else return;

        }

        /// <summary>
        /// Only drags with the left button held move a handle. Each move hands the mouse Y to the
        /// chart's setter, which ignores positions outside -60 to MaxT. The handler then reports
        /// the handle's current value, so an ignored move still raises OnChange with the old value.
        /// The picture is not redrawn here.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_bInteractive) return;
            if (!m_bChartEnabled) return;
            if (e.Button == MouseButtons.Left)
            {
                if (m_nIndex == 1)
                {
                    m_chart.Hot1 = e.Y;
                    RaiseEvent(1, m_chart.T1);
                }
                else if (m_nIndex == 2)
                {
                    m_chart.Hot2 = e.Y;
                    RaiseEvent(2, m_chart.T2);
                }
                else if (m_nIndex == 3)
                {
                    m_chart.Cold2 = e.Y;
                    RaiseEvent(3, m_chart.T3);
                }
                else if (m_nIndex == 4)
                {
                    m_chart.Cold1 = e.Y;
                    RaiseEvent(4, m_chart.T4);
                }
                else if (m_nIndex == 5)
                {
                    m_chart.HotAir = e.Y;
                    RaiseEvent(5, m_chart.HotAir);
                }
            }
        }

        /// <summary>
        /// Any button release ends the drag, so later moves change nothing until a new press lands
        /// on a handle.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            m_nIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Holds two hot end values, two cold end values and one horizontal level, all in chart units.
    /// They sit on a vertical scale with m_MinOutT at the bottom and m_MaxOutT at the top.
    /// Everything is painted into a frame inset from the area given by SetArea, with a label column
    /// on each side as wide as the text "100".
    /// </summary>
    class RChart
    {
        /// <summary>
        /// Pixel margins around the frame and between it and the label columns.
        /// </summary>
        int m_nOffsetX = 12;
        int m_nOffsetY = 12;
        float m_LabelFontSize = 10f;
        /// <summary>
        /// Value range of the vertical scale; every drag setter rejects values outside it.
        /// </summary>
        float m_MinOutT = -60;
        float m_MaxOutT = 200;

        /// <summary>
        /// Horizontal level drawn across the middle third of the hot line; it starts at 5.
        /// </summary>
        float m_HotAir = 5;

        int m_nWidth;
        int m_nHeight;

        /// <summary>
        /// Hot1 and Cold1 sit at the frame's left edge, Hot2 and Cold2 at its right.
        /// </summary>
        float m_Hot1;
        float m_Hot2;
        float m_Cold1;
        float m_Cold2;

        /// <summary>
        /// Value step between scale labels; see NSeparator.
        /// </summary>
        int m_N = 20;
        bool m_bInteractive = true;
        bool m_bChartEnable = true;

        Color m_AxisColor = Color.DarkGray;
        Color m_FontColor = Color.Black;
        Color m_BackColor = Color.White;
        Color m_HotColor = Color.Red;
        Color m_ColdColor = Color.DarkBlue;

        /// <summary>
        /// Each handle is m_dx wide and 2 * m_dy tall, centred vertically on its value.
        /// </summary>
        int m_dx = 7;
        int m_dy = 3;
        /// <summary>
        /// Size of "100" measured during the last DrawChart. The hit rectangles read it, so they
        /// match the drawing only after a draw.
        /// </summary>
        SizeF m_sz;

        /// <summary>
        /// Source of the warning text for an invalid layout; with none set, the warning is skipped.
        /// </summary>
        LangSwitcher m_ls;

        public void SetLS(LangSwitcher ls)
        {
            m_ls = ls;
        }
        public bool Interactive
        {
            get { return m_bInteractive; }
            set { m_bInteractive = value; }
        }

        /// <summary>
        /// Besides storing the flag, this swaps the hot and cold pens between their normal colours
        /// and greys for the next draw.
        /// </summary>
        public bool ChartEnabled
        {
            get { return m_bChartEnable; }
            set
            {
                m_bChartEnable = value;
                if (m_bChartEnable)
                {
                    m_HotColor = Color.Red;
                    m_ColdColor = Color.DarkBlue;
                }
                else
                {
                    m_HotColor = Color.DarkGray;
                    m_ColdColor = Color.Gray;
                }
            }
        }

        bool m_bAirIn;
        bool m_bAirOut;

        /// <summary>
        /// Any set, true or false, copies the level into Hot1, so toggling AirIn overwrites the
        /// left hot value.
        /// </summary>
        public bool AirIn
        {
            get { return m_bAirIn; }
            set
            {
                m_bAirIn = value;
                m_Hot1 = m_HotAir;
            }
        }
        public bool AirOut
        {
            get { return m_bAirOut; }
            set
            {
                m_bAirOut = value;
                m_Hot2 = m_HotAir;
            }
        }


        /// <summary>
        /// Drag setter for the left hot end. The incoming value is a window Y pixel, while the
        /// getter returns a chart value. The pixel is turned into a whole chart value, which is
        /// dropped if it lies outside the scale. While AirIn is on, the level follows it.
        /// </summary>
        internal float Hot1
        {
            get { return m_Hot1; }
            set
            {
                int W2C = WindowToChart((int)value);
                if (W2C < m_MinOutT) return;
                if (W2C > m_MaxOutT) return;
                m_Hot1 = W2C;
                if (m_bAirIn)
                {
                    m_HotAir = m_Hot1;
                }
            }
        }

        /// <summary>
        /// Same as Hot1 for the right end; the level follows it while AirOut is on.
        /// </summary>
        internal float Hot2
        {
            get { return m_Hot2; }
            set
            {
                int W2C = WindowToChart((int)value);
                if (W2C < m_MinOutT) return;
                if (W2C > m_MaxOutT) return;
                m_Hot2 = W2C;
                if (m_bAirOut)
                {
                    m_HotAir = m_Hot2;
                }
            }
        }

        /// <summary>
        /// The cold setters also take a window Y and reject out-of-range results, but they move
        /// nothing else.
        /// </summary>
        internal float Cold1
        {
            get { return m_Cold1; }
            set
            {
                int W2C = WindowToChart((int)value);
                if (W2C < m_MinOutT) return;
                if (W2C > m_MaxOutT) return;
                m_Cold1 = W2C;
            }
        }

        internal float Cold2
        {
            get { return m_Cold2; }
            set
            {
                int W2C = WindowToChart((int)value);
                if (W2C < m_MinOutT) return;
                if (W2C > m_MaxOutT) return;
                m_Cold2 = W2C;
            }
        }

        /// <summary>
        /// Drag setter for the level bar. It takes a window Y, converts and range-checks it like
        /// the ends, then copies it into Hot1 and/or Hot2 as AirIn and AirOut require. With both
        /// on, all three move together.
        /// </summary>
        internal float HotAir
        {
            get { return m_HotAir; }
            set
            {
                int W2C = WindowToChart((int)value);
                if (W2C < m_MinOutT) return;
                if (W2C > m_MaxOutT) return;
                m_HotAir = W2C;
                if (m_bAirIn)
                {
                    m_Hot1 = m_HotAir;
                }
                if (m_bAirOut)
                {
                    m_Hot2 = m_HotAir;
                }
            }
        }


        /// <summary>
        /// Hit box for the left hot handle, using the same value-to-pixel formula as the drawing.
        /// With a height of 300 the frame spans Y 12 to 276. Hot1 = 70 gives 276 - 264 / 260 * 130
        /// = 144, so the box is (X, 141, 7, 6), grown to (X - 1, 140, 9, 8).
        /// </summary>
        public Rectangle RectT1
        {
            get
            {
                int X1 = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int Y1 = m_nHeight - 2 * m_nOffsetY;
                int Y0 = m_nOffsetY;
                Point saveP = new Point(X1, (int)((Y1 - (Y1 - Y0) /
                  (m_MaxOutT - m_MinOutT) * (m_Hot1 - m_MinOutT))));
                Rectangle rc = new Rectangle(saveP.X, saveP.Y - m_dy, m_dx, 2 * m_dy);
                rc.Inflate(1, 1);
                return rc;
            }
        }

        /// <summary>
        /// Right-edge handles are shifted left by m_dx so they sit inside the frame's right border,
        /// as drawn.
        /// </summary>
        public Rectangle RectT2
        {
            get
            {
                int X1 = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int Y1 = m_nHeight - 2 * m_nOffsetY;
                int Y0 = m_nOffsetY;
                Point saveP = new Point(X1 - m_dx, (int)((Y1 - (Y1 - Y0) /
                  (m_MaxOutT - m_MinOutT) * (m_Hot2 - m_MinOutT))));
                Rectangle rc = new Rectangle(saveP.X, saveP.Y - m_dy, m_dx, 2 * m_dy);
                rc.Inflate(1, 1);
                return rc;
            }
        }
        /// <summary>
        /// Right cold handle, built like RectT2 but from Cold2.
        /// </summary>
        public Rectangle RectT3
        {
            get
            {
                int X1 = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int Y1 = m_nHeight - 2 * m_nOffsetY;
                int Y0 = m_nOffsetY;
                Point saveP = new Point(X1 - m_dx, (int)((Y1 - (Y1 - Y0) /
                  (m_MaxOutT - m_MinOutT) * (m_Cold2 - m_MinOutT))));
                Rectangle rc = new Rectangle(saveP.X, saveP.Y - m_dy, m_dx, 2 * m_dy);
                rc.Inflate(1, 1);
                return rc;
            }
        }

        /// <summary>
        /// Left cold handle, built like RectT1 but from Cold1.
        /// </summary>
        public Rectangle RectT4
        {
            get
            {
                int X1 = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int Y1 = m_nHeight - 2 * m_nOffsetY;
                int Y0 = m_nOffsetY;
                Point saveP = new Point(X1, (int)((Y1 - (Y1 - Y0) /
                  (m_MaxOutT - m_MinOutT) * (m_Cold1 - m_MinOutT))));
                Rectangle rc = new Rectangle(saveP.X, saveP.Y - m_dy, m_dx, 2 * m_dy);
                rc.Inflate(1, 1);
                return rc;
            }
        }

        /// <summary>
        /// Spans the whole frame width at the level's height and is grown by 2 pixels sideways and
        /// 1 vertically, so it also covers both level handles.
        /// </summary>
        public Rectangle RectHotAir
        {
            get
            {
                int X1 = (int)(m_nOffsetX + m_sz.Width + m_nOffsetX);
                int X2 = (int)(m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX);
                int Y1 = m_nHeight - 2 * m_nOffsetY;
                int Y0 = m_nOffsetY;
                Point saveP = new Point(X1, (int)((Y1 - (Y1 - Y0) /
                  (m_MaxOutT - m_MinOutT) * (m_HotAir - m_MinOutT))));
                Rectangle rc = new Rectangle(saveP.X, saveP.Y - m_dy, X2 - X1 + 1, 2 * m_dy);
                rc.Inflate(2, 1);
                return rc;
            }
        }

        /// <summary>
        /// Maps a window Y to a chart value, with the top giving m_MaxOutT and the bottom
        /// m_MinOutT, truncating toward zero. With a height of 300 the frame holds 265 rows. Y = 12
        /// gives -260 / 265 * 1 + 200 = 199.02, so 199. Y = 144 gives -260 / 265 * 133 + 200 =
        /// 69.5, so 69. Y = 276 gives -60.
        /// </summary>
        int WindowToChart(int Yc)
        {
            float Y1 = m_nHeight - 2 * m_nOffsetY;
            float Y0 = m_nOffsetY;

            return (int)((m_MinOutT - m_MaxOutT) /
              (Y1 - Y0 + 1) * (Yc - Y0 + 1) + m_MaxOutT);
        }

        /// <summary>
        /// Gates the hot line: both ends must lie inside the scale, and the level must be no higher
        /// than its top.
        /// </summary>
        bool IsHotValid()
        {
            bool bv = true;
            bv = bv && (m_Hot1 >= m_MinOutT);
            bv = bv && (m_Hot2 >= m_MinOutT);
            bv = bv && (m_Hot1 <= m_MaxOutT);
            bv = bv && (m_Hot2 <= m_MaxOutT);
            bv = bv && (m_HotAir <= m_MaxOutT);
            return bv;
        }

        /// <summary>
        /// Gates the cold line: both ends must lie inside the scale.
        /// </summary>
        bool IsColdValid()
        {
            bool bv = true;
            bv = bv && (m_Cold1 >= m_MinOutT);
            bv = bv && (m_Cold2 >= m_MinOutT);
            bv = bv && (m_Cold1 <= m_MaxOutT);
            bv = bv && (m_Cold2 <= m_MaxOutT);
            return bv;
        }

        /// <summary>
        /// Checks that the frame has positive width and height for the current area and label size
        /// before anything is drawn.
        /// </summary>
        bool IsValid(Graphics g)
        {
            Font LabelFont = new Font("Arial", m_LabelFontSize);
            SizeF sz = g.MeasureString("100", LabelFont);

            float X0 = m_nOffsetX + sz.Width + m_nOffsetX;
            float Y0 = m_nHeight - m_nOffsetY - sz.Height - m_nOffsetY;
            float X1 = m_nWidth - m_nOffsetX;
            float Y1 = m_nOffsetY;

            bool bv = true; ;
            bv = bv && (X1 > X0);
            bv = bv && (Y0 > Y1);
            return bv;
        }

        /// <summary>
        /// Invalid layouts get dotted hot and cold lines.
        /// </summary>
        DashStyle ChartStyle
        {
            get
            {
                if (!AirChartValid) return DashStyle.Dot;
                return DashStyle.Solid;
            }
        }

        /// <summary>
        /// Checks only while interactive. In every case Hot1 must be above Cold1, Hot2 above Cold2,
        /// and Cold1 above Cold2. With neither AirIn nor AirOut, Hot1 must be above Hot2 and the
        /// level strictly between them, compared as whole numbers. With only AirIn the level must
        /// be above Hot2, and with only AirOut below Hot1. With both on there is no level rule.
        /// </summary>
        public bool AirChartValid
        {
            get
            {
                bool bv = true;
                if (m_bInteractive)
                {
                    bv = bv && (!(m_Hot1 <= m_Cold1));
                    bv = bv && (!(m_Cold2 >= m_Hot2));
                    bv = bv && (m_Cold1 > m_Cold2);

                    if ((!m_bAirIn) && (!m_bAirOut))
                    {
                        bv = bv && (m_Hot1 > m_Hot2);
                        bv = bv && ((int)m_HotAir < (int)m_Hot1);
                        bv = bv && ((int)m_HotAir > (int)m_Hot2);
                    }
                    else if ((m_bAirIn) && (!m_bAirOut))
                    {
                        bv = bv && ((int)m_HotAir > (int)m_Hot2);
                    }
                    else if ((!m_bAirIn) && (m_bAirOut))
                    {
                        bv = bv && ((int)m_HotAir < (int)m_Hot1);
                    }
                }
                return bv;
            }
        }

        /// <summary>
        /// Only stores the size, which the next DrawChart and every mapping then use.
        /// </summary>
        public void SetArea(int Width, int Height)
        {
            m_nWidth = Width;
            m_nHeight = Height;
        }

        /// <summary>
        /// Stores the values directly, without the drag range check. If AirIn and AirOut are both
        /// on, the level ends at y2.
        /// </summary>
        public void SetHotChart(float y1, float y2)
        {
            m_Hot1 = y1;
            m_Hot2 = y2;
            if (m_bAirIn) m_HotAir = y1;
            if (m_bAirOut) m_HotAir = y2;
        }

        /// <summary>
        /// The arguments are swapped: y1 becomes the right end (Cold2) and y2 the left (Cold1).
        /// </summary>
        public void SetColdChart(float y1, float y2)
        {
            m_Cold1 = y2;
            m_Cold2 = y1;
        }

        /// <summary>
        /// Paints the frame, scale, grid, hot line, cold line and warning, in that order. The
        /// background is cleared first, so an area that is too small leaves a blank picture. Here
        /// Y0 is the frame's bottom and Y1 its top, the reverse of the hit-rectangle getters.
        /// </summary>
        public void DrawChart(Graphics g)
        {
            g.Clear(m_BackColor);
            if (!IsValid(g)) return;

            int i;
            string str;
            float Y;

            Pen PaintPen = new Pen(m_AxisColor, 1);
            Font LabelFont = new Font("Arial", m_LabelFontSize);

            // Stored so the hit rectangles follow the label column width.
            m_sz = g.MeasureString("100", LabelFont);

            // A label column as wide as "100" sits on each side of the frame, and labels are
            // placed delta_X pixels outside the frame.
            float X0 = m_nOffsetX + m_sz.Width + m_nOffsetX;
            float Y0 = m_nHeight - 2 * m_nOffsetY;
            float X1 = m_nWidth - m_nOffsetX - m_sz.Width - m_nOffsetX;
            float Y1 = m_nOffsetY;
            float delta_X = 6;

            SizeF szout;
            Rectangle rcFrame = new Rectangle((int)X0, (int)Y1,
                (int)(X1 - X0 + 1), (int)(Y0 - Y1 + 1));
            g.DrawRectangle(PaintPen, rcFrame);
            // With the defaults, (200 - -60) / 20 + 1 = 14 labels, from 200 down to -60. Labels
            // and grid lines are both spaced over the frame height by degrees.
            int nTMarks = (int)((m_MaxOutT - m_MinOutT) / m_N + 1);
            for (i = 0; i < nTMarks; i++)
            {
                str = ((int)(m_MaxOutT - i * m_N)).ToString();
                szout = g.MeasureString(str, LabelFont);

                Y = (int)((Y0 - Y1) / (m_MaxOutT - m_MinOutT) * i * m_N + Y1);
                g.DrawString(str, LabelFont,
                         new SolidBrush(m_FontColor),
                         new PointF(X0 - delta_X - szout.Width,
                                    Y - szout.Height / 2));

                g.DrawString(str, LabelFont,
                         new SolidBrush(m_FontColor),
                         new PointF(X1 + delta_X, Y - szout.Height / 2));
            }

            Pen dashPen = new Pen(m_AxisColor, 1);
            dashPen.DashStyle = DashStyle.Dash;
            // Skips the first and last label positions, which lie on or near the frame edges. The
            // two vertical lines split the frame into thirds.
            for (i = 1; i < nTMarks - 1; i++)
            {
                Y = (Y0 - Y1) / (m_MaxOutT - m_MinOutT) * i * m_N + Y1;
                g.DrawLine(dashPen, X0, Y, X1, Y);
            }
            g.DrawLine(dashPen, X0 + (X1 - X0) / 3, Y0, X0 + (X1 - X0) / 3, Y1);
            g.DrawLine(dashPen, X0 + 2 * (X1 - X0) / 3, Y0, X0 + 2 * (X1 - X0) / 3, Y1);


            // The system Info colour fills the end value boxes while the chart is enabled.
            Color col = Color.FromName("Info");
            float Yh;

            // The hot line runs from Hot1 at the left edge to the level at one third of the width,
            // flat along the level to two thirds, then to Hot2 at the right edge.
            if (IsHotValid())
            {
                // Same mapping as the end points, written from the top. A level of 70 in a
                // 300-high area gives (12 - 276) / 260 * 130 + 276 = 144.
                Y = (Y1 - Y0) /
                 (m_MaxOutT - m_MinOutT) * (m_HotAir - m_MinOutT) + Y0;
                Yh = Y;
                g.DrawLine(dashPen, X0, Y, X1, Y);

                PointF HotStart = new PointF();
                PointF HotFinish = new PointF();

                HotStart.X = X0;
                HotStart.Y = (Y0) - (Y0 - Y1) /
                  (m_MaxOutT - m_MinOutT) * (m_Hot1 - m_MinOutT);
                HotFinish.X = X1;
                HotFinish.Y = (Y0) - (Y0 - Y1) /
                  (m_MaxOutT - m_MinOutT) * (m_Hot2 - m_MinOutT);

                Pen HotPen = new Pen(m_HotColor, 3);

                HotPen.DashStyle = ChartStyle;

                // Anti-aliasing is on only for the thick line, then restored so the boxes and text
                // keep their previous mode.
                SmoothingMode mod0 = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLine(HotPen, HotStart,
                    new PointF(X0 + (X1 - X0) / 3, Yh));
                g.DrawLine(HotPen, new PointF(X0 + 2 * (X1 - X0) / 3, Yh), HotFinish);

                g.DrawLine(HotPen, X0 + (X1 - X0) / 3, Yh, X1 - (X1 - X0) / 3, Yh);

                g.SmoothingMode = mod0;

                // Boxed labels show the end values truncated to whole numbers: the left end's box
                // on the left, the right end's on the right.
                str = ((int)m_Hot1).ToString();
                Font TempFont = new Font("Arial", m_LabelFontSize, FontStyle.Bold);
                szout = g.MeasureString(str, TempFont);
                RectangleF fr1 = new RectangleF(new PointF(X0 - delta_X - szout.Width,
                    HotStart.Y - szout.Height / 2),
                    szout);
                fr1.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? col : Color.LightGray), fr1);

                g.DrawRectangle(new Pen(Color.Black), fr1.X, fr1.Y, fr1.Width, fr1.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(m_FontColor),
                         fr1.X + 2, fr1.Y + 1);

                str = ((int)m_Hot2).ToString();
                szout = g.MeasureString(str, TempFont);
                RectangleF fr2 = new RectangleF(new PointF(X1 + delta_X,
                    HotFinish.Y - szout.Height / 2),
                    szout);
                fr2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? col : Color.LightGray), fr2);

                g.DrawRectangle(new Pen(Color.Black), fr2.X, fr2.Y, fr2.Width, fr2.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(m_FontColor),
                         fr2.X + 2, fr2.Y + 1);

                SolidBrush FillBrush = new SolidBrush(m_BackColor);
                Pen LinePen = new Pen(m_HotColor, 1);

                // Hollow handles mark the draggable points. They match RectT1 and RectT2 before
                // those are grown by one pixel.
                Rectangle dotRect1 = new Rectangle(
                    (int)HotStart.X,
                    (int)HotStart.Y - m_dy,
                    m_dx,
                    2 * m_dy
                    );

                g.FillRectangle(FillBrush, dotRect1);
                g.DrawRectangle(LinePen, dotRect1);

                Rectangle dotRect2 = new Rectangle(
                    (int)HotFinish.X - m_dx,
                    (int)HotFinish.Y - m_dy,
                    m_dx,
                    2 * m_dy
                    );

                g.FillRectangle(FillBrush, dotRect2);
                g.DrawRectangle(LinePen, dotRect2);


                // The level is labelled on both sides in white on a translucent red box, or grey
                // when disabled.
                str = ((int)m_HotAir).ToString();
                szout = g.MeasureString(str, TempFont);

                RectangleF fr3 = new RectangleF(new PointF(X1 + delta_X,
                    Yh - szout.Height / 2),
                    szout);
                fr3.Inflate(1, 2);
                g.FillRectangle(
                    new SolidBrush(
                    m_bChartEnable ?
                    Color.FromArgb(200, 200, 0, 0) :
                    Color.Gray),
                    fr3);
                g.DrawRectangle(new Pen(Color.Black), fr3.X, fr3.Y, fr3.Width, fr3.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(Color.White),
                         fr3.X + 2, fr3.Y + 1);

                str = ((int)m_HotAir).ToString();
                szout = g.MeasureString(str, TempFont);
                RectangleF fr4 = new RectangleF(new PointF(X0 - delta_X - szout.Width,
                    Yh - szout.Height / 2),
                    szout);
                fr4.Inflate(1, 2);
                g.FillRectangle(
                    new SolidBrush(
                    m_bChartEnable ?
                    Color.FromArgb(200, 200, 0, 0) :
                    Color.Gray),
                    fr4);

                g.DrawRectangle(new Pen(Color.Black), fr4.X, fr4.Y, fr4.Width, fr4.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(Color.White),
                         fr4.X + 2, fr4.Y + 1);

                // Handles at both ends of the level line; both are hit through RectHotAir.
                Rectangle dotRect5 = new Rectangle(
                    (int)HotStart.X,
                    (int)(Yh - m_dy),
                    m_dx,
                    2 * m_dy
                    );
                g.FillRectangle(FillBrush, dotRect5);
                g.DrawRectangle(LinePen, dotRect5);              

                Rectangle dotRect6 = new Rectangle(
                    (int)HotFinish.X - m_dx,
                    (int)(Yh - m_dy),
                    m_dx,
                    2 * m_dy
                    );
                g.FillRectangle(FillBrush, dotRect6);
                g.DrawRectangle(LinePen, dotRect6);
                // Right-pointing triangle on the level line. Its tip is 8 pixels right of the
                // frame middle, its base 16 pixels further left, and it is 16 pixels tall.
                float sy = 8;

                float hx = 16;
                float qx = (X0 + X1) / 2 + hx / 2;
                float qy = Yh;
                PointF[] arrow_c = new PointF[3];
                arrow_c[0].X = +qx - hx; arrow_c[0].Y = +qy - sy;
                arrow_c[1].X = +qx; arrow_c[1].Y = +qy;
                arrow_c[2].X = +qx - hx; arrow_c[2].Y = +qy + sy;
                g.FillPolygon(new SolidBrush(m_HotColor), arrow_c);

            }

            if (IsColdValid())
            {
                PointF ColdStart = new PointF();
                PointF ColdFinish = new PointF();

                ColdStart.X = X0;
                ColdStart.Y = (Y0) - (Y0 - Y1) /
                  (m_MaxOutT - m_MinOutT) * (m_Cold1 - m_MinOutT);
                ColdFinish.X = X1;
                ColdFinish.Y = (Y0) - (Y0 - Y1) /
                  (m_MaxOutT - m_MinOutT) * (m_Cold2 - m_MinOutT);

                Pen ColdPen = new Pen(m_ColdColor, 3);

                ColdPen.DashStyle = ChartStyle;

                SmoothingMode mod0 = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLine(ColdPen, ColdStart, ColdFinish);
                g.SmoothingMode = mod0;

                Font TempFont = new Font("Arial", m_LabelFontSize, FontStyle.Bold);
                str = ((int)m_Cold1).ToString();
                szout = g.MeasureString(str, TempFont);
                RectangleF fr1 = new RectangleF(new PointF(X0 - delta_X - szout.Width,
                    ColdStart.Y - szout.Height / 2),
                    szout);
                fr1.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? col : Color.LightGray), fr1);

                g.DrawRectangle(new Pen(Color.Black), fr1.X, fr1.Y, fr1.Width, fr1.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(m_FontColor),
                         fr1.X + 2, fr1.Y + 1);

                str = ((int)m_Cold2).ToString();
                szout = g.MeasureString(str, TempFont);
                RectangleF fr2 = new RectangleF(new PointF(X1 + delta_X,
                    ColdFinish.Y - szout.Height / 2),
                    szout);
                fr2.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(m_bChartEnable ? col : Color.LightGray), fr2);

                g.DrawRectangle(new Pen(Color.Black), fr2.X, fr2.Y, fr2.Width, fr2.Height);

                g.DrawString(str, TempFont,
                         new SolidBrush(m_FontColor),
                         fr2.X + 2, fr2.Y + 1);

                SolidBrush FillBrush = new SolidBrush(m_BackColor);
                Pen LinePen = new Pen(m_ColdColor, 1);

                Rectangle dotRect1 = new Rectangle(
                    (int)ColdStart.X,
                    (int)ColdStart.Y - m_dy,
                    m_dx,
                    2 * m_dy
                    );

                g.FillRectangle(FillBrush, dotRect1);
                g.DrawRectangle(LinePen, dotRect1);

                Rectangle dotRect2 = new Rectangle(
                    (int)ColdFinish.X - m_dx,
                    (int)ColdFinish.Y - m_dy,
                    m_dx,
                    2 * m_dy
                    );

                g.FillRectangle(FillBrush, dotRect2);
                g.DrawRectangle(LinePen, dotRect2);
                // Triangle aligned with the cold line. k is the unit direction from the left end
                // to the midpoint q, the base centre lies 16 pixels further along it, and the base
                // reaches 8 pixels each way along the normal (ky, -kx). With the tip at q, the
                // arrow points toward the left end. For a flat line k = (1, 0), so the base runs
                // from (qx + 16, qy - 8) to (qx + 16, qy + 8).
                float sy = 8;

                float hx = 16;
                float qx = (X0 + X1) / 2;
                float qy = (ColdStart.Y + ColdFinish.Y) / 2;
                float kx = qx - X0;
                float ky = qy - ColdStart.Y;
                float tknw = (float)Math.Sqrt(kx * kx + ky * ky);
                kx /= tknw;
                ky /= tknw;
                float zapy = qx + kx * hx;
                float zapz = qy + ky * hx;
                float vnty = ky;
                float vntz = -kx;
                PointF[] arrow_c = new PointF[3];
                arrow_c[0].X = zapy + vnty * +sy; arrow_c[0].Y = +zapz + vntz * +sy;
                arrow_c[1].X = +qx; arrow_c[1].Y = +qy;
                arrow_c[2].X = +zapy - vnty * +sy; arrow_c[2].Y = +zapz - vntz * +sy;
                g.FillPolygon(new SolidBrush(m_ColdColor), arrow_c);

            }

            // The warning appears only for an invalid layout while interactive. It is drawn in red
            // at the frame's top-left corner, with text taken from m_ls.GetValue for that key.
            if (ChartStyle != DashStyle.Solid && m_ls != null)
            {
                Brush SouthBrush = new SolidBrush(Color.Red);
                str = m_ls.GetValue("SimpleChart1_label");
                Font Style = new Font("Arial", 8, FontStyle.Regular);
                g.DrawString(str, Style, SouthBrush, X0+1, Y1 + 3);


            }
        }

        /// <summary>
        /// Plain accessors with no range check and no link to the level; T3 reads the right cold
        /// end and T4 the left.
        /// </summary>
        public float T1 { get { return m_Hot1; } set { m_Hot1 = value; } }
        public float T2 { get { return m_Hot2; } set { m_Hot2 = value; } }
        public float T3 { get { return m_Cold2; } set { m_Cold2 = value; } }
        public float T4 { get { return m_Cold1; } set { m_Cold1 = value; } }
        /// <summary>
        /// Takes a chart value, not a pixel, with no range check, but keeps Hot1 and Hot2 tied to
        /// the level like the drag setter does.
        /// </summary>
        public float AirHot
        {
            get
            {
                return m_HotAir;
            }
            set
            {
                m_HotAir = value;
                if (m_bAirIn)
                {
                    m_Hot1 = m_HotAir;
                }
                if (m_bAirOut)
                {
                    m_Hot2 = m_HotAir;
                }
            }
        }
        /// <summary>
        /// Changes to the range or the step take effect on the next draw.
        /// </summary>
        public float MaxT { get { return m_MaxOutT; } set { m_MaxOutT = value; } }
        public int NSeparator { get { return m_N; } set { m_N = value; } }
    }

}
