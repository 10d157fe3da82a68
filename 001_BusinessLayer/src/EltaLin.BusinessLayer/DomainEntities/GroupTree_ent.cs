/*
 * Node of a recursive group tree: each node holds a name, parent and comparison ids, and its own
 * child nodes.
 */
using System.Collections;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.DomainEntities
{
    public class GroupsTree
    {
        #region Constructor
        public GroupsTree()
        {
            // Starts with an empty child list, so a new node's Groups can be added to at once.
            Groups = new List<GroupsTree>();
        }

        #endregion

        #region Properties
        public int Rowno { get; set; }
        public int ParentId { get; set; }

        public string Name { get; set; }


        public int? SubGroupid { get; set; }

        public int Compareid { get; set; }

        public IList<GroupsTree> Groups { get; set; }
        #endregion
    }
}
