/*
 * Defines the Listener entity on BaseEntity. It ties a record to a task and a workflow through
 * TaskID and FlowID, and carries Action, When2, Condition and Handler as plain strings. Every
 * property reads and writes the base class's keyed storage through a P_ constant. EntityKey builds
 * a LongKey from the type name and ID each time it is read. Nothing in the class interprets the
 * four string fields; they are stored and returned exactly as given.
 */
using System;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Query;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;


namespace VALRELIO.Workflow.Tasks.Entities
{
	/// <summary>
	/// 工作业务类
	/// </summary>   
	[Serializable]
	[Generated]
	[Business("VALRELIO.Workflow.Tasks.Listener",MetadataRuntimeType.Entity) ]
	[Version("1.0.0.0")]
	public  class Listener :  BaseEntity
	{
		#region Properties name of FrameOQL.
		
		/// <summary>
		/// Each constant is the key its property uses in base storage. Changing a value here moves
		/// that property to a different slot.
		/// </summary>
		public const string P_ID = "ID";
		public const string P_TaskID = "TaskID";
		public const string P_FlowID = "FlowID";
		public const string P_Action = "Action";
		/// <summary>
		/// The key and the property are both When2, while the region heading and field comment say
		/// When. Code reading this value by key must use "When2".
		/// </summary>
		public const string P_When2 = "When2";
		public const string P_Condition = "Condition";
		public const string P_Handler = "Handler";
		#endregion

		#region Metadata Name.

		/// <summary>
		/// 业务模型的名称"VALRELIO.Workflow.Tasks.Listener"。
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Listener";
		#endregion

		#region Constructors.

		/// <summary>
		/// 实例化实体。
		/// </summary>
		/// <param name="typeName">业务类的名称，它对应每个实体类唯一的工作模型，如“VALRELIO.Workflow.Tasks.Listener”。</param>
		public Listener(string typeName) : base(typeName){}

        /// <summary>
		///  实例化实体。
		/// </summary>
        public Listener() : base(METADATA_NAME){}

		/// <summary>
        /// 允许实体被序列化。
		/// </summary>
		/// <param name="info">序列化信息对象。</param>
		/// <param name="context">序列化上下文对象。</param>
        protected Listener(SerializationInfo info, StreamingContext context) : base(info, context) {}

        #endregion
		#region EntityKey property

		/// <summary>
		/// 实体的惟一标示用于唯一确定一个实体的标示。
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// A fresh key is built per read, so it reflects the ID at that moment and not
				// later changes.
				LongKey key = new LongKey(this.GetTypeName());
				key.Value = this.ID;
				return key;
			}
        }
        #endregion
	
		#region ID property.

		/// <summary>
		/// ID属性, 存取字段为:v.ID。
		/// <para>属性中文描述为：ID标识。</para>
		/// </summary>
		public long ID
		{
			get
			{
				return GetLong(P_ID);
			}
			set
			{
				SetLong(P_ID, value);
			}
		}
		#endregion
		#region TaskID property.

		/// <summary>
		/// TaskID属性, 存取字段为:v.TASK_ID。
		/// <para>属性中文描述为：任务ID。</para>
		/// </summary>
		public long TaskID
		{
			// TaskID and FlowID are separate longs, and nothing here checks that the task belongs
			// to that flow.
			get
			{
				return GetLong(P_TaskID);
			}
			set
			{
				SetLong(P_TaskID, value);
			}
		}
		#endregion
		#region FlowID property.

		/// <summary>
		/// FlowID属性, 存取字段为:v.FLOW_ID。
		/// <para>属性中文描述为：工作流ID。</para>
		/// </summary>
		public long FlowID
		{
			get
			{
				return GetLong(P_FlowID);
			}
			set
			{
				SetLong(P_FlowID, value);
			}
		}
		#endregion
		#region Action property.

		/// <summary>
		/// Action属性, 存取字段为:v.ACTION_。
		/// <para>属性中文描述为：事件名称。</para>
		/// </summary>
		public string Action
		{
			get
			{
				return GetString(P_Action);
			}
			set
			{
				SetString(P_Action, value);
			}
		}
		#endregion
		#region When property.

		/// <summary>
		/// When属性, 存取字段为:v.WHEN_。
		/// <para>属性中文描述为：when。</para>
		/// </summary>
		public string When2
		{
			get
			{
				// The string is read back through the When2 key, not through a When key.
				return GetString(P_When2);
			}
			set
			{
				SetString(P_When2, value);
			}
		}
		#endregion
		#region Condition property.

		/// <summary>
		/// Condition属性, 存取字段为:v.CONDITION_。
		/// <para>属性中文描述为：事件条件。</para>
		/// </summary>
		public string Condition
		{
			get
			{
				return GetString(P_Condition);
			}
			set
			{
				SetString(P_Condition, value);
			}
		}
		#endregion
		#region Handler property.

		/// <summary>
		/// Handler属性, 存取字段为:v.HANDLER_。
		/// <para>属性中文描述为：事件处理。</para>
		/// </summary>
		public string Handler
		{
			get
			{
				return GetString(P_Handler);
			}
			set
			{
				SetString(P_Handler, value);
			}
		}
		#endregion
		
    }
}
