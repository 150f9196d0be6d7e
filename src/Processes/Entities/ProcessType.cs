using System;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Entity;
using System.Runtime.Serialization;

namespace VALRELIO.Workflow.Processes.Entities
{
	/// <summary>
	/// 工作流类型 
	/// 元数据：VALRELIO.Workflow.Processes.ProcessType
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Processes.ProcessType",VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Enum)]
	[Serializable]
	public class ProcessType : VALRELIOEnum
	{
		/// <summary>
		/// 元数据名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessType";
		
		#region 构造方法
		
		/// <summary>
		/// Private, so Free, Service and Approve are the only instances created in code. Each uses
		/// the same string as name and value, so Parser and ValueOf match alike.
		/// </summary>
		private ProcessType( string name , string value) 
			: base("VALRELIO.Workflow.Processes.ProcessType",name,value,false)	
		{  }	
		#endregion
		
		#region 预定义实例
		
		/// <summary>
		///自由_ExtendName
		/// </summary>
		public static readonly ProcessType Free = new ProcessType("Free", "Free");
		/// <summary>
		///服务_ExtendName
		/// </summary>
		public static readonly ProcessType Service = new ProcessType("Service", "Service");
		/// <summary>
		///审批_ExtendName
		/// </summary>
		public static readonly ProcessType Approve = new ProcessType("Approve", "Approve");
		#endregion

		#region 序列化函数
		/// <summary>
		/// 序列化反序列化构造函数
		/// </summary>
		/// <param name="info">序列化信息</param>
		/// <param name="context">序列化上下文</param>
		protected ProcessType(SerializationInfo info, StreamingContext context) :base(info, context)
		{}
		#endregion
		
		/// <summary>
		/// 将字符串值转换为枚举值
		/// </summary>
		/// <param name="value">实际值</param>
		/// <returns>枚举值</returns>
		public static explicit operator ProcessType(string value)
		{
			// An unknown value yields null through "as" rather than an exception.
			return EnumFactory.ValueOf(METADATA_NAME,value) as ProcessType;
		}
		/// <summary>
		/// 将枚举值转换为字符串
		/// </summary>
		/// <param name="e">枚举</param>
		/// <returns>值</returns>
		public static explicit operator string(ProcessType e)
		{
			// Throws NullReferenceException when e is null.
			return e.Value;
		}
		/// <summary>
		/// 获取枚举的所有值
		/// </summary>
		/// <returns>所有枚举实例，如果为空，则返回空数组</returns>
		public static ProcessType[] GetEnumItems()
		{
			// Built from metadata looked up by METADATA_NAME, not from the static fields, so the
			// two sets can differ.
			return InnerGetEnumItems(METADATA_NAME).ToArray(typeof(ProcessType)) as ProcessType[];
		}
		/// <summary>
		/// 根据名称获取一个枚举值
		/// </summary>
		/// <param name="name">枚举名</param>
		/// <returns>枚举值，如果没有找到相应的枚举值则返回空</returns>
		public static ProcessType Parser(string name)
		{
			// Name-based lookup. For example, Parser("Approve") and ValueOf("Approve") return the
			// same instance, because name equals value.
			return EnumFactory.Parse(METADATA_NAME, name) as ProcessType;
		}
		/// <summary>
		/// 根据一个值获取一个枚举
		/// </summary>
		/// <param name="value">值</param>
		/// <returns>枚举值，如果没有找到相应的枚举值则返回空</returns>
		public static ProcessType ValueOf(string value)
		{
			return EnumFactory.ValueOf(METADATA_NAME,value) as ProcessType;
		}
	}
}
