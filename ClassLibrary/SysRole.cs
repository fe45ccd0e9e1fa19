/*
 * Plain data holder for a role: its id, name and explanation, plus the list of SysFunction entries
 * it carries.
 */
using System.Collections.Generic;

namespace ClassLibrary
{
    public class SysRole
    {
        private int _RoleId;

        public int RoleId
        {
            get { return _RoleId; }
            set { _RoleId = value; }
        }

        private string _RoleName;

        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; }
        }

        private string _RoleExplain;

        public string RoleExplain
        {
            get { return _RoleExplain; }
            set { _RoleExplain = value; }
        }

        /// <summary>
        /// Neither constructor creates this list, so RoleFuns stays null until a caller assigns
        /// one.
        /// </summary>
        private List<SysFunction> _RoleFuns;
        public List<SysFunction> RoleFuns
        {
            get { return _RoleFuns; }
            set { _RoleFuns = value; }
        }

        /// <summary>
        /// Leaves RoleId at 0 and the strings null, to be filled through the properties.
        /// </summary>
        public SysRole()
        {
        }

        public SysRole(int roleId, string roleName, string roleExplain)
        {
            this._RoleId = roleId;
            this._RoleName = roleName;
            this._RoleExplain = roleExplain;
        }
    }
}
