/*
 * Defines the Prophet entity on BaseEntity, holding an ID, the TaskID and FlowID it belongs to,
 * and a Content string. Each property passes its P_ constant to the base keyed accessors: GetLong
 * and SetLong for the three IDs, and GetString and SetString for Content. EntityKey turns the type
 * name and ID into a LongKey each time it is read.
 */
using System;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;


namespace VALRELIO.Workflow.Tasks.Entities
{
	/// <summary>
	/// 工作业务类
	/// </summary>   
	[Serializable]
	[Business("VALRELIO.Workflow.Tasks.Prophet", MetadataRuntimeType.Entity)]
	[Version("1.0.0.0")]
	[Generated]
	public  class Prophet :  BaseEntity
	{
		#region Properties name of FrameOQL.
		
		/// <summary>
		/// These strings are the storage keys the properties below use. Each equals its property's
		/// name, and changing one moves that property to a different slot.
		/// </summary>
		public const string P_ID = "ID";
		public const string P_TaskID = "TaskID";
		public const string P_FlowID = "FlowID";
		public const string P_Content = "Content";
		#endregion

		#region Metadata Name.

		/// <summary>
		/// 业务模型的名称"VALRELIO.Workflow.Tasks.Prophet"。
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Prophet";
		#endregion

		#region Constructors.

		/// <summary>
		/// 实例化实体。
		/// </summary>
		/// <param name="typeName">业务类的名称，它对应每个实体类唯一的工作模型，如“VALRELIO.Workflow.Tasks.Prophet”。</param>
		public Prophet(string typeName) : base(typeName){}

        /// <summary>
		///  实例化实体。
		/// </summary>
        public Prophet() : base(METADATA_NAME){}

		/// <summary>
        /// 允许实体被序列化。
		/// </summary>
		/// <param name="info">序列化信息对象。</param>
		/// <param name="context">序列化上下文对象。</param>
        protected Prophet(SerializationInfo info, StreamingContext context) : base(info, context) {}

        #endregion
		#region EntityKey property

		/// <summary>
		/// 实体的惟一标示用于唯一确定一个实体的标示。
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// The key is rebuilt on every read, so it always carries the current ID.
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
			get
			{
				// TaskID and FlowID are stored independently, and no link between them is checked
				// here.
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
		#region Content property.

		/// <summary>
		/// Content属性, 存取字段为:v.CONTENT_。
		/// <para>属性中文描述为：内容。</para>
		/// </summary>
		public string Content
		{
			get
			{
				// Content is returned exactly as stored, with no length or format check.
				return GetString(P_Content);
			}
			set
			{
				SetString(P_Content, value);
			}
		}
		#endregion
		
    }
}
