/*
 * Entity for a workflow process definition. It holds a code, a multilingual name, type and status
 * enums, a kind, and who and when for creation, last change, deployment and disabling. It also
 * records the owning module and two child collections of versions and applicable organizations.
 * Each property maps to a P_ key constant and delegates storage to the base entity's typed
 * accessors. The two collections have only getters that return the base entity's list for their
 * key, so children are changed through that list rather than assigned.
 */
using System;
using System.Collections.Generic;
using System.Text;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Service;
using VALRELIO.Runtime.DataObject.Utils;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Expression;
using VALRELIO.Runtime.Core.Data.Expression;
using VALRELIO.Runtime.Biz.DataAccess;
using VALRELIO.Runtime.DataObject.BizEntity;
using VALRELIO.Runtime.DataObject.BizEntity.Extensions;
using VALRELIO.Runtime.DataObject.Assertions;
using VALRELIO.Runtime.Metadata.Biz;
using VALRELIO.Runtime.Biz.Auth;
using VALRELIO.Runtime.DataObject.Metadata;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Workflow.Processes.Entities
{
    /// <summary>
    /// 实体类
    /// </summary>
	[Version("1.0.0.0")]
	[Generated]
	[Business("VALRELIO.Workflow.Processes.Process", Type = MetadataRuntimeType.Entity)]	
	[Serializable]
	public class Process : BaseEntity
	{
		/// <summary>
		/// Field keys for the properties below; ProcessVer and ProcessOrg are the keys of the child
		/// lists rather than scalar fields.
		/// </summary>
		public const string P_ID = "ID";
		public const string P_ProcessCode = "ProcessCode";
		public const string P_ProcessName = "ProcessName";
		public const string P_Type = "Type";
		public const string P_Kind = "Kind";
		public const string P_CreatorFullID = "CreatorFullID";
		public const string P_CreatorFullName = "CreatorFullName";
		public const string P_CreatorName = "CreatorName";
		public const string P_CreateTime = "CreateTime";
		public const string P_LastModifierFullID = "LastModifierFullID";
		public const string P_LastModifierFullName = "LastModifierFullName";
		public const string P_LastModifierName = "LastModifierName";
		public const string P_LastModifyTime = "LastModifyTime";
		public const string P_DeployFullID = "DeployFullID";
		public const string P_DeployFullName = "DeployFullName";
		public const string P_DeployName = "DeployName";
		public const string P_DeployTime = "DeployTime";
		public const string P_DisabledFullID = "DisabledFullID";
		public const string P_DisabledFullName = "DisabledFullName";
		public const string P_DisabledName = "DisabledName";
		public const string P_DisabledTime = "DisabledTime";
		public const string P_ModuleFullCode = "ModuleFullCode";
		public const string P_ModuleFullName = "ModuleFullName";
		public const string P_OrgNames = "OrgNames";
		public const string P_Status = "Status";
		public const string P_ProcessVer = "ProcessVer";
		public const string P_ProcessOrg = "ProcessOrg";
	
		public const string METADATA_NAME = "VALRELIO.Workflow.Processes.Process";

		/// <summary>
		/// Creates the entity under a caller-chosen type name, which GetTypeName and therefore
		/// EntityKey then report.
		/// </summary>
		public Process(string typeName)
			: base(typeName)
		{
		}

		public Process()
			: base(METADATA_NAME)
		{
		}

		/// <summary>
		/// Deserialization constructor that goes with the Serializable attribute; the base class
		/// restores the stored fields.
		/// </summary>
		protected Process(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>
		/// Recreated on every read from the type name and current ID, so a key taken before ID is
		/// set keeps the old value.
		/// </summary>
		public LongKey EntityKey 
		{
			get 
			{	
				LongKey key = new LongKey(this.GetTypeName());
				key.Value = this.ID;
				return key;
			}
		}
		
		/// <summary>
		/// ID
		/// </summary>
		public Int64 ID
		{
			get
			{
				return this.GetLong(P_ID);
			}
			set
			{
				this.SetLong(P_ID, value);
			}
		}
		public String ProcessCode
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
		/// Stored through the multilingual accessors instead of GetString and SetString, so its
		/// value type differs from the other text fields.
		/// </summary>
		public MultilingualString ProcessName
		{
			get
			{
				return this.GetMultilingualString(P_ProcessName);
			}
			set
			{
				this.SetMultilingualString(P_ProcessName, value);
			}
		}
		public ProcessType Type
		{
			get
			{
				// The untyped Get result is cast straight to ProcessType, so a null stored value
				// throws on read; the setter stores the enum boxed through Set.
				return (ProcessType)this.Get(P_Type);
			}
			set
			{
				this.Set(P_Type, value);
			}
		}
		public String Kind
		{
			get
			{
				return this.GetString(P_Kind);
			}
			set
			{
				this.SetString(P_Kind, value);
			}
		}
		/// <summary>
		/// 创建人FullID
		/// </summary>
		public String CreatorFullID
		{
			// Each role (creator, last modifier, deployer, disabler) is kept as four separate
			// fields: FullID, FullName, Name and a time. Setting one field leaves the others
			// untouched, so callers must update a role's fields together to keep them consistent.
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
		/// 创建人FullName
		/// </summary>
		public String CreatorFullName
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
		/// 创建人名称
		/// </summary>
		public String CreatorName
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
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				// The DateTime accessors return a value type, so this getter never yields null,
				// unlike the string fields.
				return this.GetDateTime(P_CreateTime);
			}
			set
			{
				this.SetDateTime(P_CreateTime, value);
			}
		}
		/// <summary>
		/// 最后修改人FullID
		/// </summary>
		public String LastModifierFullID
		{
			get
			{
				return this.GetString(P_LastModifierFullID);
			}
			set
			{
				this.SetString(P_LastModifierFullID, value);
			}
		}
		/// <summary>
		/// 最后修改人FullName
		/// </summary>
		public String LastModifierFullName
		{
			get
			{
				return this.GetString(P_LastModifierFullName);
			}
			set
			{
				this.SetString(P_LastModifierFullName, value);
			}
		}
		/// <summary>
		/// 最后修改人名称
		/// </summary>
		public String LastModifierName
		{
			get
			{
				return this.GetString(P_LastModifierName);
			}
			set
			{
				this.SetString(P_LastModifierName, value);
			}
		}
		/// <summary>
		/// 最后修改时间
		/// </summary>
		public DateTime LastModifyTime
		{
			get
			{
				return this.GetDateTime(P_LastModifyTime);
			}
			set
			{
				this.SetDateTime(P_LastModifyTime, value);
			}
		}
		/// <summary>
		/// 发布人FullID
		/// </summary>
		public String DeployFullID
		{
			get
			{
				return this.GetString(P_DeployFullID);
			}
			set
			{
				this.SetString(P_DeployFullID, value);
			}
		}
		/// <summary>
		/// 发布人FullName
		/// </summary>
		public String DeployFullName
		{
			get
			{
				return this.GetString(P_DeployFullName);
			}
			set
			{
				this.SetString(P_DeployFullName, value);
			}
		}
		/// <summary>
		/// 发布人名称
		/// </summary>
		public String DeployName
		{
			get
			{
				return this.GetString(P_DeployName);
			}
			set
			{
				this.SetString(P_DeployName, value);
			}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime DeployTime
		{
			get
			{
				return this.GetDateTime(P_DeployTime);
			}
			set
			{
				this.SetDateTime(P_DeployTime, value);
			}
		}
		/// <summary>
		/// 禁用人FullID
		/// </summary>
		public String DisabledFullID
		{
			get
			{
				return this.GetString(P_DisabledFullID);
			}
			set
			{
				this.SetString(P_DisabledFullID, value);
			}
		}
		/// <summary>
		/// 禁用人FullName
		/// </summary>
		public String DisabledFullName
		{
			get
			{
				return this.GetString(P_DisabledFullName);
			}
			set
			{
				this.SetString(P_DisabledFullName, value);
			}
		}
		/// <summary>
		/// 禁用人名称
		/// </summary>
		public String DisabledName
		{
			get
			{
				return this.GetString(P_DisabledName);
			}
			set
			{
				this.SetString(P_DisabledName, value);
			}
		}
		/// <summary>
		/// 禁用时间
		/// </summary>
		public DateTime DisabledTime
		{
			get
			{
				return this.GetDateTime(P_DisabledTime);
			}
			set
			{
				this.SetDateTime(P_DisabledTime, value);
			}
		}
		/// <summary>
		/// 模块编码
		/// </summary>
		public String ModuleFullCode
		{
			get
			{
				// Uses the same key name, ModuleFullCode, as Permission, as does ModuleFullName
				// below.
				return this.GetString(P_ModuleFullCode);
			}
			set
			{
				this.SetString(P_ModuleFullCode, value);
			}
		}
		/// <summary>
		/// 模块全称
		/// </summary>
		public String ModuleFullName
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
		/// 流程权限签用
		/// </summary>
		public String OrgNames
		{
			get
			{
				return this.GetString(P_OrgNames);
			}
			set
			{
				this.SetString(P_OrgNames, value);
			}
		}
		public ProcessStatus Status
		{
			get
			{
				// Same cast pattern as Type: a null stored status throws when read.
				return (ProcessStatus)this.Get(P_Status);
			}
			set
			{
				this.Set(P_Status, value);
			}
		}
		/// <summary>
		/// 流程版本
		/// </summary>
		public IList<ProcessVersion> ProcessVer
		{
			get
			{
				// There is no setter, so versions are added or removed through the list returned
				// by GetList for this key.
				return this.GetList<ProcessVersion>(P_ProcessVer);
			}
		}
		/// <summary>
		/// 流程适用组织机构
		/// </summary>
		public IList<ProcessOrg> ProcessOrg
		{
			get
			{
				// Applicable organizations work the same way as ProcessVer: they are changed
				// through the returned list, since the property cannot be reassigned.
				return this.GetList<ProcessOrg>(P_ProcessOrg);
			}
		}
	}
}
