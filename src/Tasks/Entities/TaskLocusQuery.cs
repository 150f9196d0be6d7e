/*
 * Holds one task-activity record as a flat row for querying. It keeps the task's own links (its
 * ID, flow, parent, previous and next task IDs) and its Type, Kind, MessageKind and Status enum
 * objects. It also keeps the creator, executor and terminator details, the times involved, and the
 * process code, version and name. Every property wraps the inherited SimpleEntity value store
 * under its P_ constant: long accessors for IDs, DateTime for times, int for the version, untyped
 * Get and Set for enum objects, and strings for the rest.
 */
namespace VALRELIO.Workflow.Tasks.Entities
{
    using System;
    using System.Text;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using VALRELIO.Runtime.Core;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.DataObject.Expressions;
    using VALRELIO.Runtime.DataObject.Entity;
    using VALRELIO.Runtime.DataObject.Extensions;
    using VALRELIO.Runtime.Biz.Extensions;
	
    /// <summary>
    /// 任务活动记录查询对象
    /// </summary>
    [Serializable]
    [Generated]
    [Business("VALRELIO.Workflow.Tasks.TaskLocusQuery")]
    [Version("1.0.0.0")]
    public class TaskLocusQuery:SimpleEntity
    {
        /// <summary>
        /// 任务节点ID
        /// </summary>
        public const string P_ID = "ID";
        
        /// <summary>
        /// 流程实例ID
        /// </summary>
        public const string P_FlowID = "FlowID";
        
        /// <summary>
        /// 父任务ID
        /// </summary>
        public const string P_ParentID = "ParentID";
        
        /// <summary>
        /// 前置任务ID
        /// </summary>
        public const string P_PrevID = "PrevID";
        
        /// <summary>
        /// 后置任务ID
        /// </summary>
        public const string P_NextID = "NextID";
        
        /// <summary>
        /// 类别
        /// </summary>
        public const string P_Type = "Type";
        
        /// <summary>
        /// 种类
        /// </summary>
        public const string P_Kind = "Kind";
        
        /// <summary>
        /// 消息种类
        /// </summary>
        public const string P_MessageKind = "MessageKind";
        
        /// <summary>
        /// 指派方工作范围编码
        /// </summary>
        public const string P_UnitCode = "UnitCode";
        
        /// <summary>
        /// 指派方工作范围名称
        /// </summary>
        public const string P_UnitName = "UnitName";
        
        /// <summary>
        /// 状态
        /// </summary>
        public const string P_Status = "Status";
        
        /// <summary>
        /// 创建者全路径
        /// </summary>
        public const string P_CreatorFullID = "CreatorFullID";
        
        /// <summary>
        /// 创建者全名称
        /// </summary>
        public const string P_CreatorFullName = "CreatorFullName";
        
        /// <summary>
        /// 创建者名称
        /// </summary>
        public const string P_CreatorName = "CreatorName";
        
        /// <summary>
        /// 派出时间
        /// </summary>
        public const string P_CreateTime = "CreateTime";
        
        /// <summary>
        /// 限制时间
        /// </summary>
        public const string P_LimitTime = "LimitTime";
        
        /// <summary>
        /// 任务执行者全路径
        /// </summary>
        public const string P_ExecutorFullID = "ExecutorFullID";
        
        /// <summary>
        /// 任务执行者全名称路径
        /// </summary>
        public const string P_ExecutorFullName = "ExecutorFullName";
        
        /// <summary>
        /// 任务执行者名称
        /// </summary>
        public const string P_ExecutorName = "ExecutorName";
        
        /// <summary>
        /// 任务执行部门名称
        /// </summary>
        public const string P_ExecutorDeptName = "ExecutorDeptName";
        
        /// <summary>
        /// 任务结束者全路径
        /// </summary>
        public const string P_TerminatorFullID = "TerminatorFullID";
        
        /// <summary>
        /// 任务结束者全名称
        /// </summary>
        public const string P_TerminatorFullName = "TerminatorFullName";
        
        /// <summary>
        /// 任务结束者名称
        /// </summary>
        public const string P_TerminatorName = "TerminatorName";
        
        /// <summary>
        /// 任务结束时间
        /// </summary>
        public const string P_EndTime = "EndTime";
        
        /// <summary>
        /// 意见
        /// </summary>
        public const string P_Remark = "Remark";
        
        /// <summary>
        /// 任务执行结果
        /// </summary>
        public const string P_Result = "Result";
        
        /// <summary>
        /// 流程编码
        /// </summary>
        public const string P_ProcessCode = "ProcessCode";
        
        /// <summary>
        /// 流程版本
        /// </summary>
        public const string P_ProcessVersion = "ProcessVersion";
        
        /// <summary>
        /// 流程名称
        /// </summary>
        public const string P_ProcessName = "ProcessName";
        
        /// <summary>
        /// 任务活动记录查询对象的元数据
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskLocusQuery";
        
        /// <summary>
		/// 任务活动记录查询对象
        /// </summary>
        /// <param name="typeName">真实类型</param>
        public TaskLocusQuery(string typeName) : 
                base(typeName)
        {
        }
		
        /// <summary>
        /// 任务活动记录查询对象
        /// </summary>
        public TaskLocusQuery() : 
                base("VALRELIO.Workflow.Tasks.TaskLocusQuery")
        {
        }
        
        /// <summary>
		/// 任务活动记录查询对象
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        protected TaskLocusQuery(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }
		
        /// <summary>
        /// 实体键
        /// </summary>
        public LongKey EntityKey
        {
            // Like the key in other entities, this is a new LongKey on every read; it reflects ID
            // at the moment of the call and is not linked back to the record.
            get
            {
                // The key's type comes from GetTypeName, not from METADATA_NAME.
                LongKey key = new LongKey(this.GetTypeName());
                 // For example, a record whose ID is 1001 yields a key with Value 1001; an ID
                 // changed later is not reflected in a key already returned.
                 key.Value = ID;
                return key;
            }
        }
		
        ///<summary>
        /// 任务节点ID
        ///</summary>
        public long ID
        {
            get
            {
                // ID is the task node's own identifier and is the only field EntityKey reads.
                return this.GetLong(P_ID);
            }
            set
            {
                // Writing ID changes the Value of every EntityKey read afterwards, but not of keys
                // built before.
                this.SetLong(P_ID, value);
            }
        }
		
        ///<summary>
        /// 流程实例ID
        ///</summary>
        public long FlowID
        {
            get
            {
                // FlowID, ParentID, PrevID and NextID are plain long values; nothing in this class
                // checks that they point at existing records.
                return this.GetLong(P_FlowID);
            }
            set
            {
                this.SetLong(P_FlowID, value);
            }
        }
		
        ///<summary>
        /// 父任务ID
        ///</summary>
        public long ParentID
        {
            get
            {
                return this.GetLong(P_ParentID);
            }
            set
            {
                // The setter writes only P_ParentID; the previous, next and flow IDs are left as
                // they are.
                this.SetLong(P_ParentID, value);
            }
        }
		
        ///<summary>
        /// 前置任务ID
        ///</summary>
        public long PrevID
        {
            get
            {
                return this.GetLong(P_PrevID);
            }
            set
            {
                this.SetLong(P_PrevID, value);
            }
        }
		
        ///<summary>
        /// 后置任务ID
        ///</summary>
        public long NextID
        {
            get
            {
                return this.GetLong(P_NextID);
            }
            set
            {
                this.SetLong(P_NextID, value);
            }
        }
		
        ///<summary>
        /// 类别
        ///</summary>
        public TaskType Type
        {
            get
            {
                // Enum-typed properties use the untyped Get and convert the stored value with an
                // explicit cast to TaskType.
                return (TaskType)this.Get(P_Type);
            }
            set
            {
                // The setter stores the TaskType object itself through Set, with no conversion to
                // its string value here.
                this.Set(P_Type, value);
            }
        }
		
        ///<summary>
        /// 种类
        ///</summary>
        public TaskKind Kind
        {
            get
            {
                // Kind reads back whichever TaskKind item was stored, such as TaskKind.Flow,
                // TaskKind.Task or TaskKind.Executor.
                return (TaskKind)this.Get(P_Kind);
            }
            set
            {
                // Assign a shared item such as TaskKind.Task; the TaskKind constructor is private,
                // so callers get values from its static fields, ValueOf or Parser.
                this.Set(P_Kind, value);
            }
        }
		
        ///<summary>
        /// 消息种类
        ///</summary>
        public MessageKind MessageKind
        {
            get
            {
                // MessageKind is read with the same explicit cast pattern as Type and Kind.
                return (MessageKind)this.Get(P_MessageKind);
            }
            set
            {
                this.Set(P_MessageKind, value);
            }
        }
		
        ///<summary>
        /// 指派方工作范围编码
        ///</summary>
        public string UnitCode
        {
            get
            {
                // UnitCode and UnitName are stored under separate keys and are not derived from
                // each other.
                return this.GetString(P_UnitCode);
            }
            set
            {
                this.SetString(P_UnitCode, value);
            }
        }
		
        ///<summary>
        /// 指派方工作范围名称
        ///</summary>
        public string UnitName
        {
            get
            {
                return this.GetString(P_UnitName);
            }
            set
            {
                this.SetString(P_UnitName, value);
            }
        }
		
        ///<summary>
        /// 状态
        ///</summary>
        public TaskStatus Status
        {
            get
            {
                // Status holds a TaskStatus item such as Running, Waiting or Finished; this class
                // places no rule on which status may follow which.
                return (TaskStatus)this.Get(P_Status);
            }
            set
            {
                // The setter accepts any TaskStatus value in any order; for example it can store
                // Finished and then Running with no check here.
                this.Set(P_Status, value);
            }
        }
		
        ///<summary>
        /// 创建者全路径
        ///</summary>
        public string CreatorFullID
        {
            get
            {
                // The creator, executor and terminator each have a full ID path, a full name and a
                // short name, kept as independent strings.
                return this.GetString(P_CreatorFullID);
            }
            set
            {
                this.SetString(P_CreatorFullID, value);
            }
        }
		
        ///<summary>
        /// 创建者全名称
        ///</summary>
        public string CreatorFullName
        {
            get
            {
                return this.GetString(P_CreatorFullName);
            }
            set
            {
                this.SetString(P_CreatorFullName, value);
            }
        }
		
        ///<summary>
        /// 创建者名称
        ///</summary>
        public string CreatorName
        {
            get
            {
                return this.GetString(P_CreatorName);
            }
            set
            {
                this.SetString(P_CreatorName, value);
            }
        }
		
        ///<summary>
        /// 派出时间
        ///</summary>
        public DateTime CreateTime
        {
            get
            {
                // CreateTime, LimitTime and EndTime use the DateTime accessors; this class does
                // not compare LimitTime or EndTime with CreateTime.
                return this.GetDateTime(P_CreateTime);
            }
            set
            {
                this.SetDateTime(P_CreateTime, value);
            }
        }
		
        ///<summary>
        /// 限制时间
        ///</summary>
        public DateTime LimitTime
        {
            get
            {
                return this.GetDateTime(P_LimitTime);
            }
            set
            {
                this.SetDateTime(P_LimitTime, value);
            }
        }
		
        ///<summary>
        /// 任务执行者全路径
        ///</summary>
        public string ExecutorFullID
        {
            get
            {
                // Executor fields mirror the creator fields and add ExecutorDeptName; none of them
                // is filled from another field.
                return this.GetString(P_ExecutorFullID);
            }
            set
            {
                this.SetString(P_ExecutorFullID, value);
            }
        }
		
        ///<summary>
        /// 任务执行者全名称路径
        ///</summary>
        public string ExecutorFullName
        {
            get
            {
                return this.GetString(P_ExecutorFullName);
            }
            set
            {
                this.SetString(P_ExecutorFullName, value);
            }
        }
		
        ///<summary>
        /// 任务执行者名称
        ///</summary>
        public string ExecutorName
        {
            get
            {
                return this.GetString(P_ExecutorName);
            }
            set
            {
                this.SetString(P_ExecutorName, value);
            }
        }
		
        ///<summary>
        /// 任务执行部门名称
        ///</summary>
        public string ExecutorDeptName
        {
            get
            {
                return this.GetString(P_ExecutorDeptName);
            }
            set
            {
                this.SetString(P_ExecutorDeptName, value);
            }
        }
		
        ///<summary>
        /// 任务结束者全路径
        ///</summary>
        public string TerminatorFullID
        {
            get
            {
                // Terminator fields are separate from the executor fields, so a record can hold
                // different values for who ended a task and who executed it.
                return this.GetString(P_TerminatorFullID);
            }
            set
            {
                this.SetString(P_TerminatorFullID, value);
            }
        }
		
        ///<summary>
        /// 任务结束者全名称
        ///</summary>
        public string TerminatorFullName
        {
            get
            {
                return this.GetString(P_TerminatorFullName);
            }
            set
            {
                this.SetString(P_TerminatorFullName, value);
            }
        }
		
        ///<summary>
        /// 任务结束者名称
        ///</summary>
        public string TerminatorName
        {
            get
            {
                return this.GetString(P_TerminatorName);
            }
            set
            {
                this.SetString(P_TerminatorName, value);
            }
        }
		
        ///<summary>
        /// 任务结束时间
        ///</summary>
        public DateTime EndTime
        {
            get
            {
                // EndTime is read through GetDateTime like CreateTime; what an unset time returns
                // depends on that inherited accessor.
                return this.GetDateTime(P_EndTime);
            }
            set
            {
                this.SetDateTime(P_EndTime, value);
            }
        }
		
        ///<summary>
        /// 意见
        ///</summary>
        public string Remark
        {
            get
            {
                // Remark and Result are free text; Result is a string here, not an enum object.
                return this.GetString(P_Remark);
            }
            set
            {
                this.SetString(P_Remark, value);
            }
        }
		
        ///<summary>
        /// 任务执行结果
        ///</summary>
        public string Result
        {
            get
            {
                return this.GetString(P_Result);
            }
            set
            {
                this.SetString(P_Result, value);
            }
        }
		
        ///<summary>
        /// 流程编码
        ///</summary>
        public string ProcessCode
        {
            get
            {
                // ProcessCode, ProcessVersion and ProcessName describe the process separately from
                // FlowID, which is stored only as a long ID.
                return this.GetString(P_ProcessCode);
            }
            set
            {
                this.SetString(P_ProcessCode, value);
            }
        }
		
        ///<summary>
        /// 流程版本
        ///</summary>
        public int ProcessVersion
        {
            get
            {
                // ProcessVersion is the only int field, read and written through GetInteger and
                // SetInteger rather than the long accessors used for IDs.
                return this.GetInteger(P_ProcessVersion);
            }
            set
            {
                this.SetInteger(P_ProcessVersion, value);
            }
        }
		
        ///<summary>
        /// 流程名称
        ///</summary>
        public string ProcessName
        {
            get
            {
                // Adding a field means adding both a P_ constant and a property that reads and
                // writes it, as every property here does.
                return this.GetString(P_ProcessName);
            }
            set
            {
                // Writes through SetString under P_ProcessName; this setter itself adds no
                // validation or trimming.
                this.SetString(P_ProcessName, value);
            }
        }
    } // end class TaskLocusQuery
} // end namespace VALRELIO.Workflow.Tasks.Entities
