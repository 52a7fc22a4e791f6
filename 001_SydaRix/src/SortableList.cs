using System;
using System.Collections.Generic;

namespace SydaRix
{
    /// <summary>
    /// список (клиентов LDAP)
    /// </summary>
    public class SortableList<T> : List<T>
    {
    }
}
