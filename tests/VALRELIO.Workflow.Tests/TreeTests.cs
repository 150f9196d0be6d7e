/*
 * Exercises TreeUIController over a small organization built in the constructor, on top of person
 * u1 (张三) in ORG.HR that the base class adds and signs in. The tests check the distinct tree
 * kinds, the children and roots of a tree, keyword search inside optional ranges, lookup of
 * several exact names, and the units the signed-in user leads.
 */
using System.Linq;
using VALRELIO.Workflow.Biz.Orgs.JsonDataType;
using VALRELIO.Workflow.Orgs.Controllers;
using Xunit;

namespace VALRELIO.Workflow.Tests
{
    /// <summary>公司（Org）下人事部（u1领导，张三）和信息部（u2领导，李四、张三丰）；另有一棵Project树。</summary>
    public class TreeTests : WorkflowTest
    {
        private readonly TreeUIController controller = new TreeUIController();

        /// <summary>
        /// The base constructor has already run here, so u1 exists and is signed in before the
        /// units and people are added.
        /// </summary>
        public TreeTests()
        {
            Node("ORG", "公司", "ORG", "Org", null, null);
            Node("ORG.HR", "人事部", "ORG.HR", "Org", "ORG", "u1");
            Node("ORG.IT", "信息部", "ORG.IT", "Org", "ORG", "u2");
            Node("PRJ", "项目组", "PRJ", "Project", null, "u1");
            AddPerson("u2", "李四", "ORG.IT");
            AddPerson("u3", "张三丰", "ORG.IT");
        }

        /// <summary>
        /// A null parentID or leaderID becomes an unquoted SQL NULL, and other values are quoted.
        /// The name fills both F_NAME and F_FULL_NAME, and every node gets kind 'Dept'.
        /// </summary>
        private void Node(string id, string name, string fullID, string treeKind, string parentID, string leaderID)
        {
            Sql(string.Format("INSERT INTO T_SYS_ORG (F_ID, F_NAME, F_FULL_ID, F_FULL_NAME, F_KIND, F_TREE_KIND, F_PARENT_ID, F_LEADER_ID) VALUES ('{0}', '{1}', '{2}', '{1}', 'Dept', '{3}', {4}, {5})",
                id, name, fullID, treeKind, parentID == null ? "NULL" : "'" + parentID + "'", leaderID == null ? "NULL" : "'" + leaderID + "'"));
        }

        [Fact]
        public void O1_GetTreeKinds_lists_each_tree_kind_once()
        {
            // Four units share two tree kinds, yet each kind appears once, in the order Org then
            // Project.
            Assert.Equal(new[] { "Org", "Project" }, controller.GetTreeKinds(new TreeObject.GetTreeKindsArgs()).Select(o => o.ID));
        }

        [Fact]
        public void O2_GetChildren_of_a_unit_and_the_roots_of_a_tree_kind()
        {
            // With an id the call returns that unit's children. Without one it returns the roots
            // of the tree kind: PRJ is the only Project root.
            Assert.Equal(new[] { "人事部", "信息部" }, controller.GetChildren(new TreeObject.GetChildrenArgs { id = "ORG", treeKind = "Org" }).Select(o => o.Name));
            Assert.Equal(new[] { "项目组" }, controller.GetChildren(new TreeObject.GetChildrenArgs { treeKind = "Project" }).Select(o => o.Name));
        }

        [Fact]
        public void O3_Find_by_keyword_only_inside_the_ranges_when_given()
        {
            // "张三" matches both 张三 (u1) and 张三丰 (u3). The ranges "PRJ;ORG.IT" keep only the ORG.IT
            // match.
            Assert.Equal(new[] { "ORG.HR/u1.S", "ORG.IT/u3.S" }, controller.Find(new TreeObject.FindArgs { filter = "张三", treeKind = "Org" }).Select(o => o.FullID));
            Assert.Equal(new[] { "ORG.IT/u3.S" }, controller.Find(new TreeObject.FindArgs { filter = "张三", treeKind = "Org", ranges = "PRJ;ORG.IT" }).Select(o => o.FullID));
        }

        [Fact]
        public void O4_FindMulti_returns_one_exact_match_per_keyword_without_duplicates()
        {
            // The keywords are split on both the full-width "；" and ";". "张三" matches only u1
            // exactly, not 张三丰, and the repeated "张三" yields no second entry.
            var found = controller.FindMulti(new TreeObject.FindMultiArgs { filters = "张三；李四;张三", treeKind = "Org" });
            Assert.Equal(new[] { "u1", "u2" }, found.Select(o => o.ID));
        }

        [Fact]
        public void O5_GetLeaderDeptList_lists_the_units_the_signed_in_user_leads()
        {
            // u1 leads ORG.HR and PRJ across both tree kinds. ORG.IT belongs to u2, so it is left
            // out.
            Assert.Equal(new[] { "ORG.HR", "PRJ" }, controller.GetLeaderDeptList(new TreeObject.GetLeaderDeptListArgs()).Select(o => o.ID));
        }
    }
}
