/*
 * Holds the argument and result shapes for process template operations: paged queries by module
 * and kind, save, delete, fetch by ID, and the list of kinds. Two paged list flavours exist. The
 * plain one returns TemplateResult rows that can include Args and Content, depending on
 * bGetContent. The grid one returns TemplateGridResult rows with creator and modifier names and
 * times already formatted as strings; containChild on its arguments chooses whether child entries
 * are included. Both wrap their rows with a PagerResultArgs block for paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Workflow.Biz.Processes.JsonDataType
{
    /// <summary>
    /// 流程模板操作类
    /// </summary>
    public class TemplateObject
    {
        public TemplateObject() { }

        #region 触发器方法参数
        public class QueryArgs
        {
            public string moduleFullCode { get; set; }

            public string searchKind { get; set; }

            public bool getSystem { get; set; }

            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }

        public class DeleteArgs
        {
            public long templateID { get; set; }
        }

        public class SaveArgs
        {
            /// <summary>
            /// Identifies the template row the save writes to; the remaining fields are its stored
            /// values.
            /// </summary>
            public long templateID { get; set; }

            public string name { set; get; }

            public string kind { set; get; }

            public string activityType { set; get; }

            public string content { set; get; }

            public string args { set; get; }

            public string description { set; get; }

            public string moduleFullCode
            {
                get;
                set;
            }
        }

        public class GetTemplateByIdArgs
        {
            public long templateID { set; get; }
        }

        /// <summary>
        /// parentName and kind narrow the list; bGetContent decides whether the heavy Content text
        /// comes back.
        /// </summary>
        public class GetTemplatePageListArgs
        {

            public string moduleFullCode { get; set; }

            public string kind { set; get; }

            public bool bGetContent { get; set; }

            public string parentName { get; set; }



            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }

        public class GetTemplateGridPageListArgs
        {
            public bool containChild { get; set; }

            public string moduleFullCode { get; set; }

            public string kind { set; get; }

            public string parentName { get; set; }



            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }

        /// <summary>
        /// Takes no arguments; the type exists only so the call has an argument object.
        /// </summary>
        public class GetAllTemplateKindArgs
        {
        }

        #endregion
        #region 触发器方法返回值类型
        public class TemplateGridResult
        {
            public long ID { get; set; }

            public string Name { get; set; }

            public string ActivityType { get; set; }

            public string Description { get; set; }

            public string CreatorName { get; set; }

            public string CreateTime { get; set; }

            public string LastModifierName { get; set; }

            public string LastModifyTime { get; set; }
        }


        public class PagerGridTemplate
        {
            public List<TemplateGridResult> TemplateList { get; set; }
            public MetadataObject.PagerResultArgs PagerResult { get; set; }


        }

        public class TemplateResult
        {
            public long ID { get; set; }

            public string Name { get; set; }

            public string ActivityType { get; set; }

            public string Description { get; set; }

            public string Args { get; set; }

            public string Content { get; set; }
        }


        public class PagerTemplate
        {
            public List<TemplateResult> TemplateList { get; set; }
            public MetadataObject.PagerResultArgs PagerResult { get; set; }
        }
        #endregion
    }
}
