/*
 * Supplies the workflow module's database access. On first use the DataAccess property fetches a
 * GSqlDataAccess from the factory, keyed by DataAccessName, and caches it in a static field so
 * later calls reuse it.
 */
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Workflow.Biz {
    public class WorkflowSqlHelper {

        private static GSqlDataAccess _dataAccess;

        public static GSqlDataAccess DataAccess {
            get {
                if (_dataAccess == null) {
                    _dataAccess = GSqlDataAccessFactory.GetDataAccess(WorkflowSqlHelper.DataAccessName);
                }
                return _dataAccess;
            }
        }
        
        /// <summary>
        /// 返回默认的数据连接名称
        /// </summary>
        public static string DataAccessName {
            get {
                return "valrelio_workflow";
            }
        }
    }
}
