/*
 * Holds one organization's settings for a process as a serializable entity. Every scalar property
 * reads and writes through the base class's typed getters and setters under the name kept in its
 * matching P_ constant. The owning process is held as a linked Process entity rather than a plain
 * value. EntityKey wraps ID in a LongKey, and the class keeps no fields of its own beyond what the
 * base stores.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Metadata;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Workflow.Processes.Entities
{
	/// <summary>
	/// 机构信息
	/// </summary>
	[Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[Runtime.Core.Loaders.GeneratedAttribute]
	[Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Processes.ProcessOrg",Runtime.Core.Loaders.MetadataRuntimeType.Entity)]
	[Serializable]
	public class ProcessOrg 
		: BaseEntity
	{
		/// <summary>
		/// Hands the given type name to the base in place of the default one used by the
		/// parameterless constructor.
		/// </summary>
		public ProcessOrg(string typeName): base(typeName)

		{ }	
		
		
		/// <summary>
		/// This literal matches METADATA_NAME below, so keep both strings the same whenever either
		/// changes.
		/// </summary>
		public ProcessOrg(): base("VALRELIO.Workflow.Processes.ProcessOrg")
		{ }

		#region 序列化函数

		/// <summary>
		/// 反序列化构造函数
		/// </summary>
		/// <param name="info">序列化信息</param>
		/// <param name="context">序列化上下文</param>
		protected ProcessOrg(SerializationInfo info, StreamingContext context) :base(info, context)
		{}
		#endregion 

		#region 基本属性
		/// <summary>
		///实体主键引用
		/// </summary>
		public VALRELIO.Runtime.DataObject.Entity.LongKey EntityKey
		{
			get 
			{
				// A new LongKey is built on every read from the current ID, so the key follows
				// later changes to ID; with ID 42 the returned key's Value is 42.
				VALRELIO.Runtime.DataObject.Entity.LongKey keyObj = new VALRELIO.Runtime.DataObject.Entity.LongKey(this.GetTypeName());
				keyObj.Value = ID;
				return keyObj;
			}
		}
				#endregion

        #region 扩展属性
        /// <summary>
        /// Each P_ constant is the name its property's value is stored under; renaming one changes
        /// which stored value the getter and setter reach.
        /// </summary>
        public const string P_ID = "ID";
        /// <summary>
        ///主键
        /// </summary>
        public long ID
        {
            get { return this.GetLong(P_ID); }
            set { this.SetLong(P_ID, value); }
        }
        public const string P_ProcessCode = "ProcessCode";
        /// <summary>
        ///流程编号
        /// </summary>
        public string ProcessCode
        {
            get { return this.GetString(P_ProcessCode); }
            set { this.SetString(P_ProcessCode, value); }
        }
        public const string P_ProcessVersion = "ProcessVersion";
        /// <summary>
        ///流程版本
        /// </summary>
        public int ProcessVersion
        {
            get { return this.GetInteger(P_ProcessVersion); }
            set { this.SetInteger(P_ProcessVersion, value); }
        }
        public const string P_OrgFID = "OrgFID";
        /// <summary>
        ///机构ID
        /// </summary>
        public string OrgFID
        {
            get { return this.GetString(P_OrgFID); }
            set { this.SetString(P_OrgFID, value); }
        }
        public const string P_OrgFName = "OrgFName";
        /// <summary>
        ///机构名称
        /// </summary>
        public string OrgFName
        {
            get { return this.GetString(P_OrgFName); }
            set { this.SetString(P_OrgFName, value); }
        }
        public const string P_Script = "Script";
        /// <summary>
        ///机构脚本
        /// </summary>
        public string Script
        {
            get { return this.GetString(P_Script); }
            set { this.SetString(P_Script, value); }
        }
		public const string P_ProcessID = "ProcessID";
		/// <summary>
		/// 流程定义
		/// </summary>
		public VALRELIO.Workflow.Processes.Entities.Process ProcessID
		{
			get
			{
				// The direct cast passes null through but throws InvalidCastException if the
				// entity stored under ProcessID is not a Process.
				return (Process)this.GetEntity(P_ProcessID);
			}
			set
			{
				// Written through the generic entity setter typed as Process, unlike the scalar
				// properties above that use typed value setters.
				this.SetEntity<VALRELIO.Workflow.Processes.Entities.Process>(P_ProcessID, value);
			}
		}
		#endregion

		#region 元数据区域
		/// <summary>
		/// 与此业务对象对应的元数据名称
		/// </summary>
		public const string METADATA_NAME="VALRELIO.Workflow.Processes.ProcessOrg";
		#endregion
	}
}
