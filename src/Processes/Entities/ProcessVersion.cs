/*
 * Wraps a BaseEntity as a typed record of one process version. Each public property reads or
 * writes one named slot in the base store through a typed accessor: GetLong, GetString,
 * GetMultilingualString, GetInteger, GetBinary, GetDateTime, GetEntity, or the untyped Get and
 * Set. The slot is keyed by the P_ constant of the same name, so changing a constant's string
 * changes which slot every accessor using it touches. The parameterless constructor binds the
 * instance to METADATA_NAME, while the string overload passes a caller-chosen type name to the
 * base class instead. EntityKey pairs the instance's type name with ID in a freshly built LongKey.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Constants;
using VALRELIO.Runtime.DataObject.Extensions;
namespace VALRELIO.Workflow.Processes.Entities
{
    /// <summary>
    /// 业务实体
    /// </summary>
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.Processes.ProcessVersion", MetadataRuntimeType.TypeForm)]
    [Serializable]
    [Generated]
    public class ProcessVersion : BaseEntity
    {
        #region 属性名称定义

        /// <summary>
        /// 属性 ID
        /// </summary>
        public const string P_ID = "ID";

        /// <summary>
        /// 属性 ProcessCode
        /// </summary>
        public const string P_ProcessCode = "ProcessCode";

        /// <summary>
        /// 属性 ProcessName
        /// </summary>
        public const string P_ProcessName = "ProcessName";

        /// <summary>
        /// 属性 ProcessVer
        /// </summary>
        public const string P_ProcessVer = "ProcessVer";

        /// <summary>
        /// 属性 Diagram
        /// </summary>
        public const string P_Diagram = "Diagram";

        /// <summary>
        /// 属性 Define
        /// </summary>
        public const string P_Define = "Define";

        /// <summary>
        /// 属性 Png
        /// </summary>
        public const string P_Png = "Png";

        /// <summary>
        /// 属性 Status
        /// </summary>
        public const string P_Status = "Status";

        /// <summary>
        /// 属性 Description
        /// </summary>
        public const string P_Description = "Description";

        /// <summary>
        /// 属性 CreatorFullID
        /// </summary>
        public const string P_CreatorFullID = "CreatorFullID";

        /// <summary>
        /// 属性 CreatorFullName
        /// </summary>
        public const string P_CreatorFullName = "CreatorFullName";

        /// <summary>
        /// 属性 CreatorName
        /// </summary>
        public const string P_CreatorName = "CreatorName";

        /// <summary>
        /// 属性 CreateTime
        /// </summary>
        public const string P_CreateTime = "CreateTime";

        /// <summary>
        /// 属性 LastModifierFullID
        /// </summary>
        public const string P_LastModifierFullID = "LastModifierFullID";

        /// <summary>
        /// 属性 LastModifierFullName
        /// </summary>
        public const string P_LastModifierFullName = "LastModifierFullName";

        /// <summary>
        /// 属性 LastModifierName
        /// </summary>
        public const string P_LastModifierName = "LastModifierName";

        /// <summary>
        /// 属性 LastModifyTime
        /// </summary>
        public const string P_LastModifyTime = "LastModifyTime";

        /// <summary>
        /// 属性 DeployFullID
        /// </summary>
        public const string P_DeployFullID = "DeployFullID";

        /// <summary>
        /// 属性 DeployFullName
        /// </summary>
        public const string P_DeployFullName = "DeployFullName";

        /// <summary>
        /// 属性 DeployName
        /// </summary>
        public const string P_DeployName = "DeployName";

        /// <summary>
        /// 属性 DeployTime
        /// </summary>
        public const string P_DeployTime = "DeployTime";

        /// <summary>
        /// 属性 DisabledFullID
        /// </summary>
        public const string P_DisabledFullID = "DisabledFullID";

        /// <summary>
        /// 属性 DisabledFullName
        /// </summary>
        public const string P_DisabledFullName = "DisabledFullName";

        /// <summary>
        /// 属性 DisabledName
        /// </summary>
        public const string P_DisabledName = "DisabledName";

        /// <summary>
        /// 属性 DisabledTime
        /// </summary>
        public const string P_DisabledTime = "DisabledTime";

        /// <summary>
        /// 属性 RunningCount
        /// </summary>
        public const string P_RunningCount = "RunningCount";

        /// <summary>
        /// 属性 FinishedCount
        /// </summary>
        public const string P_FinishedCount = "FinishedCount";

        /// <summary>
        /// 属性 AbortedCount
        /// </summary>
        public const string P_AbortedCount = "AbortedCount";

        /// <summary>
        /// 属性 PausedCount
        /// </summary>
        public const string P_PausedCount = "PausedCount";

        /// <summary>
        /// 属性 ProcessID
        /// </summary>
        public const string P_ProcessID = "ProcessID";

        /// <summary>
        /// 类型的元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessVersion";
        #endregion

        #region 构造

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessVersion(string typeName)
            : base(typeName)
        {}

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProcessVersion()
            : base(METADATA_NAME)
        {}

        #endregion

        #region 序列化/反序列化

        /// <summary>
        /// 序列化函数
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">上下文</param>
        protected ProcessVersion(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        #endregion

        #region 取键值

        /// <summary>
        /// 取实体的Key
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a new LongKey on every read instead of caching one, so a key obtained before
            // ID is reassigned keeps the old number, and a later read of EntityKey reflects the
            // new one.
            get
            {
                // The type part of the key comes from the instance's GetTypeName() rather than
                // from METADATA_NAME, so it follows whatever the base class reports for this
                // object.
                LongKey key = new LongKey(this.GetTypeName());
                // ID is an Int64 and is copied into the key by value; for example, ID 42 gives a
                // key whose Value is 42 even if ID is set to 43 afterwards.
                key.Value = this.ID;
                // Changing Value on the returned key does not write back to the entity; only the
                // ID setter changes the ID slot.
                return key;
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 取Long值
        /// </summary>
        public  Int64 ID 
        {
            // The getter delegates to GetLong with the "ID" slot name, and EntityKey reads through
            // this getter, so both depend on the same constant.
            get { return this.GetLong(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ID); }
            // Reassigning ID updates the slot only; keys already handed out by EntityKey keep
            // their old value.
            set { this.SetLong(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ID, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String ProcessCode 
        {
            // ProcessCode is a plain string slot, unlike ProcessName, which goes through the
            // multilingual accessor pair.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessCode); }
            // Whatever string is passed is handed straight to SetString; this class does no
            // trimming or validation.
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessCode, value); }
        }

        /// <summary>
        /// Typed as MultilingualString, not String, so it has its own Get/Set pair in the base
        /// class; a plain string can be assigned here only if MultilingualString defines a
        /// conversion from it.
        /// </summary>
        public MultilingualString ProcessName 
        {
            // The getter returns whatever GetMultilingualString yields for the "ProcessName" slot,
            // with no fallback to ProcessCode.
            get { return this.GetMultilingualString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessName); }
            set { this.SetMultilingualString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessName, value); }
        }

        /// <summary>
        /// 取Int值
        /// </summary>
        public  Int32 ProcessVer 
        {
            // ProcessVer is held as a 32-bit integer through GetInteger, whereas ID uses the
            // 64-bit GetLong pair.
            get { return this.GetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessVer); }
            // Any Int32 is accepted; nothing in this class ties the number to ProcessCode or
            // checks that it increases.
            set { this.SetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessVer, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String Diagram 
        {
            // Diagram and Define are separate plain string slots with no conversion or parsing at
            // this level.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Diagram); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Diagram, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String Define 
        {
            // Define is stored exactly as given; interpreting its text is left to code outside
            // this class.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Define); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Define, value); }
        }

        /// <summary>
        /// 取Binary值
        /// </summary>
        public  Byte[] Png 
        {
            // Png is the only binary slot in this type, read and written as Byte[] through
            // GetBinary and SetBinary rather than the string accessors.
            get { return this.GetBinary(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Png); }
            set { this.SetBinary(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Png, value); }
        }

        /// <summary>
        /// Status uses the untyped Get and Set pair rather than a typed accessor, so the enum type
        /// is imposed by this property's cast, not by the base store.
        /// </summary>
        public VALRELIO.Workflow.Processes.Entities.ProcessVersionStatus Status 
        {
            // The result of Get is cast directly to ProcessVersionStatus with no default applied
            // here, so the slot must already hold a value that converts to this enum when read.
            get { return (VALRELIO.Workflow.Processes.Entities.ProcessVersionStatus)this.Get(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Status); }
            // The enum value itself is passed to Set, which keeps the slot in the form the
            // getter's cast reads back.
            set { this.Set(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Status, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String Description 
        {
            // Description is a free-text string slot read and written without checks.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Description); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_Description, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String CreatorFullID 
        {
            // The creator is recorded as three separate strings plus CreateTime; the same
            // four-slot shape repeats for the last modifier, deployment and disabling, and nothing
            // here keeps the strings of one group consistent.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorFullID); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorFullID, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String CreatorFullName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorFullName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorFullName, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String CreatorName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreatorName, value); }
        }

        /// <summary>
        /// 取DateTime值
        /// </summary>
        public  DateTime CreateTime 
        {
            // CreateTime goes through GetDateTime and SetDateTime; this class neither fills it in
            // on construction nor converts time zones.
            get { return this.GetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreateTime); }
            set { this.SetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_CreateTime, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String LastModifierFullID 
        {
            // Last-modifier slots are only set when a caller assigns them; no property here
            // updates them when other slots change.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierFullID); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierFullID, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String LastModifierFullName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierFullName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierFullName, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String LastModifierName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifierName, value); }
        }

        /// <summary>
        /// 取DateTime值
        /// </summary>
        public  DateTime LastModifyTime 
        {
            // LastModifyTime is independent of CreateTime here; no ordering between the two is
            // enforced.
            get { return this.GetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifyTime); }
            set { this.SetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_LastModifyTime, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DeployFullID 
        {
            // Deploy slots are plain values; assigning them does not change Status.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployFullID); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployFullID, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DeployFullName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployFullName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployFullName, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DeployName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployName, value); }
        }

        /// <summary>
        /// 取DateTime值
        /// </summary>
        public  DateTime DeployTime 
        {
            get { return this.GetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployTime); }
            set { this.SetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DeployTime, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DisabledFullID 
        {
            // Disabled slots, like the deploy ones, are stored as given and are not linked to
            // Status by this class.
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledFullID); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledFullID, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DisabledFullName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledFullName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledFullName, value); }
        }

        /// <summary>
        /// 取字符串
        /// </summary>
        public  String DisabledName 
        {
            get { return this.GetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledName); }
            set { this.SetString(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledName, value); }
        }

        /// <summary>
        /// 取DateTime值
        /// </summary>
        public  DateTime DisabledTime 
        {
            get { return this.GetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledTime); }
            set { this.SetDateTime(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_DisabledTime, value); }
        }

        /// <summary>
        /// 取Int值
        /// </summary>
        public  Int32 RunningCount 
        {
            // Each of the four counters is a separate Int32 slot; the setters store any value,
            // including negatives, and nothing here keeps them summed or in step with Status.
            get { return this.GetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_RunningCount); }
            set { this.SetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_RunningCount, value); }
        }

        /// <summary>
        /// 取Int值
        /// </summary>
        public  Int32 FinishedCount 
        {
            get { return this.GetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_FinishedCount); }
            set { this.SetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_FinishedCount, value); }
        }

        /// <summary>
        /// 取Int值
        /// </summary>
        public  Int32 AbortedCount 
        {
            get { return this.GetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_AbortedCount); }
            set { this.SetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_AbortedCount, value); }
        }

        /// <summary>
        /// 取Int值
        /// </summary>
        public  Int32 PausedCount 
        {
            get { return this.GetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_PausedCount); }
            set { this.SetInteger(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_PausedCount, value); }
        }

        /// <summary>
        /// Typed as the Process entity itself rather than a number, read and written through
        /// GetEntity and SetEntity instead of a scalar accessor.
        /// </summary>
        public VALRELIO.Workflow.Processes.Entities.Process ProcessID 
        {
            // The cast to Process is a reference cast: a null from GetEntity stays null, while an
            // entity of another type would raise InvalidCastException.
            get { return (VALRELIO.Workflow.Processes.Entities.Process)this.GetEntity(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessID); }
            // This is the only link from a version to a Process; ProcessCode and ProcessName are
            // stored separately and are not derived from the assigned entity here.
            set { this.SetEntity(VALRELIO.Workflow.Processes.Entities.ProcessVersion.P_ProcessID, value); }
        }
        #endregion
    }
}
