/*
 * Provides the service for TaskContent entities keyed by Int64. AbstractTaskContentService ties
 * BaseEntityService to ITaskContentService, and TaskContentService is the concrete type registered
 * under METADATA_NAME through the Business attribute. Its protected constructors add no behaviour
 * and only pass an entity name to the base.
 */
using System;
using VALRELIO.Runtime;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Rule;
using VALRELIO.Runtime.Biz.Schema;
using VALRELIO.Runtime.Core.Lib;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject;
using Task = VALRELIO.Workflow.Tasks.Entities.Task;
namespace VALRELIO.Workflow.Tasks.Services
{
	[Version("1.0.0.0")]
	[Generated]
	public abstract class AbstractTaskContentService : BaseEntityService<Int64, VALRELIO.Workflow.Tasks.Entities.TaskContent>, ITaskContentService
	{
		protected const string METADATA_NAME = "VALRELIO.Workflow.Tasks.TaskContent";
		protected AbstractTaskContentService(String entityName)
			: base(entityName)
		{
		}
	}
	
	[Business(METADATA_NAME, MetadataRuntimeType.User)]
	public class TaskContentService : AbstractTaskContentService
	{
		/// <summary>
		/// The literal equals METADATA_NAME, so a change to one needs the same change to the other.
		/// </summary>
		protected TaskContentService()
			: base("VALRELIO.Workflow.Tasks.TaskContent")
		{

		}
		protected TaskContentService(String entityName)
			: base(entityName)
		{

		}
	}
}
