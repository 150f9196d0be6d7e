/*
 * Declares two metadata-registered types for workflow templates. TemplateKind is an enumeration
 * built as a class of fixed static instances. TemplateQuery is an entity whose typed properties
 * read and write named values through the base SimpleEntity. TemplateKind converts to and from
 * strings by asking EnumFactory for items under its METADATA_NAME, and TemplateQuery.Kind holds
 * one of those instances. Every TemplateQuery property uses a P_ constant as its stored field
 * name, and EntityKey builds a fresh key from the type name and ID on each read.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Context;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Validation;
using VALRELIO.Runtime.DataContract;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Workflow.Common;

namespace VALRELIO.Workflow.Processes.Entities
{
   
  

    #region VALRELIOEnum
    [Version("1.0.0.0"), Generated, Serializable]
    /// <summary>
    /// 元数据类型 = VALRELIOEnum
    /// 元数据显示名 = VALRELIO.Workflow.Processes.TemplateKind
    /// 元数据说明 = 模板类型(自定义类)
    /// 创建时间 = 2014-11-12 09:57:52
    /// 数据表名=
    /// 子系统名=
    /// 父菜单=计算工作流
    /// </summary>
    [Business("VALRELIO.Workflow.Processes.TemplateKind", MetadataRuntimeType.VALRELIOEnum)]
    public class TemplateKind : VALRELIOEnum
    {
        /// <summary>
        /// The key that every lookup below passes to EnumFactory or InnerGetEnumItems; the private
        /// constructor also hands it to the base class with each item, so changing it changes all
        /// of those at once.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.TemplateKind";
        /// <summary>
        /// Each item passes the same text as name and value, e.g. "UI_Vote" for both, so Parser and
        /// ValueOf receive identical strings for the same item.
        /// </summary>
        public static readonly TemplateKind Process = new TemplateKind("Process", "Process");
        public static readonly TemplateKind Activity = new TemplateKind("Activity", "Activity");
        public static readonly TemplateKind Org = new TemplateKind("Org", "Org");
        public static readonly TemplateKind Expression = new TemplateKind("Expression", "Expression");
        public static readonly TemplateKind UI = new TemplateKind("UI", "UI");
        public static readonly TemplateKind UI_Approval = new TemplateKind("UI_Approval", "UI_Approval");
        public static readonly TemplateKind UI_Vote = new TemplateKind("UI_Vote", "UI_Vote");
        public static readonly TemplateKind UI_Advance = new TemplateKind("UI_Advance", "UI_Advance");
        public static readonly TemplateKind UI_Back = new TemplateKind("UI_Back", "UI_Back");
        public static readonly TemplateKind UI_Trans = new TemplateKind("UI_Trans", "UI_Trans");
        public static readonly TemplateKind UI_Abort = new TemplateKind("UI_Abort", "UI_Abort");
        public static readonly TemplateKind UI_Finish = new TemplateKind("UI_Finish", "UI_Finish");
            
        /// <summary>
        /// Both constructors are private or protected, so outside code obtains instances only from
        /// the twelve static fields above or through deserialization.
        /// </summary>
        private TemplateKind(string name, string value) : base(METADATA_NAME, name, value, false) { }
        /// <summary>
        /// Used when an item is deserialized, and defers entirely to VALRELIOEnum.
        /// </summary>
        protected TemplateKind(SerializationInfo info, StreamingContext context) : base(info, context) { }
    
        /// <summary>
        /// Looks the text up as a value through EnumFactory.ValueOf under this type's metadata
        /// name, then casts the result to TemplateKind.
        /// </summary>
        public static explicit operator TemplateKind(string value)
        {
            return (TemplateKind)EnumFactory.ValueOf(METADATA_NAME, value);
        }
    
        /// <summary>
        /// Returns the item's Value, e.g. "UI_Back" for TemplateKind.UI_Back. Converting a null
        /// TemplateKind throws NullReferenceException here.
        /// </summary>
        public static explicit operator string(TemplateKind e)
        {
            return e.Value;
        }
    
        /// <summary>
        /// InnerGetEnumItems yields a collection whose ToArray(Type) builds an array typed as
        /// TemplateKind, and that array is then cast to TemplateKind[].
        /// </summary>
        public static TemplateKind[] GetEnumItems()
        {
            return (TemplateKind[])InnerGetEnumItems(METADATA_NAME).ToArray(typeof(TemplateKind));
        }
    
        /// <summary>
        /// Looks the item up by name through EnumFactory.Parse, whereas ValueOf below and the
        /// string conversion look it up by value.
        /// </summary>
        public static TemplateKind Parser(string name)
        {
            return (TemplateKind)EnumFactory.Parse(METADATA_NAME, name);
        }
    
        public static TemplateKind ValueOf(string value)
        {
            return (TemplateKind)EnumFactory.ValueOf(METADATA_NAME, value);
        }
    }
    #endregion
    /// <summary>
    /// Values are not held in fields. Each property forwards to the base class's keyed getters and
    /// setters with its P_ constant, so changing a constant's text changes which stored value the
    /// property reaches.
    /// </summary>
    [Serializable, Generated, Business("VALRELIO.Workflow.Processes.TemplateQuery")]
    [Version("1.0.0.0")]
    public class TemplateQuery : SimpleEntity
    {
      
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.TemplateQuery";
        /// <summary>
        /// Lets a caller build the entity under another type name. The parameterless constructor
        /// below writes out the same text as METADATA_NAME literally, so the two must change
        /// together.
        /// </summary>
        public TemplateQuery(string typeName)
            : base(typeName)
        {
        }
        public TemplateQuery()
            : base("VALRELIO.Workflow.Processes.TemplateQuery")
        {
        }
        protected TemplateQuery(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    
        /// <summary>
        /// Builds a new LongKey on every read from GetTypeName() and the current ID. ID is a long
        /// copied into the key, so a key taken earlier keeps the old number after ID changes.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(GetTypeName());
                key.Value = ID;
                return key;
            }
        }
        #region Properties
        public const string P_ID = "ID";
        public long ID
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
        
        public const string P_Name = "Name";
        public string Name
        {
            get
            {
                return this.GetString(P_Name);
            }
            set
            {
                this.SetString(P_Name, value);
            }
        }
        
        public const string P_Kind = "Kind";
        /// <summary>
        /// The getter casts whatever the base Get returns to TemplateKind. The setter passes the
        /// TemplateKind instance itself, not its Value string, to the base Set.
        /// </summary>
        public TemplateKind Kind
        {
            get
            {
                return (TemplateKind)this.Get(P_Kind);
            }
            set
            {
                this.Set(P_Kind, value);
            }
        }

        public const string P_ActivityType = "ActivityType";
        public string ActivityType
        {
            get
            {
                return this.GetString(P_ActivityType);
            }
            set
            {
                this.SetString(P_ActivityType, value);
            }
        }
        
        public const string P_Description = "Description";
        public string Description
        {
            get
            {
                return this.GetString(P_Description);
            }
            set
            {
                this.SetString(P_Description, value);
            }
        }
        
        /// <summary>
        /// Creator and last-modifier details are each kept as three independent strings plus a
        /// time. No setter here fills one from another, so callers set each of them.
        /// </summary>
        public const string P_CreatorFullID = "CreatorFullID";
        public string CreatorFullID
        {
            get
            {
                return this.GetString(P_CreatorFullID);
            }
            set
            {
                this.SetString(P_CreatorFullID, value);
            }
        }
        
        public const string P_CreatorFullName = "CreatorFullName";
        public string CreatorFullName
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
        
        public const string P_CreatorName = "CreatorName";
        public string CreatorName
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
        
        public const string P_CreateTime = "CreateTime";
        public DateTime CreateTime
        {
            get
            {
                return this.GetDateTime(P_CreateTime);
            }
            set
            {
                this.SetDateTime(P_CreateTime, value);
            }
        }

        public const string P_LastModifierFullID = "LastModifierFullID";
        public string LastModifierFullID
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
        
        public const string P_LastModifierFullName = "LastModifierFullName";
        public string LastModifierFullName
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
        
        public const string P_LastModifierName = "LastModifierName";
        public string LastModifierName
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
        
        public const string P_LastModifyTime = "LastModifyTime";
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
        #region 模块属性

        /// <summary>
        /// The module pair is stored as two independent strings. Nothing here derives the name from
        /// the code or keeps the two in step.
        /// </summary>
        public const string P_ModuleFullCode = "ModuleFullCode";
        public string ModuleFullCode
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
        
        public const string P_ModuleFullName = "ModuleFullName";
        public string ModuleFullName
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
        
        #endregion
        #endregion
    }
}
