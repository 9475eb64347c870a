/*
 * Holds the outcome of a check: an error code with its translated common message, a detailed
 * message, and the names of the fields involved. For each of Q, G1, G2 and T1 to T4 it also keeps
 * a value and a flag telling whether that value was restored. The constructors preset the message
 * and fields. The Code setter replaces the common message with a translation looked up through
 * TranslateErrors.
 */
using System.Collections;

namespace GalsaVan
{
    public class ResultChecker
    {
        /// <summary>
        /// All flags start false and all values start at zero until a caller sets them.
        /// </summary>
        private bool m_bQRestored = false;
        private bool m_bG1Restored = false;
        private bool m_bG2Restored = false;
        private bool m_bT1Restored = false;
        private bool m_bT2Restored = false;
        private bool m_bT3Restored = false;
        private bool m_bT4Restored = false;

        private double m_Q = 0;
        private double m_G1 = 0;
        private double m_G2 = 0;
        private double m_T1 = 0;
        private double m_T2 = 0;
        private double m_T3 = 0;
        private double m_T4 = 0;


        /// <summary>
        /// Both messages start empty rather than null.
        /// </summary>
        private string m_CommonError = "";
        private string m_DetailedError = "";

        /// <summary>
        /// Each instance creates its own translator, used by the Code setter.
        /// </summary>
        TranslateErrors m_tr = new TranslateErrors();

        public ResultChecker()
        {
        }

        public ResultChecker(string error)
        {
            m_CommonError = error;
        }

        public ResultChecker(string error, string field)
        {
            m_CommonError = error;
            // m_Fields is declared later in the class, but field initializers run before any
            // constructor body, so the list already exists here.
            m_Fields.Add(field);
        }

        public ResultChecker(string error, string[] fields)
        {
            m_CommonError = error;
            foreach (string f in fields)
            {
                m_Fields.Add( f );
            }
        }

        /// <summary>
        /// -1 stands for no code having been set, and only the Code setter changes it.
        /// </summary>
        private int m_Code = -1;
        private ArrayList m_Fields = new ArrayList();

        public ResultChecker(int code, string field)
        {
            // Assigning through the property rather than the field makes the common message follow
            // the code.
            this.Code = code;
            m_Fields.Add( field );
        }

        /// <summary>
        /// Returns the live list, so changes made by callers affect this checker. Entries are added
        /// one by one and duplicates are kept.
        /// </summary>
        public ArrayList Fields
        {
            get { return m_Fields; }
        }

        public void AddField(string field)
        {
            m_Fields.Add(field);
        }

        public int Code
        {
            get { return m_Code; }
            // If the code's decimal text, such as "12" for 12, is a dictionary key, its
            // translation becomes the common message. Otherwise a fixed translated fallback text
            // is used. In both cases any message set earlier is overwritten.
            set
            {
                m_Code = value;
                if (m_tr.Dictionary.ContainsKey(m_Code.ToString()))
                {
                    m_CommonError = m_tr.GetTranslate(m_Code.ToString());
                }
                else
                {
                    m_CommonError = m_tr.GetTranslate("Проверка не производилась.");
                }
            }
        }
        public bool QRestored
        {
            get { return m_bQRestored; }
            set { m_bQRestored = value; }
        }

        public bool G1Restored
        {
            get { return m_bG1Restored; }
            set { m_bG1Restored = value; }
        }

        public bool G2Restored
        {
            get { return m_bG2Restored; }
            set { m_bG2Restored = value; }
        }

        public bool T1Restored
        {
            get { return m_bT1Restored; }
            set { m_bT1Restored = value; }
        }

        public bool T2Restored
        {
            get { return m_bT2Restored; }
            set { m_bT2Restored = value; }
        }

        public bool T3Restored
        {
            get { return m_bT3Restored; }
            set { m_bT3Restored = value; }
        }

        public bool T4Restored
        {
            get { return m_bT4Restored; }
            set { m_bT4Restored = value; }
        }

        public double Q
        {
            get { return m_Q; }
            set { m_Q = value; }
        }

        public double G1
        {
            get { return m_G1; }
            set { m_G1 = value; }
        }

        public double G2
        {
            get { return m_G2; }
            set { m_G2 = value; }
        }

        public double T1
        {
            get { return m_T1; }
            set { m_T1 = value; }
        }

        public double T2
        {
            get { return m_T2; }
            set { m_T2 = value; }
        }

        public double T3
        {
            get { return m_T3; }
            set { m_T3 = value; }
        }

        public double T4
        {
            get { return m_T4; }
            set { m_T4 = value; }
        }

        public string CommonError
        {
            get { return m_CommonError; }
            set { m_CommonError = value; }
        }

        public string DetailedError
        {
            get { return m_DetailedError; }
            set { m_DetailedError = value; }
        }
    }
}
