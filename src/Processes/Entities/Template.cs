/*
 * Defines a serializable template entity on BaseEntity. It holds a name, a kind, an activity type,
 * content and argument text, a description, creator and modifier audit fields, and the code and
 * name of the defining module. Each property is a thin accessor over the base class's named-field
 * storage keyed by its P_ constant, with Kind stored as a TemplateKind object and cast back on
 * read. EntityKey is rebuilt from the current ID on each access. The audit field names match those
 * of ProcessVersionQuery.
 */
using System;
using System.Text;
using System.Transactions;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataModel;
using VALRELIO.Runtime.Core.Exceptions;
using VALRELIO.Runtime.Exceptions;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataModel.Condition;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Workflow.Processes.BusinessRules;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Processes.Resources;

namespace VALRELIO.Workflow.Processes.Entities
{
    /// <summary>
    /// 实体类型的自定义值对象。
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.Template", MetadataRuntimeType.Native)]
    public class Template : BaseEntity
    {
        /// <summary>
        /// 元数据名称。
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.Template";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeName">类型的名称。</param>
        public Template(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Template() : base("VALRELIO.Workflow.Processes.Template")
        {
        }

        /// <summary>
        /// 序列化构造函数。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">流式环境。</param>
        protected Template(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region 关联对象
        /// <summary>
        /// 主键。
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // The key carries the type name the entity reports and the ID at the moment of
                // reading. For example, ID 15 yields value 15, and assigning a new ID later does
                // not change keys already handed out.
                LongKey result = new LongKey(this.GetTypeName());
                result.Value = this.ID;
                return result;
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 标识。
        /// </summary>
        public const string P_ID = "ID";

        /// <summary>
        /// Kept as a long under "ID"; besides the type name, it is the only input to EntityKey.
        /// </summary>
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

        /// <summary>
        /// 模板名称。
        /// </summary>
        public const string P_Name = "Name";

        /// <summary>
        /// Name is an unchecked string: the setter passes any value, including null or empty, on to
        /// SetString.
        /// </summary>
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

        /// <summary>
        /// 类型。
        /// </summary>
        public const string P_Kind = "Kind";

        public TemplateKind Kind
        {
            get
            {
                // The stored object is cast to TemplateKind, so whatever was saved under "Kind"
                // has to be of that type for this getter to succeed.
                return (TemplateKind)this.Get(P_Kind);
            }
            set
            {
                // The setter hands the given TemplateKind object to Set as it is; no conversion
                // from a string happens here.
                this.Set(P_Kind, value);
            }
        }

        /// <summary>
        /// 活动类型。
        /// </summary>
        public const string P_ActivityType = "ActivityType";

        /// <summary>
        /// ActivityType is text, not a typed value, so nothing in this class ties it to Kind.
        /// </summary>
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

        /// <summary>
        /// 格式表达式。
        /// </summary>
        public const string P_Content = "Content";

        /// <summary>
        /// Content and Args are independent strings. This class neither parses them nor checks that
        /// the arguments fit the content, so callers keep them consistent.
        /// </summary>
        public string Content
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

        /// <summary>
        /// 参数配置。
        /// </summary>
        public const string P_Args = "Args";

        public string Args
        {
            get
            {
                return this.GetString(P_Args);
            }
            set
            {
                this.SetString(P_Args, value);
            }
        }

        /// <summary>
        /// 描述。
        /// </summary>
        public const string P_Description = "Description";

        /// <summary>
        /// Description uses the same field name as in ProcessVersionQuery.
        /// </summary>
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
        /// 创建人完全标识。
        /// </summary>
        public const string P_CreatorFullID = "CreatorFullID";

        /// <summary>
        /// Creator and modifier each have a full identifier, a full name and a short name, plus a
        /// time. Nothing here sets CreateTime or LastModifyTime automatically, so callers assign
        /// them.
        /// </summary>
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

        /// <summary>
        /// 创建人完全名称。
        /// </summary>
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

        /// <summary>
        /// 创建人名称。
        /// </summary>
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

        /// <summary>
        /// 创建时间。
        /// </summary>
        public const string P_CreateTime = "CreateTime";

        public DateTime CreateTime
        {
            get
            {
                // Read through GetDateTime. DateTime is a value type, so this getter cannot return
                // null.
                return this.GetDateTime(P_CreateTime);
            }
            set
            {
                this.SetDateTime(P_CreateTime, value);
            }
        }

        /// <summary>
        /// 修改人完全标识。
        /// </summary>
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

        /// <summary>
        /// 修改人完全名称。
        /// </summary>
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

        /// <summary>
        /// 修改人名称。
        /// </summary>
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

        /// <summary>
        /// 修改时间。
        /// </summary>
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

        /// <summary>
        /// 定义单位编码。
        /// </summary>
        public const string P_ModuleFullCode = "ModuleFullCode";

        /// <summary>
        /// ModuleFullCode and ModuleFullName form a pair describing the defining module. They are
        /// independent strings, and this class does not keep them in step.
        /// </summary>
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

        /// <summary>
        /// 定义单位名称。
        /// </summary>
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
    }
}
