/*
 * Defines the status enumeration for process versions and a serializable entity that carries one
 * process version's header data: its code, version number, status and description. The entity also
 * holds four who-and-when groups, covering creation, last change, deployment and disabling.
 * ProcessVersionStatus declares three items, each built once as a static field, and every lookup
 * or conversion hands METADATA_NAME to the runtime's EnumFactory or VALRELIOEnum helpers.
 * ProcessVersionQuery keeps no fields of its own: every property reads and writes the base
 * SimpleEntity's named-field storage under its P_ constant. The Status property joins the two
 * types by storing an enum item and casting it back on read.
 */
using System;
using System.Linq;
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
    /// 流程版本状态。
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.ProcessVersionStatus", MetadataRuntimeType.Enum)]
    public class ProcessVersionStatus : VALRELIOEnum
    {
        #region 构造函数
        /// <summary>
        /// Private, so outside code cannot create new items through it; the static fields below are
        /// the items built here. Each one passes the shared metadata name together with its own
        /// name and value to VALRELIOEnum. A new status is added as another static field in this
        /// class.
        /// </summary>
        private ProcessVersionStatus(string name, string value)
            : base("VALRELIO.Workflow.Processes.ProcessVersionStatus", name, value, false)
        {
        }

        /// <summary>
        /// 序列化构造函数。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">序列化流式环境。</param>
        protected ProcessVersionStatus(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region 枚举数据项
        /// <summary>
        /// Key under which the factory and item-list helpers look up this enumeration. The same
        /// literal is passed to the base constructor above, so a rename has to touch both places.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessVersionStatus";

        /// <summary>
        /// Both constructor arguments are the same string, for this item and for the two below.
        /// </summary>
        public static readonly ProcessVersionStatus Developing = new ProcessVersionStatus("Developing", "Developing");

        public static readonly ProcessVersionStatus Deployed = new ProcessVersionStatus("Deployed", "Deployed");

        public static readonly ProcessVersionStatus Disabled = new ProcessVersionStatus("Disabled", "Disabled");
        #endregion

        #region 类型转换
        /// <summary>
        /// 将String值显式转为本枚举类型。
        /// </summary>
        /// <param name="value">枚举值。</param>
        /// <returns>枚举项。</returns>
        public static explicit operator ProcessVersionStatus(string value)
        {
            // Takes the same path as ValueOf below: the string is matched as a value, not as a
            // name, through EnumFactory, and the returned object is cast to this type.
            return (ProcessVersionStatus)VALRELIO.Runtime.DataObject.Enums.EnumFactory.ValueOf(ProcessVersionStatus.METADATA_NAME, value);
        }

        /// <summary>
        /// 将本枚举类型显式转为String值。
        /// </summary>
        /// <param name="e">枚举项。</param>
        /// <returns>枚举值。</returns>
        public static explicit operator string(ProcessVersionStatus e)
        {
            // Returns the stored value, so casting Deployed gives "Deployed". A null item throws
            // NullReferenceException here rather than yielding null.
            return e.Value;
        }
        #endregion

        #region 静态枚举方法
        /// <summary>
        /// 获取枚举数组。
        /// </summary>
        /// <returns>枚举数组。</returns>
        public static ProcessVersionStatus[] GetEnumItems()
        {
            // Asks the base class for the items registered under METADATA_NAME, then turns that
            // collection into a typed array with ToArray(Type) so that the cast to
            // ProcessVersionStatus[] holds.
            return (ProcessVersionStatus[])VALRELIO.Runtime.DataObject.Enums.VALRELIOEnum.InnerGetEnumItems(ProcessVersionStatus.METADATA_NAME).ToArray(typeof(ProcessVersionStatus));
        }

        /// <summary>
        /// 通过枚举名称查找并返回枚举数据项。
        /// </summary>
        /// <param name="name">名称。</param>
        /// <returns>枚举数据项。</returns>
        public static ProcessVersionStatus Parser(string name)
        {
            // Matches by name, unlike ValueOf. Because every item here has equal name and value,
            // both methods give the same item for the same input, for example "Developing".
            return (ProcessVersionStatus)VALRELIO.Runtime.DataObject.Enums.EnumFactory.Parse(METADATA_NAME , name);
        }

        /// <summary>
        /// 通过枚举值查找并返回枚举数据项。
        /// </summary>
        /// <param name="value">枚举值。</param>
        /// <returns>枚举数据项。</returns>
        public static ProcessVersionStatus ValueOf(string value)
        {
            // Matches by value through EnumFactory, the same call the explicit string cast makes,
            // so the two can be used interchangeably.
            return (ProcessVersionStatus)VALRELIO.Runtime.DataObject.Enums.EnumFactory.ValueOf(METADATA_NAME , value);
        }
        #endregion
    }

    /// <summary>
    /// 实体。
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.ProcessVersionQuery", MetadataRuntimeType.Native)]
    public class ProcessVersionQuery : SimpleEntity
    {
        /// <summary>
        /// 元数据名称。
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessVersionQuery";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeName">类型的名称。</param>
        public ProcessVersionQuery(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessVersionQuery() : base("VALRELIO.Workflow.Processes.ProcessVersionQuery")
        {
        }

        /// <summary>
        /// 序列化构造函数。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">流式环境。</param>
        protected ProcessVersionQuery(SerializationInfo info, StreamingContext context)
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
                // A new key is built on every read, tagged with the type name this entity reports
                // and filled from the current ID; for example, ID 42 gives a key of value 42. The
                // long is copied into the key, so a later change to ID does not alter a key
                // already read.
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
        /// Reads and writes go through the base storage under the field name held in P_ID. Every
        /// other property follows the same pattern with its own constant, so changing a constant's
        /// text changes which stored field the property uses.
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
        /// 流程编号。
        /// </summary>
        public const string P_ProcessCode = "ProcessCode";

        public string ProcessCode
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
        /// 流程版本。
        /// </summary>
        public const string P_ProcessVer = "ProcessVer";

        /// <summary>
        /// Held as an int under "ProcessVer". Subscriber names its version field "ProcessVersion",
        /// so this constant cannot be reused there.
        /// </summary>
        public int ProcessVer
        {
            get
            {
                return this.GetInteger(P_ProcessVer);
            }
            set
            {
                this.SetInteger(P_ProcessVer, value);
            }
        }

        /// <summary>
        /// 版本状态。
        /// </summary>
        public const string P_Status = "Status";

        public ProcessVersionStatus Status
        {
            get
            {
                // Get returns an object that is cast to ProcessVersionStatus. A stored value of
                // any other type throws InvalidCastException here, while null passes through as
                // null.
                return (ProcessVersionStatus)this.Get(P_Status);
            }
            set
            {
                // Passes the item object to Set rather than its string value. Use
                // ProcessVersionStatus.ValueOf first to turn a string such as "Disabled" into an
                // item.
                this.Set(P_Status, value);
            }
        }

        /// <summary>
        /// 描述。
        /// </summary>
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
        /// 创建人完全标识。
        /// </summary>
        public const string P_CreatorFullID = "CreatorFullID";

        /// <summary>
        /// The creator data comes as a trio of full identifier, full name and name, followed by a
        /// time. The modifier, deploy and disabled groups below repeat the same shape under their
        /// own field names.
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
        /// 部署人完全标识。
        /// </summary>
        public const string P_DeployFullID = "DeployFullID";

        public string DeployFullID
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
        /// 部署人完全名称。
        /// </summary>
        public const string P_DeployFullName = "DeployFullName";

        public string DeployFullName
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
        /// 部署人名称。
        /// </summary>
        public const string P_DeployName = "DeployName";

        public string DeployName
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
        /// 部署时间。
        /// </summary>
        public const string P_DeployTime = "DeployTime";

        /// <summary>
        /// DeployTime, like the other time fields, is a plain DateTime read through GetDateTime.
        /// Nothing in this class ties it to Status being Deployed, so callers keep the two in step.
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
        /// 弃用人完全标识。
        /// </summary>
        public const string P_DisabledFullID = "DisabledFullID";

        public string DisabledFullID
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
        /// 弃用人完全名称。
        /// </summary>
        public const string P_DisabledFullName = "DisabledFullName";

        public string DisabledFullName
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
        /// 弃用人名称。
        /// </summary>
        public const string P_DisabledName = "DisabledName";

        public string DisabledName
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
        /// 弃用时间。
        /// </summary>
        public const string P_DisabledTime = "DisabledTime";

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
        #endregion
    }
}
