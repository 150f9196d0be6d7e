/*
 * Argument objects that the runtime UI controller passes to the runtime service. QueryInstanceArgs
 * drives a paged search for instances. The other two classes select instances by process code, by
 * comma-separated versions or by comma-separated instance IDs.
 */
using VALRELIO.Workflow.Biz.Processes.JsonDataType;

namespace VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType
{
    public class RuntimeObject
    {
        public class GetAllTaskStatusArgs
        {
        }
        public class QueryInstanceArgs
        {
			public string processCode { get; set; }
			public int processVer { get; set; }
			public string searchStatus { get; set; }
            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }
        public class EndInstanceByProcessArgs
        {
			public string processCode { get; set; }
			/// <summary>
			/// These are comma-separated lists. The service splits them on commas, and a non-empty
			/// sInstances takes precedence over processCode and sProcessVers.
			/// </summary>
			public string sProcessVers { get; set; }
			public string sInstances { get; set; }
        }
        public class SetInstanceNewVersionByProcessArgs
        {
			public string processCode { get; set; }
			public string sProcessVers { get; set; }
			public string sInstances { get; set; }
			public string newProcessCode { get; set; }
			public int newProcessVersion { get; set; }
        }
    }

}
