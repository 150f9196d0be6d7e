/*
 * Holds the argument types for the organization tree actions and the OrgResult shape used by
 * front-end controls, nested in one class so callers name them as TreeObject.X. The controller
 * passes each argument object straight to the tree service, except FindMultiArgs, which it splits
 * into one FindArgs per keyword.
 */
namespace VALRELIO.Workflow.Biz.Orgs.JsonDataType
{
    public class TreeObject
    {
        /// <summary>
        /// 获取树类型参数
        /// </summary>
        public class GetTreeKindsArgs
        {
        }

        /// <summary>
        /// 获取子节点参数
        /// </summary>
        public class GetChildrenArgs
        {
            public string id { get; set; }

            public string treeKind { get; set; }
        }

        /// <summary>
        /// 树节点查询过滤条件
        /// </summary>
        public class FindArgs
        {
            public string filter { get; set; }

            public string treeKind { get; set; }

            /// <summary>
            /// Optional semicolon-separated list. TreeService.Find turns null or empty into an
            /// empty array, and splits anything else on ';'.
            /// </summary>
            public string ranges { get; set; }
        }

        /// <summary>
        /// 树节点查询多个过滤条件
        /// </summary>
        public class FindMultiArgs
        {
            /// <summary>
            /// Keywords separated by ';' or the full-width '；'. The controller runs one Find per
            /// non-blank keyword.
            /// </summary>
            public string filters { get; set; }

            public string treeKind { get; set; }

            public string ranges { get; set; }

            public bool isSingle { get; set; }
        }

        public class GetLeaderDeptListArgs
        {
        }

        /// <summary>
        /// 前端控件显示使用的类
        /// </summary>
        public class OrgResult
        {
            public string FullID { get; set; }

            public string FullName { get; set; }

            public string ID { get; set; }

            public string Kind { get; set; }

            public string Name { get; set; }
        }
    }
}
