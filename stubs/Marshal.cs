// Stand-in for the COM release half of Excel's interop: there is no COM here, and
// System.Runtime.InteropServices.Marshal.ReleaseComObject throws for the Excel stand-in's objects.
// Form1.cs finds this Marshal, in its own namespace, before the one of its using directive.
namespace Alarm_Key_History_Merge
{
    static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o)
                ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
