/*
 * Holds a user's id and display name. Id returns the id upper-cased so lookups can match
 * regardless of case, while ToString prints the id as it was stored.
 */
using System;

namespace Utility
{
    public class ApplicationUser
    {
        private string m_id;
        private string m_name;

        public ApplicationUser(string _id, string _name)
        {
            m_id = _id;
            m_name = _name;
        }

        public string Id
        {
            // Throws NullReferenceException if the object was built with a null id.
            get { return m_id.ToUpper(); }
        }

        public string Name
        {
            get { return m_name; }
        }

        public override string ToString()
        {
            return string.Format("id: {0}, name: {1}", m_id, m_name);
        }
    }
}
