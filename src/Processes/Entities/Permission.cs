/*
 * Entity that links an organization, identified by full ID and full name, to a module, identified
 * by full code and full name, with a Content string. Each property passes its P_ constant to the
 * base entity's typed getter or setter, so the constant is the field key under which the value is
 * stored.
 */
using System;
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
	[Business("VALRELIO.Workflow.Processes.Permission", Type = MetadataRuntimeType.Entity)]	
	[Serializable]
	public class Permission : BaseEntity
	{
		/// <summary>
		/// Public field keys, so code outside the class can refer to these fields by the same names
		/// the properties use.
		/// </summary>
		public const string P_ID = "ID";
		public const string P_OrgFullID = "OrgFullID";
		public const string P_OrgFullName = "OrgFullName";
		public const string P_Content = "Content";
		public const string P_ModuleFullCode = "ModuleFullCode";
		public const string P_ModuleFullName = "ModuleFullName";
	
		public const string METADATA_NAME = "VALRELIO.Workflow.Processes.Permission";

		/// <summary>
		/// Creates the entity under another type name; EntityKey then builds its key from that
		/// name.
		/// </summary>
		public Permission(string typeName)
			: base(typeName)
		{
		}

		/// <summary>
		/// The parameterless form registers the entity under METADATA_NAME.
		/// </summary>
		public Permission()
			: base(METADATA_NAME)
		{
		}

		/// <summary>
		/// Deserialization constructor, which goes with the Serializable attribute and hands
		/// restoring state to the base class.
		/// </summary>
		protected Permission(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
		/// <summary>
		/// Builds a new LongKey on each read from the type name and the current ID, so it follows
		/// later changes to ID.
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
		public String OrgFullID
		{
			get
			{
				return this.GetString(P_OrgFullID);
			}
			set
			{
				this.SetString(P_OrgFullID, value);
			}
		}
		public String OrgFullName
		{
			get
			{
				return this.GetString(P_OrgFullName);
			}
			set
			{
				this.SetString(P_OrgFullName, value);
			}
		}
		public String Content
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
		public String ModuleFullCode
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

	}
}
