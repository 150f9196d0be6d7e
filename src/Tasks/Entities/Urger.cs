/*
 * Holds one Urger record: TaskID and FlowID link it to other records by numeric ID, and the
 * remaining values are text, four of which describe the urger by full ID, full name, department
 * name and name. Each property reads and writes the BaseEntity store under its P_ constant.
 * EntityKey combines the type name with ID to identify the record.
 */
using System;
using System.Linq.Expressions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Workflow.Tasks.Entities
{
    [BusinessAttribute( "VALRELIO.Workflow.Tasks.Urger", MetadataRuntimeType.None )]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [Serializable()]
    public class Urger : BaseEntity
    {
        /// <summary>
        /// Each string is the key its property uses in the store. Changing one here leaves existing
        /// data under the old key unreachable through the property.
        /// </summary>
        public const string P_ID = "ID";
        public const string P_TaskID = "TaskID";
        public const string P_FlowID = "FlowID";
        public const string P_Content = "Content";
        public const string P_UrgerFullID = "UrgerFullID";
        public const string P_UrgerFullName = "UrgerFullName";
        public const string P_UrgerDeptName = "UrgerDeptName";
        public const string P_UrgerName = "UrgerName";
        public const string P_Kind = "Kind";
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Urger";
        public Urger( string typeName )
            : base( typeName )
        {
        }

        /// <summary>
        /// Uses the same literal as METADATA_NAME, and the two must stay in step.
        /// </summary>
        public Urger()
            : base( "VALRELIO.Workflow.Tasks.Urger" )
        {
        }

        /// <summary>
        /// Deserialization hands everything to the base constructor, since the class adds no fields
        /// of its own.
        /// </summary>
        protected Urger( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Builds a new key on each read from the type name and ID. With ID 12 the key holds 12,
        /// and a key taken earlier keeps whatever ID was set at that time.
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
        /// TaskID and FlowID are plain long references, and nothing here checks that the referenced
        /// records exist.
        /// </summary>
        public long TaskID
        {
            get
            {
                return this.GetLong( P_TaskID );
            }
            set
            {
                this.SetLong( P_TaskID, value );
            }
        }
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
        public string Content
        {
            get
            {
                return this.GetString( P_Content );
            }
            set
            {
                this.SetString( P_Content, value );
            }
        }
        /// <summary>
        /// The four urger fields are separate entries. Setting the full name never fills UrgerName
        /// or any of the others.
        /// </summary>
        public string UrgerFullID
        {
            get
            {
                return this.GetString( P_UrgerFullID );
            }
            set
            {
                this.SetString( P_UrgerFullID, value );
            }
        }
        public string UrgerFullName
        {
            get
            {
                return this.GetString( P_UrgerFullName );
            }
            set
            {
                this.SetString( P_UrgerFullName, value );
            }
        }
        public string UrgerDeptName
        {
            get
            {
                return this.GetString( P_UrgerDeptName );
            }
            set
            {
                this.SetString( P_UrgerDeptName, value );
            }
        }
        public string UrgerName
        {
            get
            {
                return this.GetString( P_UrgerName );
            }
            set
            {
                this.SetString( P_UrgerName, value );
            }
        }
        /// <summary>
        /// Kind here is plain text read with GetString, unlike the TaskKind-typed Kind on
        /// TaskTraceQuery, so no cast can fail when it is read.
        /// </summary>
        public string Kind
        {
            get
            {
                return this.GetString( P_Kind );
            }
            set
            {
                this.SetString( P_Kind, value );
            }
        }
    }
}
