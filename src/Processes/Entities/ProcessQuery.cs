/*
 * Carries the listing fields of a process as a serializable SimpleEntity: its code, multilingual
 * name, organization names, status and type, the module path, and who created, last changed,
 * deployed and disabled it and when. Each property is a thin wrapper that reads and writes through
 * the base class's typed accessors under the name in its P_ constant, so the class itself holds no
 * fields. Status and Type hold objects of ProcessStatus and ProcessType and go through the untyped
 * Get and Set. EntityKey wraps ID in a LongKey built on demand.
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
	/// 流程查询
	/// </summary>
	[Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[Runtime.Core.Loaders.GeneratedAttribute]
	[Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Processes.ProcessQuery",Runtime.Core.Loaders.MetadataRuntimeType.Entity)]
	[Serializable]
	public class ProcessQuery 
		: SimpleEntity
	{
		/// <summary>
		/// Hands the given type name to the base in place of the default used by the parameterless
		/// constructor.
		/// </summary>
		public ProcessQuery(string typeName): base(typeName)

		{ }	
		
		
		/// <summary>
		/// The literal matches METADATA_NAME below, so keep the two strings identical.
		/// </summary>
		public ProcessQuery(): base("VALRELIO.Workflow.Processes.ProcessQuery")
		{ }

		#region 序列化函数

		/// <summary>
		/// 反序列化构造函数
		/// </summary>
		/// <param name="info">序列化信息</param>
		/// <param name="context">序列化上下文</param>
		protected ProcessQuery(SerializationInfo info, StreamingContext context) :base(info, context)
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
				// Built fresh on each read and given a copy of the current ID, so a key taken
				// before ID changes keeps the old number; with ID 7 the key's Value is 7.
				VALRELIO.Runtime.DataObject.Entity.LongKey keyObj = new VALRELIO.Runtime.DataObject.Entity.LongKey(this.GetTypeName());
				keyObj.Value = ID;
				return keyObj;
			}
		}
				#endregion

        #region 扩展属性
        /// <summary>
        /// Each P_ constant is the storage name for its property, and the getter and setter must
        /// use the same constant or a write will not be seen by the read.
        /// </summary>
        public const string P_ID = "ID";
        /// <summary>
        ///ID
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
        public const string P_ProcessName = "ProcessName";
        /// <summary>
        ///流程名称
        /// </summary>
        public VALRELIO.Runtime.DataObject.Entity.MultilingualString ProcessName
        {
            // ProcessName uses the multilingual accessors, so it holds a MultilingualString rather
            // than a plain string like ProcessCode.
            get { return this.GetMultilingualString(P_ProcessName); }
            set { this.SetMultilingualString(P_ProcessName, value); }
        }
        public const string P_OrgNames = "OrgNames";
        /// <summary>
        ///机构名称
        /// </summary>
        public string OrgNames
        {
            get { return this.GetString(P_OrgNames); }
            set { this.SetString(P_OrgNames, value); }
        }
        public const string P_Status = "Status";
        /// <summary>
        ///状态
        /// </summary>
        public ProcessStatus Status
        {
            // Status is stored as a ProcessStatus object through the untyped Set, so reading it
            // back needs the cast; assign one of the ProcessStatus instances such as
            // ProcessStatus.Deployed.
            get { return (ProcessStatus)this.Get(P_Status); }
            set { this.Set(P_Status, value); }
        }
        public const string P_CreatorFullID = "CreatorFullID";
        /// <summary>
        ///创建人ID
        /// </summary>
        public string CreatorFullID
        {
            // The creator is kept as three separate strings, a full ID, a full name and a short
            // name, and the same pattern repeats for the last modifier, the deployer and the
            // disabler; none of these is derived from another here.
            get { return this.GetString(P_CreatorFullID); }
            set { this.SetString(P_CreatorFullID, value); }
        }
        public const string P_CreatorFullName = "CreatorFullName";
        /// <summary>
        ///创建人
        /// </summary>
        public string CreatorFullName
        {
            get { return this.GetString(P_CreatorFullName); }
            set { this.SetString(P_CreatorFullName, value); }
        }
        public const string P_CreatorName = "CreatorName";
        /// <summary>
        ///创建人名称
        /// </summary>
        public string CreatorName
        {
            get { return this.GetString(P_CreatorName); }
            set { this.SetString(P_CreatorName, value); }
        }
        public const string P_CreateTime = "CreateTime";
        /// <summary>
        ///创建时间
        /// </summary>
        public DateTime CreateTime
        {
            // Each of these groups pairs its person fields with one DateTime, and the class sets
            // none of them itself, so they hold whatever the caller or the base supplies.
            get { return this.GetDateTime(P_CreateTime); }
            set { this.SetDateTime(P_CreateTime, value); }
        }
        public const string P_LastModifierFullID = "LastModifierFullID";
        /// <summary>
        ///最后修改人ID
        /// </summary>
        public string LastModifierFullID
        {
            get { return this.GetString(P_LastModifierFullID); }
            set { this.SetString(P_LastModifierFullID, value); }
        }
        public const string P_LastModifierFullName = "LastModifierFullName";
        /// <summary>
        ///最后修改人
        /// </summary>
        public string LastModifierFullName
        {
            get { return this.GetString(P_LastModifierFullName); }
            set { this.SetString(P_LastModifierFullName, value); }
        }
        public const string P_LastModifierName = "LastModifierName";
        /// <summary>
        ///最后修改人姓名
        /// </summary>
        public string LastModifierName
        {
            get { return this.GetString(P_LastModifierName); }
            set { this.SetString(P_LastModifierName, value); }
        }
        public const string P_LastModifyTime = "LastModifyTime";
        /// <summary>
        ///最后修改时间
        /// </summary>
        public DateTime LastModifyTime
        {
            // LastModifyTime is stored independently of CreateTime; nothing here keeps it later
            // than or equal to CreateTime.
            get { return this.GetDateTime(P_LastModifyTime); }
            set { this.SetDateTime(P_LastModifyTime, value); }
        }
        public const string P_DeployFullID = "DeployFullID";
        /// <summary>
        ///发布人ID
        /// </summary>
        public string DeployFullID
        {
            get { return this.GetString(P_DeployFullID); }
            set { this.SetString(P_DeployFullID, value); }
        }
        public const string P_DeployFullName = "DeployFullName";
        /// <summary>
        ///发布人
        /// </summary>
        public string DeployFullName
        {
            get { return this.GetString(P_DeployFullName); }
            set { this.SetString(P_DeployFullName, value); }
        }
        public const string P_DeployName = "DeployName";
        /// <summary>
        ///发布人名称
        /// </summary>
        public string DeployName
        {
            get { return this.GetString(P_DeployName); }
            set { this.SetString(P_DeployName, value); }
        }
        public const string P_DeployTime = "DeployTime";
        /// <summary>
        ///发布时间
        /// </summary>
        public DateTime DeployTime
        {
            get { return this.GetDateTime(P_DeployTime); }
            set { this.SetDateTime(P_DeployTime, value); }
        }
        public const string P_DisabledFullID = "DisabledFullID";
        /// <summary>
        ///作废人ID
        /// </summary>
        public string DisabledFullID
        {
            get { return this.GetString(P_DisabledFullID); }
            set { this.SetString(P_DisabledFullID, value); }
        }
        public const string P_DisabledFullName = "DisabledFullName";
        /// <summary>
        ///作废人
        /// </summary>
        public string DisabledFullName
        {
            get { return this.GetString(P_DisabledFullName); }
            set { this.SetString(P_DisabledFullName, value); }
        }
        public const string P_DisabledName = "DisabledName";
        /// <summary>
        ///作废人名称
        /// </summary>
        public string DisabledName
        {
            get { return this.GetString(P_DisabledName); }
            set { this.SetString(P_DisabledName, value); }
        }
        public const string P_DisabledTime = "DisabledTime";
        /// <summary>
        ///作废时间
        /// </summary>
        public DateTime DisabledTime
        {
            // DisabledTime, like DeployTime, is a non-nullable DateTime, so a process that was
            // never disabled still returns a DateTime value, whatever the base yields for an unset
            // field.
            get { return this.GetDateTime(P_DisabledTime); }
            set { this.SetDateTime(P_DisabledTime, value); }
        }
        public const string P_ModuleFullCode = "ModuleFullCode";
        /// <summary>
        ///模块全路径编码
        /// </summary>
        public string ModuleFullCode
        {
            // ModuleFullCode and ModuleFullName are separate strings; changing one does not update
            // the other.
            get { return this.GetString(P_ModuleFullCode); }
            set { this.SetString(P_ModuleFullCode, value); }
        }
        public const string P_ModuleFullName = "ModuleFullName";
        /// <summary>
        ///模块全路径名称
        /// </summary>
        public string ModuleFullName
        {
            get { return this.GetString(P_ModuleFullName); }
            set { this.SetString(P_ModuleFullName, value); }
        }
        public const string P_Type = "Type";
        /// <summary>
        ///流程类型
        /// </summary>
        public ProcessType Type
        {
            // Same pattern as Status: the value is a ProcessType object, for example
            // ProcessType.Approve, stored and read through the untyped Set and Get.
            get { return (ProcessType)this.Get(P_Type); }
            set { this.Set(P_Type, value); }
        }
        public const string P_Kind = "Kind";
        /// <summary>
        ///流程种类
        /// </summary>
        public string Kind
        {
            // Kind is a plain string with no enum behind it, while Type takes a ProcessType
            // object.
            get { return this.GetString(P_Kind); }
            set { this.SetString(P_Kind, value); }
        }
		#endregion

		#region 元数据区域
		/// <summary>
		/// 与此业务对象对应的元数据名称
		/// </summary>
		public const string METADATA_NAME="VALRELIO.Workflow.Processes.ProcessQuery";
		#endregion
	}
}
