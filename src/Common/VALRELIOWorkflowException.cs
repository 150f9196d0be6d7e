/*
 * Builds exception messages from a prefix, an error code and arguments, so subclasses only supply
 * the code and the values. Subclasses can change the prefix by overriding ErrorCodePrefix.
 */
using System;

namespace VALRELIO.Workflow.Common
{
    /// <summary>
    /// 工作流异常基类：消息由错误码前缀、错误码（编号$名称）和参数组成。
    /// </summary>
    public abstract class VALRELIOWorkflowException : Exception
    {
        private readonly string errorCode;
        private readonly object[] parameters;

        /// <summary>
        /// Defaults to WORKFLOW and is read each time Message is built, so an override changes
        /// every message of that subclass.
        /// </summary>
        protected virtual string ErrorCodePrefix
        {
            get
            {
                return "WORKFLOW";
            }
        }

        protected VALRELIOWorkflowException(string errorCode, object[] parameters)
            : this(null, errorCode, parameters)
        {
        }

        protected VALRELIOWorkflowException(Exception innerException, string errorCode, object[] parameters)
            : base(errorCode, innerException)
        {
            this.errorCode = errorCode;
            // A null array becomes empty, so the message ends in "()". For example, code E01 with
            // arguments "a" and 3 gives WORKFLOW.E01(a, 3).
            this.parameters = parameters ?? new object[0];
        }

        public override string Message
        {
            get
            {
                return string.Format("{0}.{1}({2})", ErrorCodePrefix, errorCode, string.Join(", ", parameters));
            }
        }
    }
}
