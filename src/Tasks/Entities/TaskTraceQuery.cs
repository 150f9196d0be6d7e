/*
 * Exposes one task trace query record as typed properties over a name-keyed value store held by
 * the SimpleEntity base. Each P_ constant is the key that its property passes to the base's Get
 * and Set accessors, so a caller can name a field by constant or reach it through the property and
 * land on the same stored entry. EntityKey pairs the entity's type name with ID to identify the
 * record. No property reads or writes another, so fields can be set in any order.
 */
using System;
using System.Linq.Expressions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Workflow.Tasks.Entities
{
    [BusinessAttribute( "VALRELIO.Workflow.Tasks.TaskTraceQuery", MetadataRuntimeType.None )]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [Serializable()]
    public class TaskTraceQuery : SimpleEntity
    {
        /// <summary>
        /// Each constant's string is the storage key its property uses. Changing a value here
        /// changes which stored entry the property reads and writes, and the property still
        /// compiles, so any data keyed by the old string is no longer reached.
        /// </summary>
        public const string P_ID = "ID";
        public const string P_FlowID = "FlowID";
        public const string P_UnitCode = "UnitCode";
        public const string P_TerminatorFullID = "TerminatorFullID";
        public const string P_ExecutorName = "ExecutorName";
        public const string P_ExecutorDeptName = "ExecutorDeptName";
        public const string P_UnitName = "UnitName";
        public const string P_EndTime = "EndTime";
        public const string P_Result = "Result";
        public const string P_Remark = "Remark";
        public const string P_OpenTime = "OpenTime";
        public const string P_TerminatorName = "TerminatorName";
        public const string P_CreatorName = "CreatorName";
        public const string P_ExecutorFullID = "ExecutorFullID";
        public const string P_StarTime = "StarTime";
        public const string P_Key1 = "Key1";
        public const string P_Data1 = "Data1";
        public const string P_Status = "Status";
        public const string P_MessageKind = "MessageKind";
        public const string P_ParentID = "ParentID";
        public const string P_ExecutorFullName = "ExecutorFullName";
        public const string P_Kind = "Kind";
        public const string P_ExecutorID = "ExecutorID";
        public const string P_SponsorName = "SponsorName";
        public const string P_ExecutorName1 = "ExecutorName1";
        /// <summary>
        /// Equals the literal passed by the parameterless constructor. The two must stay equal so
        /// that instances built either way carry the same type name.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskTraceQuery";
        /// <summary>
        /// Lets a caller supply a different type name, which EntityKey then carries in place of
        /// METADATA_NAME.
        /// </summary>
        public TaskTraceQuery( string typeName )
            : base( typeName )
        {
        }

        public TaskTraceQuery()
            : base( "VALRELIO.Workflow.Tasks.TaskTraceQuery" )
        {
        }

        /// <summary>
        /// Rebuilds an instance during deserialization by handing the serialized state to the base
        /// constructor of the same shape. The class adds no fields of its own to restore.
        /// </summary>
        protected TaskTraceQuery( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Builds a new LongKey on every read from the current type name and ID, so a key taken
        /// before ID is set keeps the old value. For example, with ID 42 the key holds 42 and this
        /// entity's type name.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey( this.GetTypeName() );
                key.Value= this.ID;
                return key;
            }
        }

        public long ID
        {
            get
            {
                return this.GetLong( P_ID );
            }
            set
            {
                this.SetLong( P_ID, value );
            }
        }
        /// <summary>
        /// FlowID, ID and ParentID are separate long entries. Setting one never changes the others.
        /// </summary>
        public long FlowID
        {
            get
            {
                return this.GetLong( P_FlowID );
            }
            set
            {
                this.SetLong( P_FlowID, value );
            }
        }
        public string UnitCode
        {
            get
            {
                return this.GetString( P_UnitCode );
            }
            set
            {
                this.SetString( P_UnitCode, value );
            }
        }
        public string TerminatorFullID
        {
            get
            {
                return this.GetString( P_TerminatorFullID );
            }
            set
            {
                this.SetString( P_TerminatorFullID, value );
            }
        }
        public string ExecutorName
        {
            get
            {
                return this.GetString( P_ExecutorName );
            }
            set
            {
                this.SetString( P_ExecutorName, value );
            }
        }
        public string ExecutorDeptName
        {
            get
            {
                return this.GetString( P_ExecutorDeptName );
            }
            set
            {
                this.SetString( P_ExecutorDeptName, value );
            }
        }
        public string UnitName
        {
            get
            {
                return this.GetString( P_UnitName );
            }
            set
            {
                this.SetString( P_UnitName, value );
            }
        }
        /// <summary>
        /// EndTime, OpenTime and StarTime are stored as DateTime under separate keys. Nothing here
        /// requires them to be in any order relative to each other.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return this.GetDateTime( P_EndTime );
            }
            set
            {
                this.SetDateTime( P_EndTime, value );
            }
        }
        public string Result
        {
            get
            {
                return this.GetString( P_Result );
            }
            set
            {
                this.SetString( P_Result, value );
            }
        }
        public string Remark
        {
            get
            {
                return this.GetString( P_Remark );
            }
            set
            {
                this.SetString( P_Remark, value );
            }
        }
        public DateTime OpenTime
        {
            get
            {
                return this.GetDateTime( P_OpenTime );
            }
            set
            {
                this.SetDateTime( P_OpenTime, value );
            }
        }
        public string TerminatorName
        {
            get
            {
                return this.GetString( P_TerminatorName );
            }
            set
            {
                this.SetString( P_TerminatorName, value );
            }
        }
        public string CreatorName
        {
            get
            {
                return this.GetString( P_CreatorName );
            }
            set
            {
                this.SetString( P_CreatorName, value );
            }
        }
        public string ExecutorFullID
        {
            get
            {
                return this.GetString( P_ExecutorFullID );
            }
            set
            {
                this.SetString( P_ExecutorFullID, value );
            }
        }
        /// <summary>
        /// The storage key is "StarTime" exactly as spelled, so stored data must use that same name
        /// for this property to find it.
        /// </summary>
        public DateTime StarTime
        {
            get
            {
                return this.GetDateTime( P_StarTime );
            }
            set
            {
                this.SetDateTime( P_StarTime, value );
            }
        }
        public string Key1
        {
            get
            {
                return this.GetString( P_Key1 );
            }
            set
            {
                this.SetString( P_Key1, value );
            }
        }
        public string Data1
        {
            get
            {
                return this.GetString( P_Data1 );
            }
            set
            {
                this.SetString( P_Data1, value );
            }
        }
        /// <summary>
        /// The value is read through the untyped Get and then cast, so a stored value that is not a
        /// TaskStatus makes the read throw an InvalidCastException.
        /// </summary>
        public TaskStatus Status
        {
            get
            {
                return (TaskStatus)this.Get( P_Status );
            }
            set
            {
                this.Set( P_Status, value );
            }
        }
        /// <summary>
        /// Like Status, this is read through Get and a cast, so a stored value of another type
        /// throws on read.
        /// </summary>
        public MessageKind MessageKind
        {
            get
            {
                return (MessageKind)this.Get( P_MessageKind );
            }
            set
            {
                this.Set( P_MessageKind, value );
            }
        }
        /// <summary>
        /// Holds another record's ID as a long. Nothing in this class checks that such a record
        /// exists.
        /// </summary>
        public long ParentID
        {
            get
            {
                return this.GetLong( P_ParentID );
            }
            set
            {
                this.SetLong( P_ParentID, value );
            }
        }
        public string ExecutorFullName
        {
            get
            {
                return this.GetString( P_ExecutorFullName );
            }
            set
            {
                this.SetString( P_ExecutorFullName, value );
            }
        }
        /// <summary>
        /// Typed as TaskKind and read with a cast, so a mismatched stored value throws on read.
        /// </summary>
        public TaskKind Kind
        {
            get
            {
                return (TaskKind)this.Get( P_Kind );
            }
            set
            {
                this.Set( P_Kind, value );
            }
        }
        public string ExecutorID
        {
            get
            {
                return this.GetString( P_ExecutorID );
            }
            set
            {
                this.SetString( P_ExecutorID, value );
            }
        }
        public string SponsorName
        {
            get
            {
                return this.GetString( P_SponsorName );
            }
            set
            {
                this.SetString( P_SponsorName, value );
            }
        }
        /// <summary>
        /// ExecutorName1 is its own stored entry, distinct from ExecutorName. Writing one leaves
        /// the other unchanged.
        /// </summary>
        public string ExecutorName1
        {
            get
            {
                return this.GetString( P_ExecutorName1 );
            }
            set
            {
                this.SetString( P_ExecutorName1, value );
            }
        }
    }
}
