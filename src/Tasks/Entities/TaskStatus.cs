namespace VALRELIO.Workflow.Tasks.Entities
{
    using System;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using VALRELIO.Runtime.Core;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.DataObject.Expressions;
    using VALRELIO.Runtime.DataObject.Enums;
	
    /// <summary>
    /// 任务状态
    /// </summary>
    [Serializable]
    [Generated]
    [Business("VALRELIO.Workflow.Tasks.TaskStatus", MetadataRuntimeType.EnumType)]
    [Version("1.0.0.0")]
    public class TaskStatus : VALRELIOEnum
    {
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskStatus";
        
        /// <summary>
		/// 任务状态
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">值</param>
        private TaskStatus(string name, string value) : 
                base("VALRELIO.Workflow.Tasks.TaskStatus", name, value, false)
        {
        }
        
        /// <summary>
		/// 任务状态
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        protected TaskStatus(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// 显式转换成本对象
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>本类型的值</returns>
        public static explicit operator TaskStatus (string value)
        {
                // This matches on value. Every item below uses the same text for name and value,
                // so Parser and ValueOf agree today. An item added with a different name and value
                // would make them disagree.
                return (TaskStatus)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        /// <summary>
        /// 显式转换成基类型
        /// </summary>
        /// <param name="e">本类型的值</param>
        /// <returns>基类型的值</returns>
        public static explicit operator string(TaskStatus e)
        {
            // This throws NullReferenceException when e is null.
            return e.Value;
        }
        
        /// <summary>
        /// 获得枚举项
        /// </summary>
        /// <returns>本类型的数组</returns>
        public static TaskStatus[] GetEnumItems()
        {
            // The returned order is whatever InnerGetEnumItems yields. Do not treat it as the
            // order a task moves through.
            return (TaskStatus[])VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(TaskStatus));
        }
        
        /// <summary>
        /// 解析枚举名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>本类型的值</returns>
        public static TaskStatus Parser(string name)
        {
            // Parser matches the item name, not its value. Because name equals value for all
            // eleven items, the two currently give the same result.
            return (TaskStatus)EnumFactory.Parse(METADATA_NAME, name);
        }
        
        /// <summary>
        /// 按值解析枚举项
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>本类型的值</returns>
        public static TaskStatus ValueOf(string value)
        {
            // The value strings are what this lookup matches. Respelling one, such as Transed or
            // Backed, stops strings that use the old spelling from resolving. Waiting and Waited
            // are separate items, so mixing them up still resolves, but to the other status.
            return (TaskStatus)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        ///<summary>
        /// 派出
        ///</summary>
        public static readonly TaskStatus Standby = new TaskStatus("Standby", "Standby");
        
        ///<summary>
        /// 执行
        ///</summary>
        public static readonly TaskStatus Running = new TaskStatus("Running", "Running");
        
        ///<summary>
        /// 等待子任务
        ///</summary>
        public static readonly TaskStatus Waiting = new TaskStatus("Waiting", "Waiting");
        
        ///<summary>
        /// 结束
        ///</summary>
        public static readonly TaskStatus Finished = new TaskStatus("Finished", "Finished");
        
        ///<summary>
        /// 撤消
        ///</summary>
        public static readonly TaskStatus Canceled = new TaskStatus("Canceled", "Canceled");
        
        ///<summary>
        /// 退回
        ///</summary>
        public static readonly TaskStatus Backed = new TaskStatus("Backed", "Backed");
        
        ///<summary>
        /// 终止
        ///</summary>
        public static readonly TaskStatus Aborted = new TaskStatus("Aborted", "Aborted");
        
        ///<summary>
        /// 转出
        ///</summary>
        public static readonly TaskStatus Transed = new TaskStatus("Transed", "Transed");
        
        ///<summary>
        /// 暂停
        ///</summary>
        public static readonly TaskStatus Paused = new TaskStatus("Paused", "Paused");
        
        ///<summary>
        /// 恢复
        ///</summary>
        public static readonly TaskStatus Recovered = new TaskStatus("Recovered", "Recovered");
        
        ///<summary>
        /// 提醒过
        ///</summary>
        public static readonly TaskStatus Waited = new TaskStatus("Waited", "Waited");
    } // end class TaskStatus
} // end namespace VALRELIO.Workflow.Tasks.Entities
