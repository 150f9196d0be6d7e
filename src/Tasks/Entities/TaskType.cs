/*
 * Defines a closed set of two task types, Process and Task, as VALRELIOEnum items whose name and
 * value text are equal. Lookups by value or by name go through EnumFactory, keyed on
 * METADATA_NAME. The explicit conversions map between an item and its value string.
 */
using System;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata;


namespace VALRELIO.Workflow.Tasks.Entities
{
    [BusinessAttribute( "VALRELIO.Workflow.Tasks.TaskType", MetadataRuntimeType.Enum )]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [Serializable()]
    public class TaskType : VALRELIOEnum
    {
        public const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskType";

        /// <summary>
        /// The constructor is private, so Process and Task are the only items this class creates
        /// outside deserialization.
        /// </summary>
        private TaskType( string name, string value )
            : base( "VALRELIO.Workflow.Tasks.TaskType", name, value, false )
        {
        }

        protected TaskType( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        public static explicit operator TaskType( string value )
        {
            return (TaskType)EnumFactory.ValueOf( TaskType.METADATA_NAME, value );
        }

        /// <summary>
        /// A null argument makes this conversion throw a NullReferenceException.
        /// </summary>
        public static explicit operator string( TaskType e )
        {
            return e.Value;
        }


        public static TaskType[] GetEnumItems()
        {
            return (TaskType[])InnerGetEnumItems( METADATA_NAME ).ToArray( typeof( TaskType ) );
        }

        /// <summary>
        /// Looks up by name, whereas ValueOf looks up by value. For these items both texts are
        /// equal, so "Process" finds Process either way.
        /// </summary>
        public static TaskType Parser( string name )
        {
            return (TaskType)EnumFactory.Parse( METADATA_NAME, name );
        }

        public static TaskType ValueOf( string value )
        {
            return (TaskType)EnumFactory.ValueOf( TaskType.METADATA_NAME, value );
        }

        public static readonly TaskType Process = new TaskType( "Process", "Process" );
        public static readonly TaskType Task = new TaskType( "Task", "Task" );

    }

}
