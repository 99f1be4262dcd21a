using System.Diagnostics;

namespace TinyMapperDemo.utils
{
    public static class DebugOutputUtil
    {
        public static void DebugOutput(object obj)
        {
#if DEBUG
            Debug.WriteLine(obj.ToString());
#endif
        }
    }
}
