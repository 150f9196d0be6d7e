/*
 * Defines MessageKind as a fixed set of two items, Task and Message, built on VALRELIOEnum under
 * METADATA_NAME. Each item is a static instance made by the private constructor, with identical
 * name and value strings. Lookups go through EnumFactory: Parser looks up by name, while ValueOf
 * and the string conversion look up by value. GetEnumItems asks the base class for every item
 * registered under this metadata name.
 */
using System;
using VALRELIO.Runtime.DataObject.Enums;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Workflow.Tasks.Entities
{
	/// <summary>
	/// 消息类型枚举。
	/// </summary>
	[Generated]
	[Serializable]
	[Business("VALRELIO.Workflow.Tasks.MessageKind", MetadataRuntimeType.Enum)]
	[Version("1.0.0.0")]
	public class MessageKind : VALRELIOEnum
    {
		/// <summary>
		/// 业务模型的名称"VALRELIO.Workflow.Tasks.MessageKind"。
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.MessageKind";

		#region Metadata Items.

		/// <summary>
		/// 代办。
		/// </summary>
		public static readonly MessageKind Task = new MessageKind("Task", "Task");
		/// <summary>
		/// 消息。
		/// </summary>
		public static readonly MessageKind Message = new MessageKind("Message", "Message");
		#endregion
        
		#region Private methods.

        /// <summary>
        /// Being private, this constructor lets only this class create items apart from
        /// deserialization. The shown items pass the same string as name and value.
        /// </summary>
        private MessageKind(string name, string value)
            : base(METADATA_NAME, name, value, false)
        {

        }
		#endregion
		
		/// <summary>
		/// 允许实体被序列化。
		/// </summary>
		/// <param name="info">序列化信息对象。</param>
		/// <param name="context">序列化上下文对象。</param>
        protected MessageKind(SerializationInfo info, StreamingContext context) : base(info, context) { }
	
		#region Explicit conversions.

		/// <summary>
		/// 将字符串值转换成GTP.Workflow.Tasks.MessageKind。
		/// </summary>
		/// <param name="value">值的字符串表示。</param>
		/// <returns>新的枚举。</returns>
		public static explicit operator MessageKind(String value)
		{
			// This does the same lookup as ValueOf, so (MessageKind)"Message" yields the Message
			// item.
			return (MessageKind)EnumFactory.ValueOf(METADATA_NAME, value);
		}

		/// <summary>
		/// 将枚举转换成字符串。
		/// </summary>
		/// <param name="e">枚举对象。</param>
		/// <returns>字符串值表示。</returns>		
		public static explicit operator String(MessageKind e)
		{
			// The argument must not be null, because reading Value on null throws
			// NullReferenceException.
			return e.Value;
		}
		#endregion

		#region Implement methods.

		/// <summary>
		/// 获取MessageKind。
		/// </summary>
		/// <returns>获取MessageKind的所有可选项。</returns>
		public static MessageKind[] GetEnumItems()
		{
			// Passing the element type to ToArray produces an array of MessageKind, which is what
			// lets the result be cast to MessageKind[].
			return (MessageKind[])VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(MessageKind));
		}

		/// <summary>
		/// 通过名称获取MessageKind的可选项。
		/// </summary>
		/// <param name="name">可选项的名称。</param>
		/// <returns>获取MessageKind的可选项。</returns>
		public static MessageKind Parser(string name)
		{
			// Parser matches by name, and both items use equal name and value. So Parser("Task")
			// and ValueOf("Task") return the same item.
			return (MessageKind)EnumFactory.Parse(METADATA_NAME, name);
		}

		/// <summary>
		/// 通过值获取MessageKind的可选项。
		/// </summary>
		/// <param name="value">枚举的值，字符串表示。</param>
		/// <returns>获取MessageKind的可选项。</returns>
		public static MessageKind ValueOf(string value)
		{
			return (MessageKind)EnumFactory.ValueOf(METADATA_NAME, value);
		}
		#endregion
	}
}
