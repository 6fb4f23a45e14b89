// Stand-in for the host platform: CYVIVEX.Interface.Module.Excel types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYVIVEX.Interface.Module.Excel
{
    public class ColumnDefinition { }
}
