/*
 * Defines a query entity for task messages that keeps no fields of its own: every value lives in
 * the storage of the SimpleEntity base. Each property reads and writes through a typed base
 * accessor pair (GetLong/SetLong, GetInteger/SetInteger, GetString/SetString or
 * GetDateTime/SetDateTime) and uses one of the P_ constants as the key. Type, Kind, MessageKind
 * and Status instead use the untyped Get/Set pair, and their getters cast the result. The metadata
 * name string appears in the Business attribute, in METADATA_NAME and in the parameterless
 * constructor, and nothing in code ties the three together. EntityKey wraps the current ID in a
 * new LongKey tagged with GetTypeName().
 */
using System;
using VALRELIO.Runtime.DataObject.Entity;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;

using VALRELIO.Runtime.DataObject.Extensions;


//代码由模型自动生成
//不要修改此代码
namespace VALRELIO.Workflow.TaskMessage.Entities
{
    /// <summary>
    /// Serializable marks the type for runtime serialization. Business registers it under the same
    /// metadata name as METADATA_NAME, with MetadataRuntimeType.Model. If that name changes here,
    /// it must also change in METADATA_NAME and in the parameterless constructor, because the three
    /// are separate literals.
    /// </summary>
    [Serializable]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Workflow.TaskMessage.TaskMessageQuery", MetadataRuntimeType.Model)]
    [Generated()]
    public class TaskMessageQuery : VALRELIO.Runtime.DataObject.Entity.SimpleEntity
    {
        #region Methods
        /// <summary>
        /// Passes a caller-chosen type name to the base instead of the fixed metadata name, so such
        /// an instance need not carry METADATA_NAME. EntityKey tags its key with GetTypeName(), not
        /// with METADATA_NAME.
        /// </summary>
        public TaskMessageQuery(string typeName)
            : base(typeName)
        {
        }
        /// <summary>
        /// Repeats the METADATA_NAME literal rather than referencing the constant, so the two
        /// strings have to be edited together.
        /// </summary>
        public TaskMessageQuery() : base("VALRELIO.Workflow.TaskMessage.TaskMessageQuery") 
        {
        }
        /// <summary>
        /// Hands the SerializationInfo and StreamingContext unchanged to the base, which holds
        /// every value of this entity, so there is nothing extra to restore here. Being protected,
        /// it cannot be called directly from outside the class hierarchy.
        /// </summary>
        protected TaskMessageQuery(SerializationInfo info, StreamingContext context) : base(info, context)
        { 
        }
        #endregion
        #region Properties
        /// <summary>
        /// These are the storage keys: each getter and setter below passes one of them, so a
        /// property's getter and setter always address the same slot. Each value equals its
        /// property name. Changing a value moves the property to a different stored key for both
        /// reads and writes, and any code that looks fields up by string must use the same value.
        /// </summary>
        public const string P_ID =                  "ID";
        public const string P_ParentID =            "ParentID";
        public const string P_NextID =              "NextID";
        public const string P_PrevID =              "PrevID";
        public const string P_FlowID =              "FlowID";
        public const string P_Priority =            "Priority";
        public const string P_Important =           "Important";
        public const string P_Name =                "Name";
        public const string P_Content =             "Content";
        public const string P_Type =                "Type";
        public const string P_Kind =                "Kind";
        public const string P_MessageKind =         "MessageKind";
        public const string P_ProcessCode =         "ProcessCode";
        public const string P_ProcessVersion =      "ProcessVersion";
        public const string P_ProcessName =         "ProcessName";
        public const string P_UnitCode =            "UnitCode";
        public const string P_UnitName =            "UnitName";
        public const string P_UnitType =            "UnitType";
        public const string P_Key1 =                "Key1";
        public const string P_Data1 =               "Data1";
        public const string P_Key2 =                "Key2";
        public const string P_Data2 =               "Data2";
        public const string P_SponsoTime =          "SponsoTime";
        public const string P_CreateTime =          "CreateTime";
        public const string P_StarTime =            "StarTime";
        public const string P_EndTime =             "EndTime";
        public const string P_OpenTime =            "OpenTime";
        public const string P_LimitTime =           "LimitTime";
        public const string P_SponsorFullID =       "SponsorFullID";
        public const string P_SponsorFullName =     "SponsorFullName";
        public const string P_SponsorDeptName =     "SponsorDeptName";
        public const string P_SponsorName =         "SponsorName";
        public const string P_CreatorFullID =       "CreatorFullID";
        public const string P_CreatorFullName =     "CreatorFullName";
        public const string P_CreatorDeptName =     "CreatorDeptName";
        public const string P_CreatorName =         "CreatorName";
        public const string P_CreatorID =           "CreatorID";
        public const string P_ExecutorFullID =      "ExecutorFullID";
        public const string P_ExecutorFullName =    "ExecutorFullName";
        public const string P_ExecutorDeptName =    "ExecutorDeptName";
        public const string P_ExecutorName =        "ExecutorName";
        public const string P_ExecutorID =          "ExecutorID";
        public const string P_CCName =              "CCName";
        public const string P_TerminatorFullID =    "TerminatorFullID";
        public const string P_TerminatorFullName =  "TerminatorFullName";
        public const string P_TerminatorDeptName =  "TerminatorDeptName";
        public const string P_TerminatorName =      "TerminatorName";
        public const string P_TerminatorID =        "TerminatorID";
        public const string P_ExecutionMode =       "ExecutionMode";
        public const string P_ExecutionMode2 =      "ExecutionMode2";
        public const string P_HotKey =              "HotKey";
        public const string P_Result =              "Result";
        public const string P_Remark =              "Remark";
        public const string P_Status =              "Status";
        public const string P_BizStatus =           "BizStatus";
        public const string P_Lock =                "Lock";
        public const string P_PlatformID =          "PlatformID";
        public const string P_PlatformName =        "PlatformName";
        public const string P_ModuleFullCode =      "ModuleFullCode";
        public const string P_ModuleFullName =      "ModuleFullName";
        public const string P_ExpandStringField1 =  "ExpandStringField1";
        public const string P_ExpandStringField2 =  "ExpandStringField2";
        public const string P_ExpandStringField3 =  "ExpandStringField3";
        public const string P_ExpandStringField4 =  "ExpandStringField4";
        public const string P_ExpandStringField5 =  "ExpandStringField5";
        public const string P_ExpandTimeField111 =  "ExpandTimeField111";
        public const string P_ExpandIntegerField1 = "ExpandIntegerField1";
        public const string P_ExpandLongField11 =   "ExpandLongField11";
        public const string P_OperCode =            "OperCode";

        /// <summary>
        /// The same metadata name as the Business attribute and the parameterless constructor.
        /// Because it is a const, it can be used without an instance, for example in attribute
        /// arguments or switch labels.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.TaskMessage.TaskMessageQuery";


        /// <summary>
        /// Computed on every read and never cached: each read builds a new LongKey, so changing the
        /// returned key's Value does not change ID. Example: with ID set to 42, EntityKey yields a
        /// key whose type part comes from GetTypeName() and whose Value is 42. After ID = 43, a new
        /// read yields 43, while a key read earlier still holds 42.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                var key = new LongKey(GetTypeName());
                 // ID is read once here, at the moment of the call, so the key is a snapshot
                 // rather than a live view of the entity.
                 key.Value =ID;return key;
            }
        }
        
        
        
        /// <summary>
        /// The primary identifier, held as a long under P_ID. EntityKey is derived from it, so
        /// setting ID is what changes the entity's key.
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
        /// ParentID, NextID and PrevID are separate long slots. Nothing here keeps them consistent
        /// with each other or with ID, so linking records into a chain or tree is left to the
        /// caller.
        /// </summary>
        public long ParentID
        {
            get
            {
                return this.GetLong(P_ParentID);
            }
            set
            {
                this.SetLong(P_ParentID, value);
            }
        }
        
        
        public long NextID
        {
            get
            {
                return this.GetLong(P_NextID);
            }
            set
            {
                this.SetLong(P_NextID, value);
            }
        }
        
        
        public long PrevID
        {
            get
            {
                return this.GetLong(P_PrevID);
            }
            set
            {
                this.SetLong(P_PrevID, value);
            }
        }
        
        
        /// <summary>
        /// FlowID is a long like ID, while the process is also described by ProcessCode and
        /// ProcessName (strings) and ProcessVersion (int). The class does not check that these
        /// values agree with one another.
        /// </summary>
        public long FlowID
        {
            get
            {
                return this.GetLong(P_FlowID);
            }
            set
            {
                this.SetLong(P_FlowID, value);
            }
        }
        
        
        /// <summary>
        /// Priority and Important are plain integers with no range check here, so any int,
        /// including zero or a negative number, is stored as given.
        /// </summary>
        public int Priority
        {
            get
            {
                return this.GetInteger(P_Priority);
            }
            set
            {
                this.SetInteger(P_Priority, value);
            }
        }
        
        
        public int Important
        {
            get
            {
                return this.GetInteger(P_Important);
            }
            set
            {
                this.SetInteger(P_Important, value);
            }
        }
        
        
        /// <summary>
        /// Name and Content are free strings passed straight to the base string accessors. No
        /// length limit or null check is applied in this class.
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
        /// Unlike the typed accessors, Type, Kind, MessageKind and Status go through the untyped
        /// Get/Set pair. The setter hands the value over as an object, and the getter casts it
        /// back.
        /// </summary>
        public TaskType Type
        {
            get
            {
                // The getter does no conversion of its own: whatever object the base holds under
                // P_Type is cast directly. Anything written under that key must therefore be a
                // value this cast accepts.
                return (TaskType)this.Get(P_Type);
            }
            set
            {
                this.Set(P_Type, value);
            }
        }
        
        
        public TaskKind Kind
        {
            get
            {
                return (TaskKind)this.Get(P_Kind);
            }
            set
            {
                this.Set(P_Kind, value);
            }
        }
        
        
        public MessageKind MessageKind
        {
            get
            {
                return (MessageKind)this.Get(P_MessageKind);
            }
            set
            {
                this.Set(P_MessageKind, value);
            }
        }
        
        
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
        
        
        public string ProcessName
        {
            get
            {
                return this.GetString(P_ProcessName);
            }
            set
            {
                this.SetString(P_ProcessName, value);
            }
        }
        
        
        /// <summary>
        /// UnitCode, UnitName and UnitType are three independent strings. UnitType is a string
        /// rather than an enum, so any text is accepted.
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
        
        
        public string UnitName
        {
            get
            {
                return this.GetString(P_UnitName);
            }
            set
            {
                this.SetString(P_UnitName, value);
            }
        }
        
        
        public string UnitType
        {
            get
            {
                return this.GetString(P_UnitType);
            }
            set
            {
                this.SetString(P_UnitType, value);
            }
        }
        
        
        /// <summary>
        /// Key1/Data1 and Key2/Data2 are four independent string slots. Nothing in this class
        /// requires a Data value to have a matching Key, or the reverse.
        /// </summary>
        public string Key1
        {
            get
            {
                return this.GetString(P_Key1);
            }
            set
            {
                this.SetString(P_Key1, value);
            }
        }
        
        
        public string Data1
        {
            get
            {
                return this.GetString(P_Data1);
            }
            set
            {
                this.SetString(P_Data1, value);
            }
        }
        
        
        public string Key2
        {
            get
            {
                return this.GetString(P_Key2);
            }
            set
            {
                this.SetString(P_Key2, value);
            }
        }
        
        
        public string Data2
        {
            get
            {
                return this.GetString(P_Data2);
            }
            set
            {
                this.SetString(P_Data2, value);
            }
        }
        
        
        /// <summary>
        /// The six time properties, from SponsoTime to LimitTime, use the DateTime accessors. The
        /// class imposes no order among them, so an EndTime earlier than StarTime, or a LimitTime
        /// before CreateTime, is stored without complaint.
        /// </summary>
        public DateTime SponsoTime
        {
            get
            {
                return this.GetDateTime(P_SponsoTime);
            }
            set
            {
                this.SetDateTime(P_SponsoTime, value);
            }
        }
        
        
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
        
        
        public DateTime StarTime
        {
            get
            {
                return this.GetDateTime(P_StarTime);
            }
            set
            {
                this.SetDateTime(P_StarTime, value);
            }
        }
        
        
        public DateTime EndTime
        {
            get
            {
                return this.GetDateTime(P_EndTime);
            }
            set
            {
                this.SetDateTime(P_EndTime, value);
            }
        }
        
        
        public DateTime OpenTime
        {
            get
            {
                return this.GetDateTime(P_OpenTime);
            }
            set
            {
                this.SetDateTime(P_OpenTime, value);
            }
        }
        
        
        public DateTime LimitTime
        {
            get
            {
                return this.GetDateTime(P_LimitTime);
            }
            set
            {
                this.SetDateTime(P_LimitTime, value);
            }
        }
        
        
        /// <summary>
        /// Sponsor, creator, executor and terminator each have a set of string fields: full ID,
        /// full name, department name and name, plus a plain ID for all but the sponsor. These
        /// fields are filled independently, so an entity can carry a name without an ID, or the
        /// reverse.
        /// </summary>
        public string SponsorFullID
        {
            get
            {
                return this.GetString(P_SponsorFullID);
            }
            set
            {
                this.SetString(P_SponsorFullID, value);
            }
        }
        
        
        public string SponsorFullName
        {
            get
            {
                return this.GetString(P_SponsorFullName);
            }
            set
            {
                this.SetString(P_SponsorFullName, value);
            }
        }
        
        
        public string SponsorDeptName
        {
            get
            {
                return this.GetString(P_SponsorDeptName);
            }
            set
            {
                this.SetString(P_SponsorDeptName, value);
            }
        }
        
        
        public string SponsorName
        {
            get
            {
                return this.GetString(P_SponsorName);
            }
            set
            {
                this.SetString(P_SponsorName, value);
            }
        }
        
        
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
        
        
        public string CreatorDeptName
        {
            get
            {
                return this.GetString(P_CreatorDeptName);
            }
            set
            {
                this.SetString(P_CreatorDeptName, value);
            }
        }
        
        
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
        /// CreatorID is a string even though the entity's own ID is a long. Comparing it with a
        /// numeric id needs an explicit conversion by the caller; the same holds for ExecutorID and
        /// TerminatorID.
        /// </summary>
        public string CreatorID
        {
            get
            {
                return this.GetString(P_CreatorID);
            }
            set
            {
                this.SetString(P_CreatorID, value);
            }
        }
        
        
        /// <summary>
        /// The executor fields mirror the creator fields one for one under their own keys. Copying
        /// a creator into the executor slots means setting each of the five properties separately.
        /// </summary>
        public string ExecutorFullID
        {
            get
            {
                return this.GetString(P_ExecutorFullID);
            }
            set
            {
                this.SetString(P_ExecutorFullID, value);
            }
        }
        
        
        public string ExecutorFullName
        {
            get
            {
                return this.GetString(P_ExecutorFullName);
            }
            set
            {
                this.SetString(P_ExecutorFullName, value);
            }
        }
        
        
        public string ExecutorDeptName
        {
            get
            {
                return this.GetString(P_ExecutorDeptName);
            }
            set
            {
                this.SetString(P_ExecutorDeptName, value);
            }
        }
        
        
        public string ExecutorName
        {
            get
            {
                return this.GetString(P_ExecutorName);
            }
            set
            {
                this.SetString(P_ExecutorName, value);
            }
        }
        
        
        public string ExecutorID
        {
            get
            {
                return this.GetString(P_ExecutorID);
            }
            set
            {
                this.SetString(P_ExecutorID, value);
            }
        }
        
        
        /// <summary>
        /// CCName is a single string with no matching ID or full-ID field. This class offers no
        /// separate slot for multiple recipients.
        /// </summary>
        public string CCName
        {
            get
            {
                return this.GetString(P_CCName);
            }
            set
            {
                this.SetString(P_CCName, value);
            }
        }
        
        
        public string TerminatorFullID
        {
            get
            {
                return this.GetString(P_TerminatorFullID);
            }
            set
            {
                this.SetString(P_TerminatorFullID, value);
            }
        }
        
        
        public string TerminatorFullName
        {
            get
            {
                return this.GetString(P_TerminatorFullName);
            }
            set
            {
                this.SetString(P_TerminatorFullName, value);
            }
        }
        
        
        public string TerminatorDeptName
        {
            get
            {
                return this.GetString(P_TerminatorDeptName);
            }
            set
            {
                this.SetString(P_TerminatorDeptName, value);
            }
        }
        
        
        public string TerminatorName
        {
            get
            {
                return this.GetString(P_TerminatorName);
            }
            set
            {
                this.SetString(P_TerminatorName, value);
            }
        }
        
        
        public string TerminatorID
        {
            get
            {
                return this.GetString(P_TerminatorID);
            }
            set
            {
                this.SetString(P_TerminatorID, value);
            }
        }
        
        
        /// <summary>
        /// ExecutionMode and ExecutionMode2 are two unrelated string slots. Neither is parsed or
        /// validated here.
        /// </summary>
        public string ExecutionMode
        {
            get
            {
                return this.GetString(P_ExecutionMode);
            }
            set
            {
                this.SetString(P_ExecutionMode, value);
            }
        }
        
        
        public string ExecutionMode2
        {
            get
            {
                return this.GetString(P_ExecutionMode2);
            }
            set
            {
                this.SetString(P_ExecutionMode2, value);
            }
        }
        
        
        public string HotKey
        {
            get
            {
                return this.GetString(P_HotKey);
            }
            set
            {
                this.SetString(P_HotKey, value);
            }
        }
        
        
        /// <summary>
        /// Result and Remark are plain strings with no link to Status; writing a Result does not
        /// change any status field.
        /// </summary>
        public string Result
        {
            get
            {
                return this.GetString(P_Result);
            }
            set
            {
                this.SetString(P_Result, value);
            }
        }
        
        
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
        
        
        /// <summary>
        /// Status uses the cast-based Get/Set like Type, while BizStatus is a plain string under a
        /// different key. Updating one leaves the other unchanged.
        /// </summary>
        public TaskStatus Status
        {
            get
            {
                return (TaskStatus)this.Get(P_Status);
            }
            set
            {
                this.Set(P_Status, value);
            }
        }
        
        
        public string BizStatus
        {
            get
            {
                return this.GetString(P_BizStatus);
            }
            set
            {
                this.SetString(P_BizStatus, value);
            }
        }
        
        
        /// <summary>
        /// Lock is only a string value in the entity; reading or writing it takes no lock of any
        /// kind in this class.
        /// </summary>
        public string Lock
        {
            get
            {
                return this.GetString(P_Lock);
            }
            set
            {
                this.SetString(P_Lock, value);
            }
        }
        
        
        /// <summary>
        /// The platform and module fields are free-text pairs of an ID or code and a name. Nothing
        /// here keeps a name in step with its code.
        /// </summary>
        public string PlatformID
        {
            get
            {
                return this.GetString(P_PlatformID);
            }
            set
            {
                this.SetString(P_PlatformID, value);
            }
        }
        
        
        public string PlatformName
        {
            get
            {
                return this.GetString(P_PlatformName);
            }
            set
            {
                this.SetString(P_PlatformName, value);
            }
        }
        
        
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
        
        
        /// <summary>
        /// ExpandStringField1 to ExpandStringField5 are generic string extension slots with no
        /// meaning assigned in this class. Whatever writes them decides their content.
        /// </summary>
        public string ExpandStringField1
        {
            get
            {
                return this.GetString(P_ExpandStringField1);
            }
            set
            {
                this.SetString(P_ExpandStringField1, value);
            }
        }
        
        
        public string ExpandStringField2
        {
            get
            {
                return this.GetString(P_ExpandStringField2);
            }
            set
            {
                this.SetString(P_ExpandStringField2, value);
            }
        }
        
        
        public string ExpandStringField3
        {
            get
            {
                return this.GetString(P_ExpandStringField3);
            }
            set
            {
                this.SetString(P_ExpandStringField3, value);
            }
        }
        
        
        public string ExpandStringField4
        {
            get
            {
                return this.GetString(P_ExpandStringField4);
            }
            set
            {
                this.SetString(P_ExpandStringField4, value);
            }
        }
        
        
        public string ExpandStringField5
        {
            get
            {
                return this.GetString(P_ExpandStringField5);
            }
            set
            {
                this.SetString(P_ExpandStringField5, value);
            }
        }
        
        
        /// <summary>
        /// The extension fields of other types are ExpandTimeField111 (DateTime),
        /// ExpandIntegerField1 (int) and ExpandLongField11 (long), one of each. Both the properties
        /// and their keys use exactly these names, so code that addresses them by string must match
        /// them as written.
        /// </summary>
        public DateTime ExpandTimeField111
        {
            get
            {
                return this.GetDateTime(P_ExpandTimeField111);
            }
            set
            {
                this.SetDateTime(P_ExpandTimeField111, value);
            }
        }
        
        
        public int ExpandIntegerField1
        {
            get
            {
                return this.GetInteger(P_ExpandIntegerField1);
            }
            set
            {
                this.SetInteger(P_ExpandIntegerField1, value);
            }
        }
        
        
        public long ExpandLongField11
        {
            get
            {
                return this.GetLong(P_ExpandLongField11);
            }
            set
            {
                this.SetLong(P_ExpandLongField11, value);
            }
        }
        
        
        /// <summary>
        /// OperCode is a plain int with no enum attached, so the meaning of each number is defined
        /// outside this class. Like the other integer properties, it is stored as given, with no
        /// range check.
        /// </summary>
        public int OperCode
        {
            get
            {
                return this.GetInteger(P_OperCode);
            }
            set
            {
                this.SetInteger(P_OperCode, value);
            }
        }
        
        
        #endregion
    }
}
