/*
 * Holds one workflow variable record, tied to a task and a flow, with its name, type and value
 * stored as strings. Each property reads and writes a field of the base entity through
 * GetLong/GetString and SetLong/SetString, keyed by the P_ constants. The constant strings and the
 * stored field names must therefore stay in step.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime;
using VALRELIO.Runtime.Core.Lib;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Entity.Define;
using VALRELIO.Runtime.DataObject.Extensions;
using Task = VALRELIO.Workflow.Tasks.Entities.Task;
namespace VALRELIO.Workflow.Tasks.Entities
{
	/// <summary>
	/// 变量表
	/// </summary>
	[Serializable]
	[Business(METADATA_NAME, MetadataRuntimeType.VALRELIO_Entity)]
    [Version("1.0.0.0")]
	[Generated]
	public class Variable : BaseEntity
	{
	    #region Constants

	    /// <summary>
		/// 编号
		/// </summary>
		public const string P_ID = "ID";
		/// <summary>
		/// 任务编号
		/// </summary>
		public const string P_TaskID = "TaskID";
		/// <summary>
		/// 流程编号
		/// </summary>
		public const string P_FlowID = "FlowID";
		/// <summary>
		/// 变量名称
		/// </summary>
		public const string P_Name = "Name";
		/// <summary>
		/// 变量类型
		/// </summary>
		public const string P_Type = "Type";
		/// <summary>
		/// 变量值
		/// </summary>
		public const string P_Value = "Value";
		/// <summary>
		/// Metadata name given to the base class by the parameterless constructor and named in the
		/// Business attribute. It must match the name under which the runtime knows this entity
		/// type.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Variable";
        #endregion
        #region Constructors

        
        #region 基础构造函数 Constructors
        /// <summary>
		/// 基类构造函数，所有实体的构造函数都要调用它
		/// </summary>
		/// <param name="typeName">实体类型 .</param>
		public Variable(string typeName) : base(typeName)
		{
		}  
		/// <summary>
		/// Binds the instance to METADATA_NAME, whereas the constructor above lets a caller supply
		/// any type name.
		/// </summary>
		public Variable():base(METADATA_NAME)
		{
		} 
		/// <summary>
		/// Deserialization constructor used with the Serializable attribute; it leaves restoring
		/// every field to the base class.
		/// </summary>
		protected Variable(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}  
		#endregion
		#endregion

		#region Entity members

        #region Entity Key
		/// <summary>
		/// 获取实体主键.
		/// </summary>
		/// <returns> 实体的主键.</returns>
		public LongKey EntityKey{ 
			get{
			    // A new key is built on every read from the current type name and ID. A key
			    // already handed out does not change when ID is set later.
			    LongKey key=new LongKey(GetTypeName());
				key.Value = this.ID;
				return key;
			}
		}
		#endregion
	 

		/// <summary>
		/// 编号
		/// </summary>
		public long ID
		{
			get
			{
				return  this.GetLong(P_ID);
			}
			set
			{
				this.SetLong(P_ID, value);
			}
		}

		/// <summary>
		/// 任务编号
		/// </summary>
		public long TaskID
		{
			get
			{
				return  this.GetLong(P_TaskID);
			}
			set
			{
				this.SetLong(P_TaskID, value);
			}
		}

		/// <summary>
		/// 流程编号
		/// </summary>
		public long FlowID
		{
			get
			{
				return  this.GetLong(P_FlowID);
			}
			set
			{
				this.SetLong(P_FlowID, value);
			}
		}

		/// <summary>
		/// 变量名称
		/// </summary>
		public string Name
		{
			get
			{
				return  this.GetString(P_Name);
			}
			set
			{
				this.SetString(P_Name, value);
			}
		}

		/// <summary>
		/// 变量类型
		/// </summary>
		public string Type
		{
			get
			{
				return  this.GetString(P_Type);
			}
			set
			{
				this.SetString(P_Type, value);
			}
		}

		/// <summary>
		/// 变量值
		/// </summary>
		public string Value
		{
			get
			{
				return  this.GetString(P_Value);
			}
			set
			{
				this.SetString(P_Value, value);
			}
		}

		#endregion

     	
	}
}
