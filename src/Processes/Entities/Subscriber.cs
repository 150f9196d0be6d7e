/*
 * Defines a serializable subscriber entity built on BaseEntity. It records an event name together
 * with condition, script and trigger text, a process code and version, and an organization unit
 * code. As in the other entities, every property is a thin accessor over the base class's
 * named-field storage keyed by the P_ constants, and EntityKey wraps the current ID. The
 * condition, script and trigger are only stored here; nothing in this class evaluates them.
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
    /// 监听者。
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.Subscriber", MetadataRuntimeType.Native)]
    public class Subscriber : BaseEntity
    {
        /// <summary>
        /// 元数据名称。
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.Subscriber";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeName">类型的名称。</param>
        public Subscriber(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Subscriber() : base("VALRELIO.Workflow.Processes.Subscriber")
        {
        }

        /// <summary>
        /// 序列化构造函数。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">流式环境。</param>
        protected Subscriber(SerializationInfo info, StreamingContext context)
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
                // A fresh LongKey is built on each read from the current ID. For example, after ID
                // is set to 7 the key value is 7, and a key read earlier keeps its old value.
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
        /// 事件名称。
        /// </summary>
        public const string P_EventName = "EventName";

        /// <summary>
        /// Stored as a plain string; no comparison against raised events happens in this class.
        /// </summary>
        public string EventName
        {
            get
            {
                return this.GetString(P_EventName);
            }
            set
            {
                this.SetString(P_EventName, value);
            }
        }

        /// <summary>
        /// 条件。
        /// </summary>
        public const string P_Condition = "Condition";

        public string Condition
        {
            get
            {
                return this.GetString(P_Condition);
            }
            set
            {
                this.SetString(P_Condition, value);
            }
        }

        /// <summary>
        /// 流程编码。
        /// </summary>
        public const string P_ProcessCode = "ProcessCode";

        /// <summary>
        /// The code field is named "ProcessCode", the same string the process-version entities use.
        /// </summary>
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
        public const string P_ProcessVersion = "ProcessVersion";

        /// <summary>
        /// The version field is named "ProcessVersion" here, not "ProcessVer" as in the
        /// process-version entities. Mapping between them therefore has to copy by property, not by
        /// field name.
        /// </summary>
        public int ProcessVersion
        {
            get
            {
                return this.GetInteger(P_ProcessVersion);
            }
            set
            {
                this.SetInteger(P_ProcessVersion, value);
            }
        }

        /// <summary>
        /// 组织单位编号。
        /// </summary>
        public const string P_UnitCode = "UnitCode";

        /// <summary>
        /// UnitCode is a string like the others. An empty or null value is passed straight to
        /// SetString, with no check in this class.
        /// </summary>
        public string UnitCode
        {
            get
            {
                return this.GetString(P_UnitCode);
            }
            set
            {
                this.SetString(P_UnitCode, value);
            }
        }

        /// <summary>
        /// 脚本。
        /// </summary>
        public const string P_Script = "Script";

        public string Script
        {
            get
            {
                return this.GetString(P_Script);
            }
            set
            {
                this.SetString(P_Script, value);
            }
        }

        /// <summary>
        /// 触发器。
        /// </summary>
        public const string P_Trigger = "Trigger";

        public string Trigger
        {
            get
            {
                return this.GetString(P_Trigger);
            }
            set
            {
                this.SetString(P_Trigger, value);
            }
        }
        #endregion
    }
}
