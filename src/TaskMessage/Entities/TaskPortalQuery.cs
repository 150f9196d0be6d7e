/*
 * Defines the TaskPortalQuery entity, a flat record of task fields built on SimpleEntity. Its
 * values live in the base class's keyed storage, not in fields of its own. Every property passes
 * one of the P_ name constants to the base accessor that matches its type: GetString and SetString
 * for text, GetLong and SetLong for ID, GetDateTime and SetDateTime for times, and untyped Get and
 * Set with a cast for the TaskType, TaskKind, MessageKind and TaskStatus values. EntityKey wraps
 * the type name and the current ID into a LongKey on demand, so the key follows whatever ID is
 * set.
 */
using System;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;


namespace VALRELIO.Workflow.TaskMessage.Entities
{
	/// <summary>
	/// 工作业务类
	/// </summary>   
	[Serializable]
	[Business("VALRELIO.Workflow.TaskMessage.TaskPortalQuery", MetadataRuntimeType.Entity)]
	[Generated]
	[Version("1.0.0.0")]
	public  class TaskPortalQuery :  SimpleEntity
	{
		#region Properties name of FrameOQL.
		
		/// <summary>
		/// Each constant is the storage key one property passes to the base accessors, and each
		/// equals its property's name. Changing a string here changes the slot that property reads
		/// and writes, so callers using the old key would no longer reach it.
		/// </summary>
		public const string P_ID = "ID";
		public const string P_Name = "Name";
		public const string P_Content = "Content";
		public const string P_Type = "Type";
		public const string P_Kind = "Kind";
		public const string P_MessageKind = "MessageKind";
		public const string P_CreateTime = "CreateTime";
		public const string P_LimitTime = "LimitTime";
		public const string P_CreatorFullID = "CreatorFullID";
		public const string P_CreatorDeptName = "CreatorDeptName";
		public const string P_CreatorName = "CreatorName";
		public const string P_ExecutorFullID = "ExecutorFullID";
		public const string P_ExecutorName = "ExecutorName";
		public const string P_TerminatorFullID = "TerminatorFullID";
		public const string P_HotKey = "HotKey";
		public const string P_Result = "Result";
		public const string P_Remark = "Remark";
		public const string P_Status = "Status";
		public const string P_StarTime = "StarTime";
		public const string P_OperCode = "OperCode";
		#endregion

		#region Metadata Name.

		/// <summary>
		/// 业务模型的名称"VALRELIO.Workflow.TaskMessage.TaskPortalQuery"。
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.TaskMessage.TaskPortalQuery";
		#endregion

		#region Constructors.

		/// <summary>
		/// 实例化实体。
		/// </summary>
		/// <param name="typeName">业务类的名称，它对应每个实体类唯一的工作模型，如“VALRELIO.Workflow.TaskMessage.TaskPortalQuery”。</param>
		public TaskPortalQuery(string typeName) : base(typeName){}

        /// <summary>
		///  实例化实体。
		/// </summary>
        public TaskPortalQuery() : base(METADATA_NAME){}

		/// <summary>
        /// 允许实体被序列化。
		/// </summary>
		/// <param name="info">序列化信息对象。</param>
		/// <param name="context">序列化上下文对象。</param>
        protected TaskPortalQuery(SerializationInfo info, StreamingContext context) : base(info, context) {}

        #endregion
		#region EntityKey property

		/// <summary>
		/// 实体的惟一标示用于唯一确定一个实体的标示。
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// A new key is built on every read, so a key taken earlier keeps the old ID if ID
				// is changed afterwards. The type name and ID together form the key, so two
				// entities with the same ID but different type names give different keys.
				LongKey key = new LongKey(this.GetTypeName());
				key.Value = this.ID;
				return key;
			}
        }
        #endregion
	
		#region ID property.

		/// <summary>
		/// ID属性, 存取字段为:v.ID。
		/// <para>属性中文描述为：ID。</para>
		/// </summary>
		public long ID
		{
			get
			{
				// GetLong returns a long directly, so no cast is needed here, unlike the untyped
				// Get used by the enumeration-valued properties.
				return GetLong(P_ID);
			}
			set
			{
				SetLong(P_ID, value);
			}
		}
		#endregion
		#region Name property.

		/// <summary>
		/// Name属性, 存取字段为:v.NAME。
		/// <para>属性中文描述为：名称。</para>
		/// </summary>
		public string Name
		{
			get
			{
				return GetString(P_Name);
			}
			set
			{
				SetString(P_Name, value);
			}
		}
		#endregion
		#region Content property.

		/// <summary>
		/// Content属性, 存取字段为:v.CONTENT_。
		/// <para>属性中文描述为：内容。</para>
		/// </summary>
		public string Content
		{
			get
			{
				return GetString(P_Content);
			}
			set
			{
				SetString(P_Content, value);
			}
		}
		#endregion
		#region Type property.

		/// <summary>
		/// Type属性, 存取字段为:v.TYPE_。
		/// <para>属性中文描述为：类型。</para>
		/// </summary>
		public TaskType Type
		{
			get
			{
				// The setter stores the TaskType object as given through untyped Set, and this
				// getter casts it back. Whatever is stored under P_Type must therefore be a
				// TaskType.
				return (TaskType)Get(P_Type);
			}
			set
			{
				Set(P_Type, value);
			}
		}
		#endregion
		#region Kind property.

		/// <summary>
		/// Kind属性, 存取字段为:v.KIND_。
		/// <para>属性中文描述为：种类。</para>
		/// </summary>
		public TaskKind Kind
		{
			get
			{
				return (TaskKind)Get(P_Kind);
			}
			set
			{
				Set(P_Kind, value);
			}
		}
		#endregion
		#region MessageKind property.

		/// <summary>
		/// MessageKind属性, 存取字段为:v.MSG_KIND_。
		/// <para>属性中文描述为：消息种类。</para>
		/// </summary>
		public MessageKind MessageKind
		{
			get
			{
				// MessageKind is a class, so a null stored value casts to null rather than
				// throwing, and callers may receive null here.
				return (MessageKind)Get(P_MessageKind);
			}
			set
			{
				Set(P_MessageKind, value);
			}
		}
		#endregion
		#region CreateTime property.

		/// <summary>
		/// CreateTime属性, 存取字段为:v.CREATE_TIME。
		/// <para>属性中文描述为：创建日期。</para>
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				return GetDateTime(P_CreateTime);
			}
			set
			{
				SetDateTime(P_CreateTime, value);
			}
		}
		#endregion
		#region LimitTime property.

		/// <summary>
		/// LimitTime属性, 存取字段为:v.LMT_TIME_。
		/// <para>属性中文描述为：期限。</para>
		/// </summary>
		public DateTime LimitTime
		{
			get
			{
				// LimitTime and CreateTime are stored independently, so nothing here checks that
				// the limit comes after the creation time.
				return GetDateTime(P_LimitTime);
			}
			set
			{
				SetDateTime(P_LimitTime, value);
			}
		}
		#endregion
		#region CreatorFullID property.

		/// <summary>
		/// CreatorFullID属性, 存取字段为:v.CREATYOR_。
		/// <para>属性中文描述为：创建者。</para>
		/// </summary>
		public string CreatorFullID
		{
			get
			{
				// The creator's ID, name and department name are three separate slots. Setting one
				// does not update the others, so a caller changing the creator must set all three.
				return GetString(P_CreatorFullID);
			}
			set
			{
				SetString(P_CreatorFullID, value);
			}
		}
		#endregion
		#region CreatorDeptName property.

		/// <summary>
		/// CreatorDeptName属性, 存取字段为:v.CREATORDEPT_NAME_。
		/// <para>属性中文描述为：创建者部门名称。</para>
		/// </summary>
		public string CreatorDeptName
		{
			get
			{
				return GetString(P_CreatorDeptName);
			}
			set
			{
				SetString(P_CreatorDeptName, value);
			}
		}
		#endregion
		#region CreatorName property.

		/// <summary>
		/// CreatorName属性, 存取字段为:v.CREATORNAME_。
		/// <para>属性中文描述为：创建者名称。</para>
		/// </summary>
		public string CreatorName
		{
			get
			{
				return GetString(P_CreatorName);
			}
			set
			{
				SetString(P_CreatorName, value);
			}
		}
		#endregion
		#region ExecutorFullID property.

		/// <summary>
		/// ExecutorFullID属性, 存取字段为:v.EXECUTOR_。
		/// <para>属性中文描述为：执行者。</para>
		/// </summary>
		public string ExecutorFullID
		{
			get
			{
				// ExecutorFullID and ExecutorName are likewise kept apart, and either can be set
				// without the other.
				return GetString(P_ExecutorFullID);
			}
			set
			{
				SetString(P_ExecutorFullID, value);
			}
		}
		#endregion
		#region ExecutorName property.

		/// <summary>
		/// ExecutorName属性, 存取字段为:v.EXECUTORNAME_。
		/// <para>属性中文描述为：执行者名称。</para>
		/// </summary>
		public string ExecutorName
		{
			get
			{
				return GetString(P_ExecutorName);
			}
			set
			{
				SetString(P_ExecutorName, value);
			}
		}
		#endregion
		#region TerminatorFullID property.

		/// <summary>
		/// TerminatorFullID属性, 存取字段为:v.TERMINATOR_。
		/// <para>属性中文描述为：终结者。</para>
		/// </summary>
		public string TerminatorFullID
		{
			get
			{
				// Unlike creator and executor, the terminator has only an ID slot here and no name
				// property.
				return GetString(P_TerminatorFullID);
			}
			set
			{
				SetString(P_TerminatorFullID, value);
			}
		}
		#endregion
		#region HotKey property.

		/// <summary>
		/// HotKey属性, 存取字段为:v.HOTKEY_。
		/// <para>属性中文描述为：10位工作号。</para>
		/// </summary>
		public string HotKey
		{
			get
			{
				// HotKey is stored as a plain string with no length or digit check, so any value
				// is accepted.
				return GetString(P_HotKey);
			}
			set
			{
				SetString(P_HotKey, value);
			}
		}
		#endregion
		#region Result property.

		/// <summary>
		/// Result属性, 存取字段为:v.RESULT_。
		/// <para>属性中文描述为：处理结果。</para>
		/// </summary>
		public string Result
		{
			get
			{
				return GetString(P_Result);
			}
			set
			{
				SetString(P_Result, value);
			}
		}
		#endregion
		#region Remark property.

		/// <summary>
		/// Remark属性, 存取字段为:v.REMARK_。
		/// <para>属性中文描述为：备注。</para>
		/// </summary>
		public string Remark
		{
			get
			{
				return GetString(P_Remark);
			}
			set
			{
				SetString(P_Remark, value);
			}
		}
		#endregion
		#region Status property.

		/// <summary>
		/// Status属性, 存取字段为:v.STATUS_。
		/// <para>属性中文描述为：状态。</para>
		/// </summary>
		public TaskStatus Status
		{
			get
			{
				// Same cast pattern as Type. The setter does no transition check, so any
				// TaskStatus can be assigned in any order.
				return (TaskStatus)Get(P_Status);
			}
			set
			{
				Set(P_Status, value);
			}
		}
		#endregion
		#region StarTime property.

		/// <summary>
		/// StarTime属性, 存取字段为:v.STAR_TIME_。
		/// <para>属性中文描述为：前置任务时间。</para>
		/// </summary>
		public DateTime StarTime
		{
			get
			{
				// StarTime is independent of CreateTime and LimitTime, and no ordering between
				// them is enforced.
				return GetDateTime(P_StarTime);
			}
			set
			{
				SetDateTime(P_StarTime, value);
			}
		}
		#endregion
		#region OperCode property.

		/// <summary>
		/// OperCode属性, 存取字段为:v.OPERCODE_。
		/// <para>属性中文描述为：外部业务标记。</para>
		/// </summary>
		public string OperCode
		{
			get
			{
				// OperCode is passed through unchanged, and its format is not checked here.
				return GetString(P_OperCode);
			}
			set
			{
				SetString(P_OperCode, value);
			}
		}
		#endregion
		
    }
}
