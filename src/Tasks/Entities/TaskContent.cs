/*
 * Holds task content as entity fields kept in the inherited value store under string keys rather
 * than in backing fields. Each property reads and writes through a typed accessor using its
 * matching P_ constant, so each constant must match the stored field name. The two IDs are stored
 * as long values and the other six fields as strings. The parameterless constructor passes
 * METADATA_NAME to the base class, while the string constructor lets a caller supply another type
 * name.
 */
namespace VALRELIO.Workflow.Tasks.Entities
{
    using System;
    using System.Text;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using VALRELIO.Runtime.Core;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.DataObject.Expressions;
    using VALRELIO.Runtime.DataObject.Entity;
    using VALRELIO.Runtime.DataObject.Extensions;
    using VALRELIO.Runtime.Biz.Extensions;
	
    /// <summary>
    /// 任务内容
    /// </summary>
    [Serializable]
    [Generated]
    [Business("VALRELIO.Workflow.Tasks.TaskContent")]
    [Version("1.0.0.0")]
    public class TaskContent:BaseEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string P_ID = "ID";
        
        /// <summary>
        /// 流程ID
        /// </summary>
        public const string P_FlowID = "FlowID";
        
        /// <summary>
        /// 正文内容
        /// </summary>
        public const string P_Content = "Content";
        
        /// <summary>
        /// 备注
        /// </summary>
        public const string P_Remark = "Remark";
        
        /// <summary>
        /// 关联URL
        /// </summary>
        public const string P_URL = "URL";
        
        /// <summary>
        /// URL内容
        /// </summary>
        public const string P_URLContent = "URLContent";
        
        /// <summary>
        /// URL模板
        /// </summary>
        public const string P_URLTemplate = "URLTemplate";
        
        /// <summary>
        /// 关联URL的模板内容
        /// </summary>
        public const string P_URLTemplateContent = "URLTemplateContent";
        
        /// <summary>
        /// Trigger
        /// </summary>
        public const string P_Trigger = "Trigger";
        
        /// <summary>
        /// 任务内容的元数据
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskContent";
        
        /// <summary>
		/// 任务内容
        /// </summary>
        /// <param name="typeName">真实类型</param>
        public TaskContent(string typeName) : 
                base(typeName)
        {
        }
		
        /// <summary>
        /// 任务内容
        /// </summary>
        public TaskContent() : 
                base("VALRELIO.Workflow.Tasks.TaskContent")
        {
        }
        
        /// <summary>
		/// 任务内容
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">流上下文</param>
        protected TaskContent(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
        }
		
        /// <summary>
        /// 实体键
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a fresh key on every read, so the key is a snapshot: changing ID afterwards
            // does not update a key already handed out, and setting Value on the returned key does
            // not change ID.
            get
            {
                // Takes the type from GetTypeName rather than from METADATA_NAME, so the key
                // follows whatever type name the instance reports.
                LongKey key = new LongKey(this.GetTypeName());
                 // Copies ID through its getter, so the key's value is whatever is stored under
                 // P_ID right now; with ID set to 42, Value is 42.
                 key.Value = ID;
                return key;
            }
        }
		
        ///<summary>
        /// ID
        ///</summary>
        public long ID
        {
            get
            {
                // Reads through the inherited long accessor keyed by P_ID; the key string, not the
                // property name, is what ties this property to its stored value.
                return this.GetLong(P_ID);
            }
            set
            {
                this.SetLong(P_ID, value);
            }
        }
		
        ///<summary>
        /// 流程ID
        ///</summary>
        public long FlowID
        {
            get
            {
                // FlowID uses the same long accessors as ID, so it is read and written as a 64-bit
                // value.
                return this.GetLong(P_FlowID);
            }
            set
            {
                this.SetLong(P_FlowID, value);
            }
        }
		
        ///<summary>
        /// 正文内容
        ///</summary>
        public string Content
        {
            get
            {
                // Content and the text fields below use the string accessors, each under its own
                // P_ constant.
                return this.GetString(P_Content);
            }
            set
            {
                this.SetString(P_Content, value);
            }
        }
		
        ///<summary>
        /// 备注
        ///</summary>
        public string Remark
        {
            get
            {
                return this.GetString(P_Remark);
            }
            set
            {
                this.SetString(P_Remark, value);
            }
        }
		
        ///<summary>
        /// 关联URL
        ///</summary>
        public string URL
        {
            get
            {
                // URL, URLContent, URLTemplate and URLTemplateContent are four separate keys;
                // nothing in this class derives one from another, so callers must keep them
                // consistent.
                return this.GetString(P_URL);
            }
            set
            {
                this.SetString(P_URL, value);
            }
        }
		
        ///<summary>
        /// URL内容
        ///</summary>
        public string URLContent
        {
            get
            {
                return this.GetString(P_URLContent);
            }
            set
            {
                this.SetString(P_URLContent, value);
            }
        }
		
        ///<summary>
        /// URL模板
        ///</summary>
        public string URLTemplate
        {
            get
            {
                return this.GetString(P_URLTemplate);
            }
            set
            {
                this.SetString(P_URLTemplate, value);
            }
        }
		
        ///<summary>
        /// 关联URL的模板内容
        ///</summary>
        public string URLTemplateContent
        {
            get
            {
                return this.GetString(P_URLTemplateContent);
            }
            set
            {
                this.SetString(P_URLTemplateContent, value);
            }
        }
		
        ///<summary>
        /// Trigger
        ///</summary>
        public string Trigger
        {
            get
            {
                return this.GetString(P_Trigger);
            }
            set
            {
                // This class stores Trigger as plain text and does not check or interpret its
                // value.
                this.SetString(P_Trigger, value);
            }
        }
    } // end class TaskContent
} // end namespace VALRELIO.Workflow.Tasks.Entities
