/*
 * Carries the data for saving organization settings of one process template version, identified by
 * processCode and processVer, with the entries spread over three arrays.
 */
using VALRELIO.Runtime.Core.Context;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Validation;
using VALRELIO.Runtime.DataObject.Entity;


namespace VALRELIO.Workflow.Biz.Processes.JsonDataType
{
    /// <summary>
    /// 自动生成代码时需要用到的类
    /// </summary>
    public class ProcessOrgObject
    {
        public ProcessOrgObject() { }

        /// <summary>
        /// Save Args
        /// </summary>
        public class SaveArgs
        {
            public string processCode { get; set; }
            public int processVer { get; set; }

            /// <summary>
            /// Nothing here keeps the three arrays at equal length.
            /// </summary>
            public string[] orgFIDs { get; set; }
            public string[] orgFNames { get; set; }
            public string[] orgScripts { get; set; }
        }
    }
}
