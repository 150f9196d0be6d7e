/*
 * Entity row for one process instance as shown in runtime searches: its ID, parent, task type and
 * kind, name, process code and version, creator, creation time and status. Each property reads and
 * writes a named field in the SimpleEntity base through typed Get/Set helpers keyed by the P_
 * constants. Those constants therefore also serve as the field names used in query filters.
 * RuntimeService builds Filter objects against these names and reads ID from the entities it gets
 * back.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;

using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Workflow.ProcessInstances.Entities
{
        [Serializable]
        [Generated("MetaDataBuilder", Version = "1.0.0.0")]
        [Business("VALRELIO.Workflow.ProcessInstances.ProcessInstanceQuery", MetadataRuntimeType = MetadataRuntimeType.BusinessEntity)]
        [Version(VersionString = "1.0.0.0")]
        public class ProcessInstanceQuery : SimpleEntity
        {     
              /// <summary>
              /// Field-name constants. RuntimeService passes P_ProcessCode, P_ProcessVersion and
              /// P_Name into Filter calls, so renaming a constant changes both the stored field key
              /// and the key that queries use.
              /// </summary>
              public const string P_ID = "ID";  
              public const string P_ParentID = "ParentID";  
              public const string P_Type = "Type";  
              public const string P_Kind = "Kind";  
              public const string P_Name = "Name";  
              public const string P_ProcessCode = "ProcessCode";  
              public const string P_ProcessVersion = "ProcessVersion";  
              public const string P_CreatorFullName = "CreatorFullName";  
              public const string P_CreatorName = "CreatorName";  
              public const string P_CreateTime = "CreateTime";  
              public const string P_Status = "Status";  
              /// <summary>
              /// Same string that the parameterless constructor passes to the base as the type
              /// name.
              /// </summary>
              public const string METADATA_NAME = "VALRELIO.Workflow.ProcessInstances.ProcessInstanceQuery";
              /// <summary>
              /// Lets a caller create the entity under another type name. EntityKey then carries
              /// that name.
              /// </summary>
              public ProcessInstanceQuery(string typeName) : base(typeName) { 
              } 
              public ProcessInstanceQuery() : base("VALRELIO.Workflow.ProcessInstances.ProcessInstanceQuery") {
              }
              /// <summary>
              /// Deserialization constructor that hands the serialized state to the base. It goes
              /// with the Serializable attribute on the class.
              /// </summary>
              protected ProcessInstanceQuery(SerializationInfo info, StreamingContext context)
              : base(info, context) { 
              }
              /// <summary>
              /// Builds a new LongKey on every read from the entity's type name and current ID. The
              /// key therefore follows later changes to ID, and each read returns a separate
              /// object.
              /// </summary>
              public LongKey EntityKey
              {
                      get
                      {
                          LongKey key = new LongKey(base.GetTypeName());
                          key.Value = ID;
                          return key;
                      }
              }
              /// <summary>
              /// Numeric instance ID. It is used as the EntityKey value, and EndInstanceByProcess
              /// joins these IDs into the comma-separated list it aborts one by one.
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
              /// <summary>
              /// Type, Kind and Status store the enum value through the untyped Set and cast it
              /// straight back on read, with no conversion step in between.
              /// </summary>
              public TaskType Type
              {
                      get
                      {  
                          return (TaskType)this.Get(P_Type); 
                      }
                      set
                      {
                          this.Set(P_Type,value); 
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
                          this.Set(P_Kind,value); 
                      }
              }
              public String Name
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
              public String ProcessCode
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
              /// Process version number. QueryInstance filters on it only when processVer is
              /// positive, and EndInstanceByProcess compares it against version strings split from
              /// a list.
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
              public String CreatorFullName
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
              public String CreatorName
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
              /// Instance status. RuntimeService filters on it through the literal "Status", and
              /// EndInstanceByProcess only looks up instances whose status is TaskStatus.Running.
              /// </summary>
              public TaskStatus Status
              {
                      get
                      {  
                          return (TaskStatus)this.Get(P_Status); 
                      }
                      set
                      {
                          this.Set(P_Status,value); 
                      }
              }
        }
}
