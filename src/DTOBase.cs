/*
 * Empty data contract base class that CaseDTO and ErrorReportDTO derive from.
 */
using System.Runtime.Serialization;

namespace MyWork.Linux
{
    [DataContract]
    public class DTOBase
    {
    }
}
