// Stand-in for the maker's platform (VALRELIO.Runtime): the business exception, whose message is
// the text shown to the user.
using System;

namespace VALRELIO.Runtime.Common
{
    public class VALRELIOBizException : Exception
    {
        public VALRELIOBizException(Exception innerException, string message) : base(message, innerException) { }
    }
}
