using System;
using VALRELIO.Workflow.Common;

namespace VALRELIO.Workflow.Biz
{
    public class VALRELIOWorkflowBizExceptoin : VALRELIOWorkflowException
    {
        protected override string ErrorCodePrefix
        {
            get
            {
                return "WORKFLOW_BIZ";
            }
        }

        public VALRELIOWorkflowBizExceptoin(string errorCode, params object[] parameters)
            : base(errorCode, parameters)
        {

        }

        public VALRELIOWorkflowBizExceptoin(Exception innerException, string errorCode, params object[] parameters)
            : base(innerException, errorCode, parameters)
        {

        }
    }
}
