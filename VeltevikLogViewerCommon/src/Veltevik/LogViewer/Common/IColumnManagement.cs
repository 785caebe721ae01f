/*
 * Declares how a component reports the column definitions it supports.
 */
using System.Collections.Generic;

namespace Veltevik.LogViewer.Common
{
    public interface IColumnManagement
    {
        List<FieldColumnInfo> GetSupportedTypes();
    }
}
