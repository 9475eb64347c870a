/*
 * Renders dimensioned drawings of exchanger variants into bitmaps, and builds physical property
 * dependencies from medium data. PTOPicture picks one of four template images by name, centres it
 * on a white canvas, and writes numeric labels at fixed offsets. It takes those numbers from the
 * solver's HotFeatures and the L argument, then stamps a translucent diagonal text taken from the
 * language switcher. Every public drawing entry point funnels into one of two near-identical
 * GetPTOPicture bodies. MediumToPhConvert turns each MyMedium approximation setting into an
 * IDependency and assembles density, heat capacity, conductivity and a derived Vf into one feature
 * object.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using PhisicsDependency;
using TalveNex;
using Utility;
using LanguageSwitcher;
using Cryptor;

namespace HotExchager_Solver
{
    /// <summary>
    /// Holds the template images, a private language switcher and a default solver that the drawing
    /// methods share.
    /// </summary>
    public class PTOPicture
    {
        /// <summary>
        /// Template images, one per layout; both constructors load all four from KitConstant, and
        /// m_CommonSL receives the TinkeredHE image.
        /// </summary>
        Bitmap m_SL333;
        Bitmap m_CommonSL;
        Bitmap m_Mounted;
        Bitmap m_XB70;
        /// <summary>
        /// Every method here that changes languageCode restores the saved value before returning,
        /// so a call leaves the switcher as it found it.
        /// </summary>
        LangSwitcher m_languageSwitcher = new LangSwitcher(0);

        /// <summary>
        /// Read from SolvotroOfflineForm.BaseSolver when the instance is created; the parameterless
        /// constructor keeps it and the other constructor replaces it. Only the overloads without a
        /// solver parameter read this field.
        /// </summary>
        Solver_Base m_solver = SolvotroOfflineForm.BaseSolver;
        public PTOPicture()
        {
            m_SL333 = KitConstant.SL333;
            m_CommonSL = KitConstant.TinkeredHE;
            m_Mounted = KitConstant.Mounted;
            m_XB70 = KitConstant.XB70;
        }
        /// <summary>
        /// Replaces the default solver, so the solver-less overloads look up HotFeatures through
        /// this one.
        /// </summary>
        public PTOPicture( Solver_Base solver )
        {
            m_SL333 = KitConstant.SL333;
            m_CommonSL = KitConstant.TinkeredHE;
            m_Mounted = KitConstant.Mounted;
            m_XB70 = KitConstant.XB70;

            m_solver = solver;
        }
        public Bitmap Mounted
        {
            get { return m_Mounted; }
        }

        /// <summary>
        /// Returns a new width by height bitmap: white background, the chosen template centred,
        /// black labels on white boxes, then the rotated watermark. Unlike the other overloads it
        /// queries the solver passed in, not m_solver, and language defaults to 0.
        /// </summary>
        public Bitmap GetPTOPicture(string Name, int L, int width, int height, Solver_Base solver, int language = 0)
        {
            int heighD = 0;
            int widthD = 0;
            Bitmap BMP = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(BMP);

            g.Clear(Color.White);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;



            // Fetched for every name, though only the last two branches read its fields; the
            // SL_333 and XB70 layouts label L alone.
            HotFeatures hotFeat = solver.GetHotFeaturesByName(Name);


            TinkeredName tinkName = new TinkeredName();
            NewDorreviaNameCollection dNames = new Utility.NewDorreviaNameCollection();
            XB_Names xbName = new XB_Names();

            Font fSizingText = new Font("Arial", 9);
            SolidBrush sbText = new SolidBrush(Color.Black);
            SolidBrush sbTextBG = new SolidBrush(Color.White);

            // The exact SL_333 match is tested before the prefix test, so that name takes this
            // single-label layout even if it would also match a prefix.
            if (Name == tinkName.SL_333)
            {
                Bitmap bmp1 = m_SL333;

                int h = bmp1.Width;
                int d = bmp1.Height;

                // Centring offset: a 400-pixel canvas with a 300-pixel template gives widthD 50.
                // Integer division drops an odd pixel, and a canvas smaller than its template
                // gives a negative offset, so the template is cropped on both sides.
                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp1, widthD, heighD);

                // Label positions are fixed pixel offsets from the template's top-left corner, so
                // they follow the centring offsets and match the template only at its own size.
                System.Drawing.PointF pFL1 = new PointF(153 + widthD, 258 + heighD);

                System.Drawing.SizeF textSize1 = g.MeasureString(Convert.ToString(L), fSizingText);
                // A white box the size of the measured text is painted first so the number stays
                // readable over the template's lines.
                g.FillRectangle(sbTextBG, 153 + widthD, 258 + heighD, textSize1.Width, textSize1.Height);

                g.DrawString(Convert.ToString(L), fSizingText, sbText, pFL1);
            }
            else if ((Name == dNames.XB70H) || (Name == dNames.XB70L) || (Name == dNames.XB70M) ||
                     (Name == xbName.XB70L) || (Name == xbName.XB70M) || (Name == xbName.XB70H))
            {
                // Six names from the two name collections share the XB70 template, which carries
                // only the L label.
                Bitmap bmp = m_XB70;
                int h, d;

                h = bmp.Width;
                d = bmp.Height;

                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD, m_XB70.Width, m_XB70.Height);

                int xx = 162 + widthD;
                int yy = 32 + heighD;

                PointF pFL = new PointF(xx, yy);

                System.Drawing.SizeF textSize = g.MeasureString(L.ToString(), fSizingText);
                g.FillRectangle(sbTextBG, xx, yy, textSize.Width, textSize.Height);

                g.DrawString(L.ToString(), fSizingText, sbText, pFL);
            }
            else if(Name.StartsWith(tinkName.Prefix) || Name.StartsWith(dNames.Prefix) )
            {
                // Any other name starting with either collection's prefix uses the common template
                // with five labels: B, D, C and A from hotFeat, then L.
                Bitmap bmp = m_CommonSL;
                int h = bmp.Width;
                int d = bmp.Height;


                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD);

                // strPict and pFPict are parallel arrays: the text at index i is drawn at point i,
                // so reordering one needs the same change in the other.
                string[] strPict = new string[5];
                strPict[0] = hotFeat.B.ToString();
                strPict[1] = hotFeat.D.ToString();
                strPict[2] = hotFeat.C.ToString();
                strPict[3] = hotFeat.A.ToString();
                strPict[4] = Convert.ToString(L);

                PointF[] pFPict = new PointF[5];

                // b
                pFPict[0].X = widthD;
                pFPict[0].Y = 90 + heighD;

                // d
                pFPict[1].X = 26 + widthD;
                pFPict[1].Y = 130 + heighD;

                // c
                pFPict[2].X = 61 + widthD;
                pFPict[2].Y = 114 + heighD;

                // a
                pFPict[3].X = 30 + widthD;
                pFPict[3].Y = 230 + heighD;

                // l
                pFPict[4].X = 140 + widthD;
                pFPict[4].Y = 222 + heighD;

                // Indexes 0 to 4 cover all five labels.
                for (int i = 0; i <= 4; i++)
                {
                    SizeF textSize = g.MeasureString(strPict[i], fSizingText);
                    g.FillRectangle(sbTextBG, pFPict[i].X, pFPict[i].Y, textSize.Width, textSize.Height);

                    g.DrawString(strPict[i], fSizingText, sbText, pFPict[i]);
                }

            }
            else
            {
                // Every name not matched above falls through to the Mounted template, which adds
                // an E label for six in all.
                Bitmap bmp = m_Mounted;
                int h = bmp.Width;
                int d = bmp.Height;


                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD, h, d);

                // Order here is B, D, E, A, C, L, unlike the common template's B, D, C, A, L; the
                // points below follow this order.
                string[] strPict = new string[6];
                strPict[0] = hotFeat.B.ToString();
                strPict[1] = hotFeat.D.ToString();
                strPict[2] = hotFeat.E.ToString();
                strPict[3] = hotFeat.A.ToString();
                strPict[4] = hotFeat.C.ToString();
                strPict[5] = L.ToString();

                PointF[] pFPict = new PointF[6];

                // b
                pFPict[0].X = widthD;
                pFPict[0].Y = 90 + heighD;

                // d
                pFPict[1].X = 16 + widthD;
                pFPict[1].Y = 111 + heighD;

                // e
                pFPict[2].X = 16 + widthD;
                pFPict[2].Y = 167 + heighD;

                // a
                pFPict[3].X = 30 + widthD;
                pFPict[3].Y = 228 + heighD;

                // c
                pFPict[4].X = 65 + widthD;
                pFPict[4].Y = 141 + heighD;

                // l
                pFPict[5].X = 161 + widthD;
                pFPict[5].Y = 215 + heighD;

                for (int i = 0; i < 6; i++)
                {
                    SizeF textSize = g.MeasureString(strPict[i], fSizingText);
                    g.FillRectangle(sbTextBG, pFPict[i].X, pFPict[i].Y, textSize.Width, textSize.Height);

                    g.DrawString(strPict[i], fSizingText, sbText, pFPict[i]);
                }
            }

            // Watermark pass on a second Graphics over the same bitmap, so its transforms leave g
            // alone. An alpha of 64 out of 255 makes the black text about 25% opaque over the
            // drawing.
            Graphics graph = Graphics.FromImage(BMP);
            Font fSize = new Font("Arial", 32, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.FromArgb(64, 0, 0, 0));

            // Maps the caller's language (0 or other) onto the switcher's codes: 0 or 1 when
            // isSolvotro, and 2 or 3 when isDorrevia. If both flags are set, the Dorrevia code wins
            // because it is assigned last. When language already equals the current code, the code
            // is used unchanged.
            int curLang = m_languageSwitcher.languageCode;
            if (language != m_languageSwitcher.languageCode)
            {
                if (m_languageSwitcher.isSolvotro)
                {
                    if (language == 0)
                    {
                        m_languageSwitcher.languageCode = 0;
                    }
                    else
                    {
                        m_languageSwitcher.languageCode = 1;
                    }
                }
                if (m_languageSwitcher.isDorrevia)
                {
                    if (language == 0)
                    {
                        m_languageSwitcher.languageCode = 2;
                    }
                    else
                    {
                        m_languageSwitcher.languageCode = 3;
                    }
                }
            }
            string strCompName = m_languageSwitcher.GetValue("CompanyName");
            // Restored right after the lookup so the remapped code never outlasts this call.
            m_languageSwitcher.languageCode = curLang;
            SizeF textSizee = graph.MeasureString(strCompName, fSize);
            // The origin moves to the canvas centre and rotates 45 degrees anticlockwise. Drawing
            // at minus half the measured size centres the text there; a 400 by 300 canvas centres
            // it at (200,150).
            graph.TranslateTransform(width / 2, height / 2);
            graph.RotateTransform(-45.0f);
            graph.DrawString(strCompName.ToUpper(), fSize, sb, 0 - textSizee.Width / 2, 0 - textSizee.Height / 2);

            return BMP;
        }

        /// <summary>
        /// Same drawing as the solver-taking overload, but it reads HotFeatures from m_solver and
        /// has no default for language.
        /// </summary>
        public Bitmap GetPTOPicture(string Name, int L, int width, int height, int language)
        {
            int heighD = 0;
            int widthD = 0;
            Bitmap BMP = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(BMP);

            g.Clear(Color.White);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;



            // This overload depends on m_solver, so the default BaseSolver or the one given to the
            // constructor decides which features are found.
            HotFeatures hotFeat = m_solver.GetHotFeaturesByName(Name);


            TinkeredName tinkName = new TinkeredName();
            NewDorreviaNameCollection dNames = new Utility.NewDorreviaNameCollection();
            XB_Names xbName = new XB_Names();

            Font fSizingText = new Font("Arial", 9);
            SolidBrush sbText = new SolidBrush(Color.Black);
            SolidBrush sbTextBG = new SolidBrush(Color.White);

            if (Name == tinkName.SL_333)
            {
                Bitmap bmp1 = m_SL333;

                int h = bmp1.Width;
                int d = bmp1.Height;

                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp1, widthD, heighD);

                System.Drawing.PointF pFL1 = new PointF(153 + widthD, 258 + heighD);

                System.Drawing.SizeF textSize1 = g.MeasureString(Convert.ToString(L), fSizingText);
                g.FillRectangle(sbTextBG, 153 + widthD, 258 + heighD, textSize1.Width, textSize1.Height);

                g.DrawString(Convert.ToString(L), fSizingText, sbText, pFL1);
            }
            else if ((Name == dNames.XB70H) || (Name == dNames.XB70L) || (Name == dNames.XB70M) ||
                     (Name == xbName.XB70L) || (Name == xbName.XB70M) || (Name == xbName.XB70H))
            {
                Bitmap bmp = m_XB70;
                int h, d;

                h = bmp.Width;
                d = bmp.Height;

                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD, m_XB70.Width, m_XB70.Height);

                int xx = 162 + widthD;
                int yy = 32 + heighD;

                PointF pFL = new PointF(xx, yy);

                System.Drawing.SizeF textSize = g.MeasureString(L.ToString(), fSizingText);
                g.FillRectangle(sbTextBG, xx, yy, textSize.Width, textSize.Height);

                g.DrawString(L.ToString(), fSizingText, sbText, pFL);
            }
            else if (Name.StartsWith(tinkName.Prefix) || Name.StartsWith(dNames.Prefix) || xbName.IsIn(Name))
            {
                // Unlike the solver-taking overload, names that xbName.IsIn accepts also reach
                // this five-label layout, provided they are not one of the six XB70 names handled
                // above.
                Bitmap bmp = m_CommonSL;
                int h = bmp.Width;
                int d = bmp.Height;


                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD);

                string[] strPict = new string[5];
                strPict[0] = hotFeat.B.ToString();
                strPict[1] = hotFeat.D.ToString();
                strPict[2] = hotFeat.C.ToString();
                strPict[3] = hotFeat.A.ToString();
                strPict[4] = Convert.ToString(L);

                PointF[] pFPict = new PointF[5];

                // b
                pFPict[0].X = widthD;
                pFPict[0].Y = 90 + heighD;

                // d
                pFPict[1].X = 26 + widthD;
                pFPict[1].Y = 130 + heighD;

                // c
                pFPict[2].X = 61 + widthD;
                pFPict[2].Y = 114 + heighD;

                // a
                pFPict[3].X = 30 + widthD;
                pFPict[3].Y = 230 + heighD;

                // l
                pFPict[4].X = 140 + widthD;
                pFPict[4].Y = 222 + heighD;

                for (int i = 0; i <= 4; i++)
                {
                    SizeF textSize = g.MeasureString(strPict[i], fSizingText);
                    g.FillRectangle(sbTextBG, pFPict[i].X, pFPict[i].Y, textSize.Width, textSize.Height);

                    g.DrawString(strPict[i], fSizingText, sbText, pFPict[i]);
                }

            }
            else
            {
                Bitmap bmp = m_Mounted;
                int h = bmp.Width;
                int d = bmp.Height;


                widthD = (width - h) / 2;
                heighD = (height - d) / 2;

                g.DrawImage(bmp, widthD, heighD, h, d);

                string[] strPict = new string[6];
                strPict[0] = hotFeat.B.ToString();
                strPict[1] = hotFeat.D.ToString();
                strPict[2] = hotFeat.E.ToString();
                strPict[3] = hotFeat.A.ToString();
                strPict[4] = hotFeat.C.ToString();
                strPict[5] = L.ToString();

                PointF[] pFPict = new PointF[6];

                // b
                pFPict[0].X = widthD;
                pFPict[0].Y = 90 + heighD;

                // d
                pFPict[1].X = 16 + widthD;
                pFPict[1].Y = 111 + heighD;

                // e
                pFPict[2].X = 16 + widthD;
                pFPict[2].Y = 167 + heighD;

                // a
                pFPict[3].X = 30 + widthD;
                pFPict[3].Y = 228 + heighD;

                // c
                pFPict[4].X = 65 + widthD;
                pFPict[4].Y = 141 + heighD;

                // l
                pFPict[5].X = 161 + widthD;
                pFPict[5].Y = 215 + heighD;

                for (int i = 0; i < 6; i++)
                {
                    SizeF textSize = g.MeasureString(strPict[i], fSizingText);
                    g.FillRectangle(sbTextBG, pFPict[i].X, pFPict[i].Y, textSize.Width, textSize.Height);

                    g.DrawString(strPict[i], fSizingText, sbText, pFPict[i]);
                }
            }

            Graphics graph = Graphics.FromImage(BMP);
            Font fSize = new Font("Arial", 32, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.FromArgb(64, 0, 0, 0));

            // Same mapping as the other overload. Example: with only isSolvotro set, current code
            // 0 and language 3, the code becomes 1 for the CompanyName lookup and then goes back
            // to 0.
            int curLang = m_languageSwitcher.languageCode;
            if (language != m_languageSwitcher.languageCode)
            {
                if (m_languageSwitcher.isSolvotro)
                {
                    if (language == 0)
                    {
                        m_languageSwitcher.languageCode = 0;
                    }
                    else
                    {
                        m_languageSwitcher.languageCode = 1;
                    }
                }
                if (m_languageSwitcher.isDorrevia)
                {
                    if (language == 0)
                    {
                        m_languageSwitcher.languageCode = 2;
                    }
                    else
                    {
                        m_languageSwitcher.languageCode = 3;
                    }
                }
            }
            string strCompName = m_languageSwitcher.GetValue("CompanyName");
            m_languageSwitcher.languageCode = curLang;
            SizeF textSizee = graph.MeasureString(strCompName, fSize);
            graph.TranslateTransform(width / 2, height / 2);
            graph.RotateTransform(-45.0f);
            graph.DrawString(strCompName.ToUpper(), fSize, sb, 0 - textSizee.Width / 2, 0 - textSizee.Height / 2);

            return BMP;
        }

        /// <summary>
        /// Passes the switcher's current code, so inside the call language equals languageCode, the
        /// mapping is skipped and the lookup uses that code as it stands.
        /// </summary>
        public Bitmap GetPTOPicture(string Name, int L, int width, int height)
        {
            int curLang = m_languageSwitcher.languageCode;
            return GetPTOPicture(Name, L, width, height, curLang);
        }

        /// <summary>
        /// Sets languageCode to langCode before calling, so the equality check inside skips the
        /// mapping and langCode is used as a raw switcher code. For example, 2 is looked up as 2
        /// rather than mapped by the flags. The previous code is restored afterwards.
        /// </summary>
        public Bitmap GetPTORightPicture(string Name, int L, int width, int height, int langCode)
        {
            int curLang = m_languageSwitcher.languageCode;
            m_languageSwitcher.languageCode = langCode;
            Bitmap myBitmap = GetPTOPicture(Name, L, width, height, langCode);
            m_languageSwitcher.languageCode = curLang;
            return myBitmap;
        }
    }

    /// <summary>
    /// Static helpers that turn medium tables from a manager into the dependency objects a physical
    /// feature needs.
    /// </summary>
    class MediumToPhConvert
    {
        /// <summary>
        /// Chooses the dependency type from Medium.Aprox; any value not tested below falls through
        /// to Spline2. MinT matters only for the hyperbolic case.
        /// </summary>
        public static IDependency GetDependancy(MyMedium Medium, double MinT)
        {
            IDependency Dep = null;

            if (Medium.Aprox == Aproximation.PolynomialCoeff)
            {
                Dep = new PolynomialDependency();
                int m = Medium.X.Length;
                double[] c = new double[m];

                // Reverses X into c; for X = {x0, x1, x2}, c becomes {x2, x1, x0}. Y is not read
                // in this case, and an empty X gives an empty coefficient array.
                for (int i = 0; i < m; i++) c[i] = Medium.X[m - i - 1];

                (Dep as PolynomialDependency).SetCoeff(c);

            }
            else if (Medium.Aprox == Aproximation.PolynomialPoint)
            {
                Dep = new PhisicsDependency.Lagrang(Medium.X, Medium.Y);
            }
            else if (Medium.Aprox == Aproximation.LinearTrend)
            {
                Dep = new PolynomialDependency();
                // Coefficients from LinearTrend are passed on in the order returned, without the
                // reversal used for PolynomialCoeff.
                double[] c = MathCore.AproximationEx.LinearTrend(Medium.X, Medium.Y);

                (Dep as PolynomialDependency).SetCoeff(c);
            }
            else if (Medium.Aprox == Aproximation.HyperbolicTrend)
            {
                Dep = new ExpHyperbolic();
                double coeffAExp;
                double coeffBExp;
                // C is fixed two below the manager's minimum temperature, e.g. MinT 20 gives C 18,
                // and ExpApproximate fits only A and B for that C.
                double coeffCExp = MinT - 2.0;
                MathCore.AproximationEx.ExpApproximate(Medium.X, Medium.Y, coeffCExp, out coeffAExp, out coeffBExp);
                (Dep as ExpHyperbolic).A = coeffAExp;
                (Dep as ExpHyperbolic).B = coeffBExp;
                (Dep as ExpHyperbolic).C = coeffCExp;
            }
            else if (Medium.Aprox == Aproximation.Lines)
            {
                Dep = new Lines(Medium.X, Medium.Y);
            }
            else
            {
                Dep = new Spline2(Medium.X, Medium.Y);
            }


            return Dep;
        }
        /// <summary>
        /// Builds a PhisicFeature carrying the manager's name and temperature range, returned as
        /// PrimaryFeature. Every medium dependency is built with the same manager.MinT.
        /// </summary>
        public static PrimaryFeature GetPh(MyManagerMedium manager)
        {
            PhisicFeature Feature = new PhisicFeature();
            Feature.Name = manager.Name;
            Feature.MinT = manager.MinT;
            Feature.MaxT = manager.MaxT;

            // Medium slots 0 to 3 are read as density, heat capacity, conductivity and Mi in that
            // order, so the manager's media must follow this order.
            IDependency Ro = GetDependancy(manager.GetMedium(0), manager.MinT);
            IDependency Cp = GetDependancy(manager.GetMedium(1), manager.MinT);
            IDependency Lambda = GetDependancy(manager.GetMedium(2), manager.MinT);
            IDependency Mi = GetDependancy(manager.GetMedium(3), manager.MinT);
            // Vf is not read from a medium; it is derived from Mi and Ro. Mi reaches the feature
            // only through Vf and is never set on it directly.
            IDependency Vf = new VfCommon();
            (Vf as VfCommon).SetDep(Mi, Ro);

            Feature.SetRo(Ro);
            Feature.SetCp(Cp);
            Feature.SetLambda(Lambda);
            Feature.SetVf(Vf);
            

            return Feature;
        }
    }
}
