/*
 * Defines a status type built on VALRELIOEnum as four shared static instances whose name and value
 * are the same text. Static helpers find an instance by value or by name through EnumFactory under
 * METADATA_NAME, or list the items the base returns for that name. The explicit string conversions
 * move between an instance and its value text.
 */
using System;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Entity;
using System.Runtime.Serialization;

namespace VALRELIO.Workflow.Processes.Entities
{
	/// <summary>
	/// 流程状态 
	/// 元数据：VALRELIO.Workflow.Processes.ProcessStatus
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Processes.ProcessStatus",VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Enum)]
	[Serializable]
	public class ProcessStatus : VALRELIOEnum
	{
		/// <summary>
		/// 元数据名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessStatus";
		
		#region 构造方法
		
		/// <summary>
		/// Private, so new statuses can only be declared as static fields in this class; each
		/// passes the metadata name first, and the four declared here use the same string for name
		/// and value.
		/// </summary>
		private ProcessStatus( string name , string value) 
			: base("VALRELIO.Workflow.Processes.ProcessStatus",name,value,false)	
		{  }	
		#endregion
		
		#region 预定义实例
		
		/// <summary>
		///开发中_ExtendName
		/// </summary>
		public static readonly ProcessStatus Developing = new ProcessStatus("Developing", "Developing");
		/// <summary>
		///测试中_ExtendName
		/// </summary>
		public static readonly ProcessStatus Testing = new ProcessStatus("Testing", "Testing");
		/// <summary>
		///已发布_ExtendName
		/// </summary>
		public static readonly ProcessStatus Deployed = new ProcessStatus("Deployed", "Deployed");
		/// <summary>
		///已作废_ExtendName
		/// </summary>
		public static readonly ProcessStatus Disabled = new ProcessStatus("Disabled", "Disabled");
		#endregion

		#region 序列化函数
		/// <summary>
		/// 序列化反序列化构造函数
		/// </summary>
		/// <param name="info">序列化信息</param>
		/// <param name="context">序列化上下文</param>
		protected ProcessStatus(SerializationInfo info, StreamingContext context) :base(info, context)
		{}
		#endregion
		
		/// <summary>
		/// 将字符串值转换为枚举值
		/// </summary>
		/// <param name="value">实际值</param>
		/// <returns>枚举值</returns>
		public static explicit operator ProcessStatus(string value)
		{
			// The as cast yields null instead of throwing when the lookup does not return a
			// ProcessStatus.
			return EnumFactory.ValueOf(METADATA_NAME,value) as ProcessStatus;
		}
		/// <summary>
		/// 将枚举值转换为字符串
		/// </summary>
		/// <param name="e">枚举</param>
		/// <returns>值</returns>
		public static explicit operator string(ProcessStatus e)
		{
			// e must not be null, since reading Value from a null reference throws
			// NullReferenceException; for Deployed the result is "Deployed".
			return e.Value;
		}
		/// <summary>
		/// 获取枚举的所有值
		/// </summary>
		/// <returns>所有枚举实例，如果为空，则返回空数组</returns>
		public static ProcessStatus[] GetEnumItems()
		{
			// Copies the base's item list into a typed array; as turns a mismatched array into
			// null rather than an exception.
			return InnerGetEnumItems(METADATA_NAME).ToArray(typeof(ProcessStatus)) as ProcessStatus[];
		}
		/// <summary>
		/// 根据名称获取一个枚举值
		/// </summary>
		/// <param name="name">枚举名</param>
		/// <returns>枚举值，如果没有找到相应的枚举值则返回空</returns>
		public static ProcessStatus Parser(string name)
		{
			// Looks up by name, while ValueOf below looks up by value; for the four instances here
			// both are the same text, such as "Testing".
			return EnumFactory.Parse(METADATA_NAME, name) as ProcessStatus;
		}
		/// <summary>
		/// 根据一个值获取一个枚举
		/// </summary>
		/// <param name="value">值</param>
		/// <returns>枚举值，如果没有找到相应的枚举值则返回空</returns>
		public static ProcessStatus ValueOf(string value)
		{
			return EnumFactory.ValueOf(METADATA_NAME,value) as ProcessStatus;
		}
	}
}
