/*
 * Workflow business-layer exception that replaces the base workflow exception's error-code prefix
 * with WORKFLOW_BIZ. Both constructors pass the error code and format parameters through
 * unchanged, and the second one also wraps an inner exception.
 */
using System;
using VALRELIO.Workflow.Common;

namespace VALRELIO.Workflow.Biz
{
    public class VALRELIOWorkflowBizException : VALRELIOWorkflowException
    {
        protected override string ErrorCodePrefix
        {
            get
            {
                return "WORKFLOW_BIZ";
            }
        }

        public VALRELIOWorkflowBizException(string errorCode, params object[] parameters)
            : base(errorCode, parameters)
        {

        }

        public VALRELIOWorkflowBizException(Exception innerException, string errorCode, params object[] parameters)
            : base(innerException, errorCode, parameters)
        {

        }
    }
}
