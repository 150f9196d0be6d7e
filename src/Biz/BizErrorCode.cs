/*
 * Collects workflow business error codes as string constants. Each value joins a six-digit number
 * and the constant's own name with a dollar sign, and the numbers run from 000001 through 000013
 * with no gaps or repeats.
 */
namespace VALRELIO.Workflow.Biz {
    public static class BizErrorCode {
        public const string NOT_FOUND_PROCESS = "000001$NOT_FOUND_PROCESS"; // 找不到指定的流程模板！
        public const string UNKNOW_PROCESS_STATUS = "000002$UNKNOW_PROCESS_STATUS"; // 未知的流程实例状态
        public const string NOT_FOUND_TASK = "000003$NOT_FOUND_TASK"; // 找不到指定的任务！
        public const string UNKNOW_TEMPLATE_TYPE = "000004$UNKNOW_TEMPLATE_TYPE"; // 未知的模板类型
        public const string NOT_FOUND_TEMPLATE = "000005$NOT_FOUND_TEMPLATE"; // 找不到指定的模板
        public const string NOT_FOUND_MODULETREE = "000006$NOT_FOUND_MODULETREE"; // 找不到指定的模块树

        /// <summary>
        /// From here on the codes cover deleting, editing, finding and naming process templates and
        /// their versions, and they continue the same numbering.
        /// </summary>
        public const string CAN_NOT_DEL_PROCESS = "000007$CAN_NOT_DEL_PROCESS"; // 先删除流程版本再删除该流程！
        public const string NOT_FOUND_PROCESSVERSION = "000008$NOT_FOUND_PROCESSVERSION"; // 找不到该版本对应的流程模板！
        public const string CAN_NOT_DEL_PROCESSVERSION = "000009$CAN_NOT_DEL_PROCESSVERSION"; // 当前流程版本正在运行，不能删除！
        public const string READONLY_PROCESS = "000010$READONLY_PROCESS"; // 只读的流程模板
        public const string READONLY_PROCESSVERSION = "000011$READONLY_PROCESSVERSION"; // 只读的流程版本
        public const string REPEAT_PROCESS = "000012$REPEAT_PROCESS"; // 流程名称重复
        public const string REPEAT_PROCESSVERSION = "000013$REPEAT_PROCESSVERSION"; // 版本名称重复
    }
}
