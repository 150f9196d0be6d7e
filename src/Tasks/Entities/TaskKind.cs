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
    /// 任务种类
    /// </summary>
    [Serializable]
    [Generated]
    [Business("VALRELIO.Workflow.Tasks.TaskKind", MetadataRuntimeType.EnumType)]
    [Version("1.0.0.0")]
    public class TaskKind : VALRELIOEnum
    {
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskKind";
        
        /// <summary>
		/// 任务种类
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">值</param>
        private TaskKind(string name, string value) : 
                base("VALRELIO.Workflow.Tasks.TaskKind", name, value, false)
        {
        }
        
        /// <summary>
		/// 任务种类
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        protected TaskKind(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// 显式转换成本对象
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>本类型的值</returns>
        public static explicit operator TaskKind (string value)
        {
                // This looks up by value, the second constructor argument, while Parser looks up
                // by name. All three items use the same text for both, so either route finds them.
                return (TaskKind)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        /// <summary>
        /// 显式转换成基类型
        /// </summary>
        /// <param name="e">本类型的值</param>
        /// <returns>基类型的值</returns>
        public static explicit operator string(TaskKind e)
        {
            // This dereferences e, so casting a null TaskKind to string throws
            // NullReferenceException instead of yielding null.
            return e.Value;
        }
        
        /// <summary>
        /// 获得枚举项
        /// </summary>
        /// <returns>本类型的数组</returns>
        public static TaskKind[] GetEnumItems()
        {
            // The cast to TaskKind[] relies on ToArray being given typeof(TaskKind) as the element
            // type.
            return (TaskKind[])VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(TaskKind));
        }
        
        /// <summary>
        /// 解析枚举名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>本类型的值</returns>
        public static TaskKind Parser(string name)
        {
            return (TaskKind)EnumFactory.Parse(METADATA_NAME, name);
        }
        
        /// <summary>
        /// 按值解析枚举项
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>本类型的值</returns>
        public static TaskKind ValueOf(string value)
        {
            // This is the same lookup as the explicit string-to-TaskKind cast, so the two give the
            // same result for any input.
            return (TaskKind)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        ///<summary>
        /// 流程
        ///</summary>
        public static readonly TaskKind Flow = new TaskKind("Flow", "Flow");
        
        ///<summary>
        /// 任务
        ///</summary>
        public static readonly TaskKind Task = new TaskKind("Task", "Task");
        
        ///<summary>
        /// 参与者
        ///</summary>
        public static readonly TaskKind Executor = new TaskKind("Executor", "Executor");
    } // end class TaskKind
} // end namespace VALRELIO.Workflow.Tasks.Entities
