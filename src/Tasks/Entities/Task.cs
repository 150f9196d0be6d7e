/*
 * Defines the Task entity as a property bag over BaseEntity, in which each data property except
 * EntityKey reads and writes one named slot through the base class's accessors: GetLong/SetLong,
 * GetString/SetString, GetInteger/SetInteger, GetDateTime/SetDateTime, or the untyped Get/Set for
 * enums. The P_ constants supply the slot names, so each property must stay paired with its
 * constant. The task's type name is fixed in three places: the parameterless constructor, the
 * Business attribute and METADATA_NAME. EntityKey combines that type name with ID into a LongKey.
 * No property holds state of its own, and all values live in the base entity.
 */
namespace VALRELIO.Workflow.Tasks.Entities
{
	using System;
	using System.Data;
	
	using System.Runtime.Serialization;
	using VALRELIO.Runtime.DataObject;
	using VALRELIO.Runtime.DataObject.Entity;
	using VALRELIO.Runtime.DataObject.Collections;
	using VALRELIO.Runtime.DataObject.Extensions;
	using VALRELIO.Runtime.Core.Loaders;
	using VALRELIO.Workflow.Tasks;
	using VALRELIO.Services.Common;

    /// <summary>
	/// 任务
	/// </summary>
	[Serializable]			
	[Generated, Business("VALRELIO.Workflow.Tasks.Task"), Version("1.0.0.0")]
	public class Task : BaseEntity
	{
	    #region 构造函数
	
		/// <summary>
		/// Passes the caller's type name to BaseEntity instead of the fixed Task name, so the same
		/// set of slots can be used under another type name; EntityKey then carries whatever
		/// GetTypeName() returns for this instance rather than METADATA_NAME.
		/// </summary>
		public Task(string typeName) : base(typeName)
		{
		}
		
		/// <summary>
		/// Uses the same literal as the Business attribute and METADATA_NAME; if one of the three
		/// changes, change the others with it so the type name built into EntityKey matches the
		/// declared business name.
		/// </summary>
		public Task() : base("VALRELIO.Workflow.Tasks.Task")
		{
		}
        
        /// <summary>
        /// Protected constructor with the SerializationInfo/StreamingContext shape that the runtime
        /// serializer calls for custom-serialized types; it only forwards to the base, and Task
        /// declares no fields of its own, so all task data is restored by BaseEntity.
        /// </summary>
        protected Task(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
		
		public LongKey EntityKey
		{
			get
			{
				// A new LongKey is built on every read, pairing the type name with ID as it is at
				// that moment; for example an ID of 42 gives a key with Value 42, and a key
				// fetched before ID is reassigned keeps 42 because the long is copied.
				return new LongKey(GetTypeName())
				{
					Value = ID
				};
			}
		}
		
        #endregion
		
		#region 属性常量
		
		/// <summary>
		/// Each constant is the slot name that the matching property below hands to the base
		/// accessors; the string, not the C# property name, decides which stored value is touched.
		/// Being public const, each value is compiled into any referencing assembly, which must be
		/// rebuilt after a change.
		/// </summary>
		public const string P_ID = "ID";
		
		public const string P_ParentID = "ParentID";
		
		/// <summary>
		/// NextID and PrevID hold sibling task IDs as plain longs; each setter writes only its own
		/// slot, so code that reorders siblings has to update both neighbours itself.
		/// </summary>
		public const string P_NextID = "NextID";
		
		public const string P_PrevID = "PrevID";
		
		public const string P_FlowID = "FlowID";
		
		/// <summary>
		/// Priority and Important are stored as ints through GetInteger/SetInteger; this class
		/// assigns no range or ordering meaning to either value.
		/// </summary>
		public const string P_Priority = "Priority";
		
		public const string P_Important = "Important";
		
		public const string P_Name = "Name";
		
		public const string P_Content = "Content";
		
		/// <summary>
		/// Type, Kind and MessageKind are enum-valued; unlike the other slots, their properties go
		/// through the untyped Get/Set pair and cast on read.
		/// </summary>
		public const string P_Type = "Type";
		
		public const string P_Kind = "Kind";
		
		public const string P_MessageKind = "MessageKind";
		
		public const string P_ProcessCode = "ProcessCode";
		
		public const string P_ProcessVersion = "ProcessVersion";
		
		public const string P_ProcessName = "ProcessName";
		
		public const string P_UnitCode = "UnitCode";
		
		public const string P_UnitName = "UnitName";
		
		public const string P_UnitType = "UnitType";
		
		/// <summary>
		/// Key1/Data1 and Key2/Data2 are two free-form string pairs; nothing here ties a key slot
		/// to its data slot beyond the naming.
		/// </summary>
		public const string P_Key1 = "Key1";
		
		public const string P_Data1 = "Data1";
		
		public const string P_Key2 = "Key2";
		
		public const string P_Data2 = "Data2";
		
		/// <summary>
		/// The six DateTime slots, from this one to LimitTime, go through GetDateTime/SetDateTime;
		/// because DateTime is a value type, an unset slot reads as whatever GetDateTime returns
		/// for it and never as null.
		/// </summary>
		public const string P_SponsoTime = "SponsoTime";
		
		public const string P_CreateTime = "CreateTime";
		
		public const string P_StarTime = "StarTime";
		
		public const string P_EndTime = "EndTime";
		
		public const string P_OpenTime = "OpenTime";
		
		public const string P_LimitTime = "LimitTime";
		
		/// <summary>
		/// Sponsor, Creator, Executor and Terminator each come as the same five string slots
		/// (FullID, FullName, DeptName, Name, ID); the ID in each group is a string, unlike the
		/// long task ID.
		/// </summary>
		public const string P_SponsorFullID = "SponsorFullID";
		
		public const string P_SponsorFullName = "SponsorFullName";
		
		public const string P_SponsorDeptName = "SponsorDeptName";
		
		public const string P_SponsorName = "SponsorName";
		
		public const string P_SponsorID = "SponsorID";
		
		public const string P_CreatorFullID = "CreatorFullID";
		
		public const string P_CreatorFullName = "CreatorFullName";
		
		public const string P_CreatorDeptName = "CreatorDeptName";
		
		public const string P_CreatorName = "CreatorName";
		
		public const string P_CreatorID = "CreatorID";
		
		public const string P_ExecutorFullID = "ExecutorFullID";
		
		public const string P_ExecutorFullName = "ExecutorFullName";
		
		public const string P_ExecutorDeptName = "ExecutorDeptName";
		
		public const string P_ExecutorName = "ExecutorName";
		
		public const string P_ExecutorID = "ExecutorID";
		
		/// <summary>
		/// CExecutorName and CCName are single string slots with no matching ID or department
		/// slots, so only a name is kept for these people.
		/// </summary>
		public const string P_CExecutorName = "CExecutorName";
		
		public const string P_CCName = "CCName";
		
		public const string P_TerminatorFullID = "TerminatorFullID";
		
		public const string P_TerminatorFullName = "TerminatorFullName";
		
		public const string P_TerminatorDeptName = "TerminatorDeptName";
		
		public const string P_TerminatorName = "TerminatorName";
		
		public const string P_TerminatorID = "TerminatorID";
		
		/// <summary>
		/// ExecutionMode and ExecutionMode2 are plain strings, so this class enforces no set of
		/// allowed values for them.
		/// </summary>
		public const string P_ExecutionMode = "ExecutionMode";
		
		public const string P_ExecutionMode2 = "ExecutionMode2";
		
		public const string P_HotKey = "HotKey";
		
		public const string P_Result = "Result";
		
		public const string P_Remark = "Remark";
		
		/// <summary>
		/// Status is the typed TaskStatus enum, while BizStatus is a separate free string; setting
		/// one does not change the other.
		/// </summary>
		public const string P_Status = "Status";
		
		public const string P_BizStatus = "BizStatus";
		
		/// <summary>
		/// Lock is held as an ordinary string slot; this class only stores it and applies no
		/// locking of its own.
		/// </summary>
		public const string P_Lock = "Lock";
		
		public const string P_PlatformID = "PlatformID";
		
		public const string P_PlatformName = "PlatformName";
		
		public const string P_ModuleFullCode = "ModuleFullCode";
		
		public const string P_ModuleFullName = "ModuleFullName";
		
		/// <summary>
		/// The extension slots follow the same pattern, five strings then one int, one long and one
		/// DateTime, each addressed by the constant's value exactly as written.
		/// </summary>
		public const string P_ExpandStringField1 = "ExpandStringField1";
		
		public const string P_ExpandStringField2 = "ExpandStringField2";
		
		public const string P_ExpandStringField3 = "ExpandStringField3";
		
		public const string P_ExpandStringField4 = "ExpandStringField4";
		
		public const string P_ExpandStringField5 = "ExpandStringField5";
		
		public const string P_ExpandIntegerField1 = "ExpandIntegerField1";
		
		public const string P_ExpandLongField11 = "ExpandLongField11";
		
		public const string P_ExpandTimeField111 = "ExpandTimeField111";
		
		#endregion
		
		#region 属性声明
		
		/// <summary>
		/// ID
		/// <summary>		
		public long ID
		{
			get
			{
				// Reads the P_ID slot, which is also what EntityKey picks up through this
				// property; every long property below follows this getter/setter shape.
				return this.GetLong(P_ID);
			}
			set
			{
				this.SetLong(P_ID, value);
			}
		}
		
		/// <summary>
		/// 父任务
		/// <summary>		
		public long ParentID
		{
			get
			{
				return this.GetLong(P_ParentID);
			}
			set
			{
				this.SetLong(P_ParentID, value);
			}
		}
		
		/// <summary>
		/// 同级下一任务
		/// <summary>		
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
		
		/// <summary>
		/// 同级上一任务
		/// <summary>		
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
		
		/// <summary>
		/// 流程ID
		/// <summary>		
		public long FlowID
		{
			get
			{
				return this.GetLong(P_FlowID);
			}
			set
			{
				this.SetLong(P_FlowID, value);
			}
		}
		
		/// <summary>
		/// 优先级
		/// <summary>		
		public int Priority
		{
			get
			{
				return this.GetInteger(P_Priority);
			}
			set
			{
				this.SetInteger(P_Priority, value);
			}
		}
		
		/// <summary>
		/// 重要性
		/// <summary>		
		public int Important
		{
			get
			{
				return this.GetInteger(P_Important);
			}
			set
			{
				this.SetInteger(P_Important, value);
			}
		}
		
		/// <summary>
		/// 标题
		/// <summary>		
		public string Name
		{
			get
			{
				return this.GetString(P_Name);
			}
			set
			{
				this.SetString(P_Name, value);
			}
		}
		
		/// <summary>
		/// 内容
		/// <summary>		
		public string Content
		{
			get
			{
				return this.GetString(P_Content);
			}
			set
			{
				this.SetString(P_Content, value);
			}
		}
		
		/// <summary>
		/// 类型
		/// <summary>		
		public TaskType Type
		{
			get
			{
				// Reads the slot through the untyped Get and casts the result to TaskType, so a
				// correct read depends on the slot holding a value that converts to this enum, as
				// the setter below stores.
				return (TaskType)this.Get(P_Type);
			}
			set
			{
				// Stores the enum value itself through Set rather than a typed accessor; reading
				// it back relies on the cast in the getter above.
				this.Set(P_Type, value);
			}
		}
		
		/// <summary>
		/// 来源
		/// <summary>		
		public TaskKind Kind
		{
			get
			{
				return (TaskKind)this.Get(P_Kind);
			}
			set
			{
				this.Set(P_Kind, value);
			}
		}
		
		/// <summary>
		/// 消息类型
		/// <summary>		
		public MessageKind MessageKind
		{
			get
			{
				// Same untyped read and cast as Type, here to MessageKind; a value written to this
				// slot by name through another route must convert to MessageKind.
				return (MessageKind)this.Get(P_MessageKind);
			}
			set
			{
				this.Set(P_MessageKind, value);
			}
		}
		
		/// <summary>
		/// 流程Code
		/// <summary>		
		public string ProcessCode
		{
			get
			{
				return this.GetString(P_ProcessCode);
			}
			set
			{
				this.SetString(P_ProcessCode, value);
			}
		}
		
		/// <summary>
		/// 流程版本
		/// <summary>		
		public int ProcessVersion
		{
			get
			{
				return this.GetInteger(P_ProcessVersion);
			}
			set
			{
				this.SetInteger(P_ProcessVersion, value);
			}
		}
		
		/// <summary>
		/// 流程名称
		/// <summary>		
		public string ProcessName
		{
			get
			{
				return this.GetString(P_ProcessName);
			}
			set
			{
				this.SetString(P_ProcessName, value);
			}
		}
		
		/// <summary>
		/// 平台节点Code
		/// <summary>		
		public string UnitCode
		{
			get
			{
				return this.GetString(P_UnitCode);
			}
			set
			{
				this.SetString(P_UnitCode, value);
			}
		}
		
		/// <summary>
		/// 平台节点名称
		/// <summary>		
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
		
		/// <summary>
		/// 平台节点类型
		/// <summary>		
		public string UnitType
		{
			get
			{
				return this.GetString(P_UnitType);
			}
			set
			{
				this.SetString(P_UnitType, value);
			}
		}
		
		/// <summary>
		/// 自定义主键1
		/// <summary>		
		public string Key1
		{
			get
			{
				return this.GetString(P_Key1);
			}
			set
			{
				this.SetString(P_Key1, value);
			}
		}
		
		/// <summary>
		/// 自定义数据1
		/// <summary>		
		public string Data1
		{
			get
			{
				return this.GetString(P_Data1);
			}
			set
			{
				this.SetString(P_Data1, value);
			}
		}
		
		/// <summary>
		/// 自定义主键2
		/// <summary>		
		public string Key2
		{
			get
			{
				return this.GetString(P_Key2);
			}
			set
			{
				this.SetString(P_Key2, value);
			}
		}
		
		/// <summary>
		/// 自定义数据2
		/// <summary>		
		public string Data2
		{
			get
			{
				return this.GetString(P_Data2);
			}
			set
			{
				this.SetString(P_Data2, value);
			}
		}
		
		/// <summary>
		/// 发起时间
		/// <summary>		
		public DateTime SponsoTime
		{
			get
			{
				// The DateTime properties below all share this getter/setter shape over
				// GetDateTime/SetDateTime.
				return this.GetDateTime(P_SponsoTime);
			}
			set
			{
				this.SetDateTime(P_SponsoTime, value);
			}
		}
		
		/// <summary>
		/// 创建时间
		/// <summary>		
		public DateTime CreateTime
		{
			get
			{
				return this.GetDateTime(P_CreateTime);
			}
			set
			{
				this.SetDateTime(P_CreateTime, value);
			}
		}
		
		/// <summary>
		/// 开始时间
		/// <summary>		
		public DateTime StarTime
		{
			get
			{
				return this.GetDateTime(P_StarTime);
			}
			set
			{
				this.SetDateTime(P_StarTime, value);
			}
		}
		
		/// <summary>
		/// 结束时间
		/// <summary>		
		public DateTime EndTime
		{
			get
			{
				return this.GetDateTime(P_EndTime);
			}
			set
			{
				this.SetDateTime(P_EndTime, value);
			}
		}
		
		/// <summary>
		/// 打开时间
		/// <summary>		
		public DateTime OpenTime
		{
			get
			{
				return this.GetDateTime(P_OpenTime);
			}
			set
			{
				this.SetDateTime(P_OpenTime, value);
			}
		}
		
		/// <summary>
		/// 办理时限
		/// <summary>		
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
		
		/// <summary>
		/// 发起人
		/// <summary>		
		public string SponsorFullID
		{
			get
			{
				return this.GetString(P_SponsorFullID);
			}
			set
			{
				this.SetString(P_SponsorFullID, value);
			}
		}
		
		/// <summary>
		/// 发起人
		/// <summary>		
		public string SponsorFullName
		{
			get
			{
				return this.GetString(P_SponsorFullName);
			}
			set
			{
				this.SetString(P_SponsorFullName, value);
			}
		}
		
		/// <summary>
		/// 发起人部门
		/// <summary>		
		public string SponsorDeptName
		{
			get
			{
				return this.GetString(P_SponsorDeptName);
			}
			set
			{
				this.SetString(P_SponsorDeptName, value);
			}
		}
		
		/// <summary>
		/// 发起人
		/// <summary>		
		public string SponsorName
		{
			get
			{
				return this.GetString(P_SponsorName);
			}
			set
			{
				this.SetString(P_SponsorName, value);
			}
		}
		
		/// <summary>
		/// 发起人
		/// <summary>		
		public string SponsorID
		{
			get
			{
				return this.GetString(P_SponsorID);
			}
			set
			{
				this.SetString(P_SponsorID, value);
			}
		}
		
		/// <summary>
		/// 任务委托人
		/// <summary>		
		public string CreatorFullID
		{
			get
			{
				return this.GetString(P_CreatorFullID);
			}
			set
			{
				this.SetString(P_CreatorFullID, value);
			}
		}
		
		/// <summary>
		/// 任务委托人
		/// <summary>		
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
		
		/// <summary>
		/// 任务委托人
		/// <summary>		
		public string CreatorDeptName
		{
			get
			{
				return this.GetString(P_CreatorDeptName);
			}
			set
			{
				this.SetString(P_CreatorDeptName, value);
			}
		}
		
		/// <summary>
		/// 任务委托人
		/// <summary>		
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
		
		/// <summary>
		/// 任务委托人
		/// <summary>		
		public string CreatorID
		{
			get
			{
				return this.GetString(P_CreatorID);
			}
			set
			{
				this.SetString(P_CreatorID, value);
			}
		}
		
		/// <summary>
		/// 任务承办人
		/// <summary>		
		public string ExecutorFullID
		{
			get
			{
				return this.GetString(P_ExecutorFullID);
			}
			set
			{
				this.SetString(P_ExecutorFullID, value);
			}
		}
		
		/// <summary>
		/// 任务承办人
		/// <summary>		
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
		
		/// <summary>
		/// 任务承办人部门
		/// <summary>		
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
		
		/// <summary>
		/// 任务承办人
		/// <summary>		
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
		
		/// <summary>
		/// 任务承办人
		/// <summary>		
		public string ExecutorID
		{
			get
			{
				return this.GetString(P_ExecutorID);
			}
			set
			{
				this.SetString(P_ExecutorID, value);
			}
		}
		
		/// <summary>
		/// 任务抄送人
		/// <summary>		
		public string CExecutorName
		{
			get
			{
				return this.GetString(P_CExecutorName);
			}
			set
			{
				this.SetString(P_CExecutorName, value);
			}
		}
		
		/// <summary>
		/// 协同办理人
		/// <summary>		
		public string CCName
		{
			get
			{
				return this.GetString(P_CCName);
			}
			set
			{
				this.SetString(P_CCName, value);
			}
		}
		
		/// <summary>
		/// 完成者
		/// <summary>		
		public string TerminatorFullID
		{
			get
			{
				return this.GetString(P_TerminatorFullID);
			}
			set
			{
				this.SetString(P_TerminatorFullID, value);
			}
		}
		
		/// <summary>
		/// 完成者
		/// <summary>		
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
		
		/// <summary>
		/// 完成者部门
		/// <summary>		
		public string TerminatorDeptName
		{
			get
			{
				return this.GetString(P_TerminatorDeptName);
			}
			set
			{
				this.SetString(P_TerminatorDeptName, value);
			}
		}
		
		/// <summary>
		/// 完成人
		/// <summary>		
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
		
		/// <summary>
		/// 完成人
		/// <summary>		
		public string TerminatorID
		{
			get
			{
				return this.GetString(P_TerminatorID);
			}
			set
			{
				this.SetString(P_TerminatorID, value);
			}
		}
		
		/// <summary>
		/// 执行模式
		/// <summary>		
		public string ExecutionMode
		{
			get
			{
				return this.GetString(P_ExecutionMode);
			}
			set
			{
				this.SetString(P_ExecutionMode, value);
			}
		}
		
		/// <summary>
		/// 执行模式2
		/// <summary>		
		public string ExecutionMode2
		{
			get
			{
				return this.GetString(P_ExecutionMode2);
			}
			set
			{
				this.SetString(P_ExecutionMode2, value);
			}
		}
		
		/// <summary>
		/// 任务热键
		/// <summary>		
		public string HotKey
		{
			get
			{
				return this.GetString(P_HotKey);
			}
			set
			{
				this.SetString(P_HotKey, value);
			}
		}
		
		/// <summary>
		/// 任务结果
		/// <summary>		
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
		
		/// <summary>
		/// 备注
		/// <summary>		
		public string Remark
		{
			get
			{
				return this.GetString(P_Remark);
			}
			set
			{
				this.SetString(P_Remark, value);
			}
		}
		
		/// <summary>
		/// 状态
		/// <summary>		
		public TaskStatus Status
		{
			get
			{
				// Each read of Status casts afresh from the stored slot, so it reflects the latest
				// value written under P_Status, whether through this setter or by slot name.
				return (TaskStatus)this.Get(P_Status);
			}
			set
			{
				// Writes the TaskStatus value through the untyped Set; BizStatus is left
				// untouched.
				this.Set(P_Status, value);
			}
		}
		
		/// <summary>
		/// 业务状态
		/// <summary>		
		public string BizStatus
		{
			get
			{
				return this.GetString(P_BizStatus);
			}
			set
			{
				this.SetString(P_BizStatus, value);
			}
		}
		
		/// <summary>
		/// 任务锁
		/// <summary>		
		public string Lock
		{
			get
			{
				return this.GetString(P_Lock);
			}
			set
			{
				this.SetString(P_Lock, value);
			}
		}
		
		/// <summary>
		/// 平台代码
		/// <summary>		
		public string PlatformID
		{
			get
			{
				return this.GetString(P_PlatformID);
			}
			set
			{
				this.SetString(P_PlatformID, value);
			}
		}
		
		/// <summary>
		/// 平台名称
		/// <summary>		
		public string PlatformName
		{
			get
			{
				return this.GetString(P_PlatformName);
			}
			set
			{
				this.SetString(P_PlatformName, value);
			}
		}
		
		/// <summary>
		/// 模块代码
		/// <summary>		
		public string ModuleFullCode
		{
			get
			{
				return this.GetString(P_ModuleFullCode);
			}
			set
			{
				this.SetString(P_ModuleFullCode, value);
			}
		}
		
		/// <summary>
		/// 模块名称
		/// <summary>		
		public string ModuleFullName
		{
			get
			{
				return this.GetString(P_ModuleFullName);
			}
			set
			{
				this.SetString(P_ModuleFullName, value);
			}
		}
		
		/// <summary>
		/// 扩展字段1
		/// <summary>		
		public string ExpandStringField1
		{
			get
			{
				return this.GetString(P_ExpandStringField1);
			}
			set
			{
				this.SetString(P_ExpandStringField1, value);
			}
		}
		
		/// <summary>
		/// 扩展字段2
		/// <summary>		
		public string ExpandStringField2
		{
			get
			{
				return this.GetString(P_ExpandStringField2);
			}
			set
			{
				this.SetString(P_ExpandStringField2, value);
			}
		}
		
		/// <summary>
		/// 扩展字段3
		/// <summary>		
		public string ExpandStringField3
		{
			get
			{
				return this.GetString(P_ExpandStringField3);
			}
			set
			{
				this.SetString(P_ExpandStringField3, value);
			}
		}
		
		/// <summary>
		/// 扩展字段4
		/// <summary>		
		public string ExpandStringField4
		{
			get
			{
				return this.GetString(P_ExpandStringField4);
			}
			set
			{
				this.SetString(P_ExpandStringField4, value);
			}
		}
		
		/// <summary>
		/// 扩展字段5
		/// <summary>		
		public string ExpandStringField5
		{
			get
			{
				return this.GetString(P_ExpandStringField5);
			}
			set
			{
				this.SetString(P_ExpandStringField5, value);
			}
		}
		
		/// <summary>
		/// 扩展整数字段1
		/// <summary>		
		public int ExpandIntegerField1
		{
			get
			{
				// The only int extension slot, read through GetInteger like Priority and
				// Important.
				return this.GetInteger(P_ExpandIntegerField1);
			}
			set
			{
				this.SetInteger(P_ExpandIntegerField1, value);
			}
		}
		
		/// <summary>
		/// 扩展长整数字段11
		/// <summary>		
		public long ExpandLongField11
		{
			get
			{
				// The long extension slot uses GetLong/SetLong like ID and the link fields.
				return this.GetLong(P_ExpandLongField11);
			}
			set
			{
				this.SetLong(P_ExpandLongField11, value);
			}
		}
		
		/// <summary>
		/// 扩展时间字段111
		/// <summary>		
		public DateTime ExpandTimeField111
		{
			get
			{
				// The DateTime extension slot uses GetDateTime/SetDateTime like the time fields
				// above.
				return this.GetDateTime(P_ExpandTimeField111);
			}
			set
			{
				this.SetDateTime(P_ExpandTimeField111, value);
			}
		}
		
		#endregion
		
		#region 对象元数据
		
		/// <summary>
		/// Holds the same type name as the parameterless constructor and the Business attribute, so
		/// other code can name the task type without an instance; like the P_ constants, it is
		/// compiled into referencing assemblies.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Task";
		
		#endregion
	}
}
