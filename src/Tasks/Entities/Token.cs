/*
 * Records a token that refers to task records by numeric ID through FromTaskID, ToTaskID and
 * TaskID, plus a FlowID, alongside the text values Content and Owner. Every value lives in the
 * BaseEntity store under its P_ constant. EntityKey pairs the type name with ID to identify the
 * token.
 */
using System;
using System.Linq.Expressions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Metadata;

namespace VALRELIO.Workflow.Tasks.Entities
{
    [GeneratedAttribute()]
    [BusinessAttribute( "VALRELIO.Workflow.Tasks.Token", MetadataRuntimeType.None )]
    [VersionAttribute("1.0.0.0")]
    [Serializable()]
    public class Token : BaseEntity
    {
        /// <summary>
        /// These strings are the storage keys. A property and its constant must name the same
        /// entry, or reads will miss data written under the other key.
        /// </summary>
        public const string P_ID = "ID";
        public const string P_FromTaskID = "FromTaskID";
        public const string P_ToTaskID = "ToTaskID";
        public const string P_TaskID = "TaskID";
        public const string P_FlowID = "FlowID";
        public const string P_Content = "Content";
        public const string P_Owner = "Owner";
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Token";
        /// <summary>
        /// The given type name becomes the name that EntityKey carries, in place of METADATA_NAME.
        /// </summary>
        public Token( string typeName )
            : base( typeName )
        {
        }

        public Token()
            : base( "VALRELIO.Workflow.Tasks.Token" )
        {
        }

        /// <summary>
        /// Restores state through the base's serialization constructor. No extra fields need
        /// rebuilding.
        /// </summary>
        protected Token( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Builds a new key on each read. With ID 7 it holds 7 and this token's type name, and a
        /// key already taken does not follow later ID changes.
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
        /// FromTaskID and ToTaskID are kept separately from TaskID. Nothing here checks whether
        /// they agree with it or differ from it.
        /// </summary>
        public long FromTaskID
        {
            get
            {
                return this.GetLong( P_FromTaskID );
            }
            set
            {
                this.SetLong( P_FromTaskID, value );
            }
        }
        public long ToTaskID
        {
            get
            {
                return this.GetLong( P_ToTaskID );
            }
            set
            {
                this.SetLong( P_ToTaskID, value );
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
        /// Content is opaque text to this class, and no format is applied when storing or reading
        /// it.
        /// </summary>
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
        /// Owner is free text, and no lookup or check ties it to any other record.
        /// </summary>
        public string Owner
        {
            get
            {
                return this.GetString( P_Owner );
            }
            set
            {
                this.SetString( P_Owner, value );
            }
        }
    }
}
