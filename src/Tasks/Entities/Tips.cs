/*
 * Holds one tip record as typed properties over the BaseEntity value store, each keyed by its P_
 * constant. TaskID and FlowID refer to other records by numeric ID, StartTime and EndTime are
 * dates, and the remaining values are free text. EntityKey combines the type name with ID to
 * identify the record.
 */
using System;
using System.Linq.Expressions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Workflow.Tasks.Entities
{
    [BusinessAttribute( "VALRELIO.Workflow.Tasks.Tips", MetadataRuntimeType.None )]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [Serializable()]
    public class Tips : BaseEntity
    {
        /// <summary>
        /// Each property and its key share one string. Editing a constant moves the property to a
        /// different stored entry without any compile error.
        /// </summary>
        public const string P_ID = "ID";
        public const string P_TaskID = "TaskID";
        public const string P_FlowID = "FlowID";
        public const string P_StartTime = "StartTime";
        public const string P_TimeSpan = "TimeSpan";
        public const string P_EndTime = "EndTime";
        public const string P_Mode = "Mode";
        public const string P_Topics = "Topics";
        public const string P_Content = "Content";
        public const string P_Receiver = "Receiver";
        public const string P_Hotkey = "Hotkey";
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Tips";
        public Tips( string typeName )
            : base( typeName )
        {
        }

        /// <summary>
        /// Passes the same literal as METADATA_NAME, and the two must stay equal.
        /// </summary>
        public Tips()
            : base( "VALRELIO.Workflow.Tasks.Tips" )
        {
        }

        /// <summary>
        /// Deserialization passes straight to the base. The class holds no state of its own outside
        /// the base store.
        /// </summary>
        protected Tips( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Builds a fresh key on each read from the type name and current ID. For example, with ID
        /// 5 the key holds 5, and it reflects later ID changes only when read again.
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
        /// <summary>
        /// StartTime and EndTime are independent entries. Nothing here requires EndTime to follow
        /// StartTime.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this.GetDateTime( P_StartTime );
            }
            set
            {
                this.SetDateTime( P_StartTime, value );
            }
        }
        /// <summary>
        /// The duration is kept as text and never parsed here. Inside this class, TimeSpan used in
        /// an expression binds to this string property, so System.TimeSpan members must be written
        /// with the full name.
        /// </summary>
        public string TimeSpan
        {
            get
            {
                return this.GetString( P_TimeSpan );
            }
            set
            {
                this.SetString( P_TimeSpan, value );
            }
        }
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
        /// <summary>
        /// Mode is plain text, and no set of allowed values is enforced here.
        /// </summary>
        public string Mode
        {
            get
            {
                return this.GetString( P_Mode );
            }
            set
            {
                this.SetString( P_Mode, value );
            }
        }
        public string Topics
        {
            get
            {
                return this.GetString( P_Topics );
            }
            set
            {
                this.SetString( P_Topics, value );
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
        /// Receiver is stored as a single string, and no format is checked on set or get.
        /// </summary>
        public string Receiver
        {
            get
            {
                return this.GetString( P_Receiver );
            }
            set
            {
                this.SetString( P_Receiver, value );
            }
        }
        public string Hotkey
        {
            get
            {
                return this.GetString( P_Hotkey );
            }
            set
            {
                this.SetString( P_Hotkey, value );
            }
        }
    }
}
