/*
 * Maps each permissionObject to a hard-coded list of ApplicationUser entries and answers lookups
 * against that map. The constructor fills only HexEditor, TwoSectionCooler and HexEditorLoad. The
 * other enum values have no entry, so GetUserList or isAccessed with them throws
 * KeyNotFoundException from the Dictionary indexer. Ids match regardless of case because both
 * sides are upper-cased: ApplicationUser.Id upper-cases the stored id, and the lookups upper-case
 * the id passed in.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Utility
{
    public enum permissionObject
    {
        HexEditor,
        TwoSectionCooler,
        HexEditorLoad,
        HexEditorSave,
        TwoStageEditor,
        JMForm
    }

    public class PermissionSet
    {
        /// <summary>
        /// One list per key. The same user id can appear under several keys, each time as a
        /// separate ApplicationUser object.
        /// </summary>
        Dictionary<permissionObject, List<ApplicationUser>> m_userPermissions = new Dictionary<permissionObject, List<ApplicationUser>>();

        public PermissionSet()
        {
            {
                // Each braced block scopes its own userList so the name can be reused.
                // Dictionary.Add throws on a repeated key, so each permissionObject can be filled
                // only once.
                List<ApplicationUser> userList = new List<ApplicationUser>();
                userList.Add(new ApplicationUser("U252040", "Сотрудник 01"));
                userList.Add(new ApplicationUser("U324277", "Сотрудник 02"));
                userList.Add(new ApplicationUser("U251987", "Сотрудник 03"));
                userList.Add(new ApplicationUser("U251801", "Сотрудник 04"));
                userList.Add(new ApplicationUser("U251794", "Сотрудник 05"));
                userList.Add(new ApplicationUser("U251802", "Сотрудник 06"));
                userList.Add(new ApplicationUser("U254746", "Сотрудник 07"));
                userList.Add(new ApplicationUser("U251796", "Сотрудник 08"));
                
                m_userPermissions.Add(permissionObject.HexEditor, userList);
            }

            {//Разрешение доступа к двухсекционному охладителю для работников НИО
                List<ApplicationUser> userList = new List<ApplicationUser>();
                userList.Add(new ApplicationUser("U252040", "Сотрудник 01"));
                userList.Add(new ApplicationUser("U324277", "Сотрудник 02"));
                userList.Add(new ApplicationUser("U251987", "Сотрудник 03"));
                userList.Add(new ApplicationUser("U251801", "Сотрудник 04"));
                userList.Add(new ApplicationUser("U251794", "Сотрудник 05"));
                userList.Add(new ApplicationUser("U251798", "Сотрудник 09"));
                userList.Add(new ApplicationUser("U251796", "Сотрудник 08"));
                userList.Add(new ApplicationUser("U315971", "Сотрудник 10"));
                userList.Add(new ApplicationUser("U317244", "Сотрудник 11"));
                userList.Add(new ApplicationUser("U251802", "Сотрудник 06"));
                userList.Add(new ApplicationUser("U251807", "Сотрудник 12"));
                
                m_userPermissions.Add(permissionObject.TwoSectionCooler, userList);
            }

            {
                List<ApplicationUser> userList = new List<ApplicationUser>();
                {//Загрузка в автоподборе.
                    userList.Add(new ApplicationUser("U252040", "Сотрудник 01"));
                    userList.Add(new ApplicationUser("U324277", "Сотрудник 02"));

                    m_userPermissions.Add(permissionObject.HexEditorLoad, userList);
                }
            }   

        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that changes it changes the
        /// permissions seen by every later lookup.
        /// </summary>
        public List<ApplicationUser> GetUserList(permissionObject K)
        {
            return m_userPermissions[K];
        }

        /// <summary>
        /// Walks the keys in the dictionary's enumeration order and returns the first user whose
        /// upper-cased id matches, or null if no list has it. A null id throws
        /// NullReferenceException when ToUpper is called.
        /// </summary>
        public ApplicationUser GetUserById(string id)
        {
            ApplicationUser user = null;

            foreach (permissionObject p in m_userPermissions.Keys)
            {
                var item = m_userPermissions[p].ToArray().
                    FirstOrDefault<ApplicationUser>(h => h.Id == id.ToUpper());

                if (item != null)
                {
                    user = item;
                    break;
                }

            }
            return user;
        }

        /// <summary>
        /// Checks only the list for K. For HexEditorLoad, only the two users added there pass, even
        /// if the same id is listed under HexEditor.
        /// </summary>
        public bool isAccessed(permissionObject K, string id)
        {
            var item = m_userPermissions[K].ToArray().
                FirstOrDefault<ApplicationUser>(h => h.Id == id.ToUpper());

            return item != null;
        }
    }
}
