/*
 * Defines a serializable entity that pairs a process code and version number with two text
 * payloads, the diagram and the definition. Every property reads and writes the base
 * SimpleEntity's named-field storage under its P_ constant. As in ProcessVersionQuery, the key is
 * rebuilt from ID on each read.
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
    /// 实体。
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.ProcessVersionXmlQuery", MetadataRuntimeType.Native)]
    public class ProcessVersionXmlQuery : SimpleEntity
    {
        /// <summary>
        /// 元数据名称。
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessVersionXmlQuery";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeName">类型的名称。</param>
        public ProcessVersionXmlQuery(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessVersionXmlQuery() : base("VALRELIO.Workflow.Processes.ProcessVersionXmlQuery")
        {
        }

        /// <summary>
        /// 序列化构造函数。
        /// </summary>
        /// <param name="info">序列化信息。</param>
        /// <param name="context">流式环境。</param>
        protected ProcessVersionXmlQuery(SerializationInfo info, StreamingContext context)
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
                // Built fresh from the entity's reported type name and its current ID, so two
                // entities of this type with equal IDs give keys of equal value.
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
        /// A long stored under "ID". EntityKey copies it, so ID has to be set before the key is
        /// read.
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

        /// <summary>
        /// Uses the field names "ProcessCode" and "ProcessVer", the same strings as
        /// ProcessVersionQuery, so values keyed by one type's constants match the other's fields by
        /// name.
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
        public const string P_ProcessVer = "ProcessVer";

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
        /// 流程图形。
        /// </summary>
        public const string P_Diagram = "Diagram";

        /// <summary>
        /// The diagram is held as a single string. Nothing in this class parses or checks it, so
        /// any format rules belong to the code that fills it.
        /// </summary>
        public string Diagram
        {
            get
            {
                return this.GetString(P_Diagram);
            }
            set
            {
                this.SetString(P_Diagram, value);
            }
        }

        /// <summary>
        /// 流程定义。
        /// </summary>
        public const string P_Define = "Define";

        /// <summary>
        /// Like Diagram, this is a single string field: the entity carries the definition text but
        /// does not interpret it.
        /// </summary>
        public string Define
        {
            get
            {
                return this.GetString(P_Define);
            }
            set
            {
                this.SetString(P_Define, value);
            }
        }
        #endregion
    }
}
